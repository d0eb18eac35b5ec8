/*
 * Moves a body sideways within a band of horizontalBoundsOffset around its start x, slowing it as
 * it nears either edge. MoveX and StayStill set the velocity, and the position is clamped to the
 * bounds after each MoveX and again every frame.
 */
using UnityEngine;

public class PlayerMovementController : MonoBehaviour
{
  public float maxXSpeed;
  public float horizontalBoundsOffset;
  public float elasticResistance;

  private Vector2 initialPosition;
  private float rightXBound;
  private float leftXBound;

  // Use this for initialization
  void Start()
  {
    initialPosition = transform.position;
    ComputeBounds();
	}
	
	void Update()
  {
    RestrainMovement();
	}

  // move only on x axis
  public void MoveX(float xAxis)
  {
    // slow down the movement the further it goes from the initial position
    Vector3 currentPosition = transform.position;
    float distance = (Mathf.Abs(currentPosition.x - initialPosition.x)) / horizontalBoundsOffset;
    float factor = computeFactor(distance);

    // Moving back toward the start skips the slowdown, so the body returns at full speed.
    if (Mathf.Sign(xAxis) != Mathf.Sign(transform.position.x - initialPosition.x))
    {
      factor = 1;
    }

    rigidbody2D.velocity = new Vector2(maxXSpeed * xAxis * factor, rigidbody2D.velocity.y);
    RestrainMovement();
  }

  public void StayStill()
  {
    rigidbody2D.velocity = Vector2.zero;
  }

  private void RestrainMovement()
  {
    float clampedX;
    Vector3 currentPosition = transform.position;

    clampedX = Mathf.Clamp(currentPosition.x, leftXBound, rightXBound);
    transform.position = new Vector2(clampedX, transform.position.y);
  }

  // Compute bounds, must use initial position and add an offset.
  private void ComputeBounds()
  {
    rightXBound = initialPosition.x + horizontalBoundsOffset;
    leftXBound = initialPosition.x - horizontalBoundsOffset;
  }

  private float computeFactor(float distance)
  {
    float exp;

    // The factor is 1 minus distance raised to elasticResistance, clamped to 0..1; for example,
    // with resistance 2, halfway out (0.5) gives 0.75 and the edge gives 0.
    exp = -Mathf.Pow(distance, elasticResistance);
    return Mathf.Clamp(exp + 1, 0f, 1f);
  }
}
