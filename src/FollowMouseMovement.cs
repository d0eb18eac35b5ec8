/*
 * While Fire1 is held, feeds horizontal mouse motion to the player each physics step; otherwise
 * stops it.
 */
using UnityEngine;

public class FollowMouseMovement : MonoBehaviour
{
  private PlayerMovementController player;

  void Start()
  {
    player = GetComponent<PlayerMovementController>();
  }

  void FixedUpdate()
  {
    if (Input.GetButton("Fire1"))
    {
      player.MoveX(Input.GetAxis("Mouse X"));
    }
    else
    {
      player.StayStill();
    }
  }
}
