using UnityEngine;

public class BarMovementController : MonoBehaviour
{

  public Transform upperScreenBound;
  public Transform lowerScreenBound;
  public Transform upperBumper;
  public Transform lowerBumper;

  public float maxSpeed;

  private float yUpperScreenBound;
  private float yLowerScreenBound;
  private bool isUpperBar;

  /**
   * Script to affect to bar, needs:
   * - upper and lower screen bound objects which needs:
   *   - ScreenRelativePosition
   * - upper and lower bumper objects which needs:
   *   - box collider 2D
   */

  void Start()
  {
    // Bounds are read once in Start, so the bound objects must already be placed when this runs.
    yUpperScreenBound = upperScreenBound.position.y;
    yLowerScreenBound = lowerScreenBound.position.y;
    // A bar keeps the half it starts in, so a move that would cross the middle is clamped back.
    isUpperBar = transform.position.y >= 0;
  }

  void Update()
  {
  }

  // This function is rely on the direction of the y axis.
  public void MoveY(float speed)
  {
    // up is the same as down
    transform.Translate(Vector2.up * speed * maxSpeed * Time.deltaTime);
    RestrainMovement();
  }

  // Restrain the movement of the objects between the bounderies.
  private void RestrainMovement()
  {
    Vector2 currentPosition = transform.position;
    float distanceUpperBumper = Vector2.Distance(currentPosition, upperBumper.position);
    float yClamped = 0;

    // Bars that start above y 0 are limited to the upper half and bars below it to the lower half,
    // so a bar never crosses the middle.
    if (isUpperBar) // if upper object
    {
      // The bumper distance is added before clamping so the bumper edge, not the pivot, meets the
      // bound; for example, at y 3 with a bumper 1 away and a bound at 4, the bar stops at 3. The
      // low end is twice the distance, so the far bumper edge stops at the middle.
      yClamped = Mathf.Clamp(currentPosition.y + distanceUpperBumper, 2 * distanceUpperBumper, yUpperScreenBound);
      yClamped -= distanceUpperBumper;  // the distance is added due to the position of the pivot
    }
    else // if lower object
    {
      // The lower case reuses the upper bumper distance, so both bumpers are taken to be equally
      // far from the pivot.
      yClamped = Mathf.Clamp(currentPosition.y - distanceUpperBumper, yLowerScreenBound, -2 * distanceUpperBumper);
      yClamped += distanceUpperBumper;
    }

    transform.position = new Vector2(transform.position.x, yClamped);
  }
}
