using UnityEngine;

public class KeepStaticPosition : MonoBehaviour
{
  private Vector2 initialPosition;

  // Use this for initialization
  void Start ()
  {
    initialPosition = transform.position;
  }
	
  // Update is called per frame
	void Update ()
  {
    // Rewriting the position every frame undoes any shift from physics or other scripts.
    transform.position = initialPosition;
  }
}
