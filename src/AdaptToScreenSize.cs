using UnityEngine;

public class AdaptToScreenSize : MonoBehaviour {

 /**
  * To have good use of this script, first resize your game object width and height scale to 1.
  *
  * For example, if I select my BoxCollider2D which is 0.1 in size, and I want to scale my wall:
  * Multiply the scale to the size that you want.
  *
  * 1 * Camera.main.aspect * Camera.main.orthographicSize * 2  // for width
  * 1 * Camera.main.orthographicSize * 2                       // for height
  *
  * Creating a starter:
  *
  *  + drag this script
  *  + activate the orientation that you want
  */

  public enum Orientation
  {
    WIDTH,
    HEIGHT
  }

  public Orientation orientation;
  private BoxCollider2D boxCollider;
  private Camera cam;

	void Start () {

    // Start runs once, so a later change of camera size or aspect does not resize the collider.
    boxCollider = GetComponent<BoxCollider2D>();
    cam = Camera.main;

    FitWidthOrHeightToScreen();
	}
	
	void Update () {
  }

  // Set the width or the height of our wall depending on the orientation.
  private void FitWidthOrHeightToScreen()
  {
    float camWidth, camHeight;

    if (orientation == Orientation.WIDTH)
    {
      // Full visible width is aspect times twice the orthographic half-height; an orthographic
      // size of 5 at aspect 1.6 gives 16 units.
      camWidth = cam.aspect * cam.orthographicSize * 2.0f;
      boxCollider.size = new Vector2(camWidth, boxCollider.size.y);
    }
    else if (orientation == Orientation.HEIGHT)
    {
      // Only the height follows the camera here; the other axis keeps its editor size, so scale 1
      // is assumed.
      camHeight = cam.orthographicSize * 2.0f;
      boxCollider.size = new Vector2(boxCollider.size.x, camHeight);
    }
  }
}
