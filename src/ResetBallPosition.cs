using UnityEngine;

public class ResetBallPosition : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

  void OnTriggerEnter2D(Collider2D other)
  {
    // The tag comparison is case-sensitive, so goal objects must carry exactly "Goal".
    if (other.gameObject.tag == "Goal")
    {
      ResetPosition();
    }
  }

  void OnGUI()
  {
    if (GUI.Button(new Rect(10, 10, 50, 30), "reset"))
    {
      ResetPosition();
    }
  }

  private void ResetPosition()
  {
    // Only the position is reset; the ball's velocity carries on.
    transform.position = Vector2.zero;
  }
}
