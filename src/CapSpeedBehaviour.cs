/*
 * Pushes the body right once, then caps its speed each physics step.
 */
using UnityEngine;

public class CapSpeedBehaviour : MonoBehaviour {

  public float maxSpeed;

	void Start ()
  {
    rigidbody2D.AddForce(Vector2.right * 50);	
	}
	
	void FixedUpdate ()
  {
    rigidbody2D.velocity = Vector2.ClampMagnitude(rigidbody2D.velocity, maxSpeed);
	}
}
