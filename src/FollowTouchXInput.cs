using UnityEngine;

public enum Controller
{
  One,
  Two
}

public class FollowTouchXInput : MonoBehaviour
{
  public Controller controllerX;

  private float screenSeparation;
  private PlayerMovementController playerMvt;


	// Use this for initialization
	void Start ()
  {
    playerMvt = GetComponent<PlayerMovementController>();

    // Integer division drops the half pixel on odd widths; a touch exactly on the split belongs to
    // neither side.
    screenSeparation = Screen.width / 2;
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate ()
  {
    // Without touches nothing is called, so the last velocity stays in place until the next touch.
    if (Input.touchCount > 0)
    {
      // If no touch lies in this zone, a default Touch comes back and its phase sends the player
      // into StayStill.
      Touch touch = GetFirstTouchInZone();

      switch (touch.phase)
      {
        case TouchPhase.Moved:
          // Touch delta is in pixels per frame, so speed depends on screen resolution and frame
          // rate.
          playerMvt.MoveX(touch.deltaPosition.x);
          break;
        default:
          playerMvt.StayStill();
          break;
      }
    }
  }

  // Return the first touch in a zone, whether it is left or right zone.
  private Touch GetFirstTouchInZone()
  {
    Touch touch = new Touch();

    // Only the first touch on this side is used; further touches in the same half are ignored.
    for (int i = 0; i < Input.touches.Length; i++)
    {
      if (controllerX == Controller.One)
      {
        if (Input.GetTouch(i).position.x < screenSeparation)
        {
          touch = Input.GetTouch(i);
          break;
        }
      }
      else if (controllerX == Controller.Two)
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
