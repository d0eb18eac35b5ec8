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
    // Clamping to one value always gives initialX, so x is pinned every frame while y stays free.
    float clampedX = Mathf.Clamp(initialX, initialX, initialX);
    transform.position = new Vector2(clampedX, transform.position.y);
  }
}
