// A plain stand-in for the game engine, not the engine itself: only the members that the scripts
// in src/ and the example call, so that they build and run here. The example plays the engine's
// part: it sets the camera, screen, time and input, and calls the scripts' messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
  public struct Vector2
  {
    public float x;
    public float y;

    public Vector2(float x, float y) { this.x = x; this.y = y; }

    public static Vector2 up { get { return new Vector2(0, 1); } }
    public static Vector2 right { get { return new Vector2(1, 0); } }
    public static Vector2 zero { get { return new Vector2(0, 0); } }
    public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

    public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
    public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }

    public static float Distance(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y).magnitude; }

    public static Vector2 ClampMagnitude(Vector2 vector, float maxLength)
    {
      float length = vector.magnitude;
      return length > maxLength ? vector * (maxLength / length) : vector;
    }

    public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
  }

  public struct Vector3
  {
    public float x;
    public float y;
    public float z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
  }

  public static class Mathf
  {
    public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
    public static float Abs(float f) { return Math.Abs(f); }
    public static float Sign(float f) { return f >= 0 ? 1 : -1; }
    public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
  }

  public class GameObject
  {
    public string name;
    public string tag = "Untagged";
    public Transform transform = new Transform();
    private List<Component> components = new List<Component>();

    public GameObject(string name) { this.name = name; }

    public T AddComponent<T>() where T : Component, new()
    {
      T component = new T();
      component.gameObject = this;
      components.Add(component);
      return component;
    }

    public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

    // Calls the named method, private ones too, on each component that has it, in the order added.
    public void SendMessage(string methodName, object value = null)
    {
      // Unity logs an error by default when no component has the method; this stub then does
      // nothing.
      foreach (Component component in components.ToArray())
      {
        MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (method != null)
        {
          method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
      }
    }
  }

  public class Component
  {
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
    public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

    public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
  }

  public class MonoBehaviour : Component { }

  // A child keeps its offset from its parent, so it follows the parent's moves.
  public class Transform
  {
    private Vector3 localPosition;
    private Transform parentTransform;

    public Transform parent
    {
      get { return parentTransform; }
      set { Vector3 world = position; parentTransform = value; position = world; }
    }

    public Vector3 position
    {
      get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
      set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
    }

    public void Translate(Vector3 translation) { position = position + translation; }
  }

  /// <summary>
  /// Unity's Rigidbody2D falls under gravity by default; this one has no gravity and does not move
  /// itself, since the example moves it.
  /// </summary>
  public class Rigidbody2D : Component
  {
    public Vector2 velocity;
    public float mass = 1;

    /// <summary>
    /// Unity applies a force during its physics step, scaled by the fixed time step; here velocity
    /// changes at once by force times Time.deltaTime over mass.
    /// </summary>
    public void AddForce(Vector2 force) { velocity = velocity + force * (Time.deltaTime / mass); }
  }

  public class Collider2D : Component { }

  public class BoxCollider2D : Collider2D
  {
    public Vector2 size;
  }

  public class Camera
  {
    public static Camera main;
    public float aspect;
    public float orthographicSize;
  }

  public static class Screen
  {
    public static int width;
  }

  public static class Time
  {
    public static float deltaTime;
  }

  public struct Rect
  {
    public float x;
    public float y;
    public float width;
    public float height;

    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

    public bool Contains(Vector2 point) { return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height; }
  }

  public enum TouchPhase
  {
    Began,
    Moved,
    Stationary,
    Ended,
    Canceled
  }

  public struct Touch
  {
    public Vector2 position;
    public Vector2 deltaPosition;
    public TouchPhase phase;
  }

  // Set by the example from its input, once a frame.
  public static class Input
  {
    public static Touch[] touches = new Touch[0];
    public static HashSet<string> buttons = new HashSet<string>();
    public static Dictionary<string, float> axes = new Dictionary<string, float>();

    public static int touchCount { get { return touches.Length; } }
    public static Touch GetTouch(int index) { return touches[index]; }
    public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
    /// <summary>
    /// A name with no value gives 0 here and GetButton gives false, where Unity throws for a name
    /// not set up in its input settings.
    /// </summary>
    public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
  }

  public static class GUI
  {
    // This frame's click in pixels from the top left, or null; set by the example.
    public static Vector2? click;

    public static bool Button(Rect position, string text) { return click.HasValue && position.Contains(click.Value); }
  }
}
