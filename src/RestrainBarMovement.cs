/*
 * Declares a component type that adds no state or behaviour.
 */
using UnityEngine;

public class RestrainBarMovement : MonoBehaviour
{

}
