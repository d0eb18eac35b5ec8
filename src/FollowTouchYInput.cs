using UnityEngine;

// This script is a duplicate code of FollowTouchXInput.
public class FollowTouchYInput : MonoBehaviour
{
  private BarMovementController barMovement;
  public Controller controllerY;

  private float screenSeparation;


	// Use this for initialization
	void Start ()
  {
    barMovement = GetComponent<BarMovementController>();

    // Zones split on x, so each player's bar follows vertical swipes made on that player's half.
    screenSeparation = Screen.width / 2;
	}
	
	// Update is called once per frame
	void Update ()
  {
    if (Input.touchCount > 0)
    {
      Touch touch = GetFirstTouchInZone();

      // Only a moving touch moves the bar; other phases leave it where it is.
      switch (touch.phase)
      {
        case TouchPhase.Moved:
          barMovement.MoveY(touch.deltaPosition.y);
          break;
      }
    }
	}

  // Return the first touch in a zone, whether it is left or right zone.
  private Touch GetFirstTouchInZone()
  {
    // A default Touch is returned when the zone is empty; its phase decides whether the bar moves.
    Touch touch = new Touch();

    for (int i = 0; i < Input.touches.Length; i++)
    {
      if (controllerY == Controller.One)
      {
        if (Input.GetTouch(i).position.x < screenSeparation)
        {
          touch = Input.GetTouch(i);
          break;
        }
      }
      else if (controllerY == Controller.Two)
      {
        if (Input.GetTouch(i).position.x > screenSeparation)
        {
          touch = Input.GetTouch(i);
          break;
        }
      }
    }

    return touch;
  }
}
