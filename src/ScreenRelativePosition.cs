/*
 * Places the object once at start on a chosen screen edge, corner or center, measured from the
 * world origin with the main orthographic camera's half-extents, then shifts it by xOffset and
 * yOffset.
 */
using UnityEngine;

public class ScreenRelativePosition : MonoBehaviour {

  public enum ScreenEdge
  {
    LEFT,
    RIGHT,
    TOP,
    BOTTOM,
    CENTER,
    BOTTOM_RIGHT,
    BOTTOM_LEFT,
    TOP_RIGHT,
    TOP_LEFT
  }

  public ScreenEdge screenEdge;
  public float yOffset;
  public float xOffset;

  void Start ()
  {
    // z is kept from the current position; only x and y are replaced.
    Vector3 position = transform.position;
    Camera cam = Camera.main;

    switch (screenEdge)
    {
      case ScreenEdge.RIGHT:
        // Half the view width is aspect times orthographicSize; for example, size 5 at aspect 1.6
        // puts the right edge at x 8 before xOffset.
        position.x = cam.aspect * cam.orthographicSize + xOffset;
        position.y = yOffset;
        break;
      case ScreenEdge.TOP:
        // orthographicSize is half the view height, so size 5 puts the top at y 5.
        position.y = cam.orthographicSize + yOffset;
        position.x = xOffset;
        break;
      case ScreenEdge.LEFT:
        position.x = -(cam.aspect * cam.orthographicSize) + xOffset;
        position.y = yOffset;
        break;
      case ScreenEdge.BOTTOM:
        position.y = -cam.orthographicSize + yOffset;
        position.x = xOffset;
        break;
      case ScreenEdge.CENTER:
        position.x = xOffset;
        position.y = yOffset;
        break;
      case ScreenEdge.BOTTOM_RIGHT:
        position.x = cam.aspect * cam.orthographicSize + xOffset;
        position.y = -cam.orthographicSize + yOffset;
        break;
      case ScreenEdge.BOTTOM_LEFT:
        position.x = -(cam.aspect * cam.orthographicSize) + xOffset;
        position.y = -cam.orthographicSize + yOffset;
        break;
      case ScreenEdge.TOP_RIGHT:
        position.x = cam.aspect * cam.orthographicSize + xOffset;
        position.y = cam.orthographicSize + yOffset;
        break;
      case ScreenEdge.TOP_LEFT:
        position.x = -(cam.aspect * cam.orthographicSize) + xOffset;
        position.y = cam.orthographicSize + yOffset;
        break;
    }
    transform.position = position;
  }
}
