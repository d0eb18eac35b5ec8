using UnityEngine;

public class KeepFixedX : MonoBehaviour
{
  private float initialX;

  void Awake()
  {
    // Awake records the scene x before any Start places objects or physics moves them.
    initialX = transform.position.x;
  }

  void Update()
  {
    // x is pinned to initialX every frame while y stays free.
    transform.position = new Vector2(initialX, transform.position.y);
  }
}
