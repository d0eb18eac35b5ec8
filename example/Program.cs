// Plays the engine's part: builds in code the field that a scene would hold, feeds each line of
// standard input as one frame of touches, mouse and clicks, and prints where things are.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds a two-player field in code and drives it frame by frame in place of the engine loop. The
/// constructor sets the static camera, screen width and time step. It creates walls, goals, bars,
/// players and a ball, then sends Awake and then Start to every listed object. Frame turns one
/// input line into static Input and GUI state and sends FixedUpdate. It then moves each Rigidbody2D
/// and raises trigger entries, and finally sends Update and OnGUI.
/// </summary>
public class Field
{
  public List<GameObject> objects = new List<GameObject>();
  public int frame;

  public Field()
  {
    // Half height 5 times aspect 1.6 gives a half width of 8; the tests expect the walls at y ±5
    // and the goals at x ±8, sized 16 and 10.
    Camera.main = new Camera { orthographicSize = 5, aspect = 1.6f };
    Screen.width = 800;
    Time.deltaTime = 0.02f;

    GameObject upperWall = Edge("upperWall", 1, 0.1f, AdaptToScreenSize.Orientation.WIDTH, ScreenRelativePosition.ScreenEdge.TOP);
    GameObject lowerWall = Edge("lowerWall", 1, 0.1f, AdaptToScreenSize.Orientation.WIDTH, ScreenRelativePosition.ScreenEdge.BOTTOM);
    Edge("leftGoal", 0.1f, 1, AdaptToScreenSize.Orientation.HEIGHT, ScreenRelativePosition.ScreenEdge.LEFT).tag = "Goal";
    Edge("rightGoal", 0.1f, 1, AdaptToScreenSize.Orientation.HEIGHT, ScreenRelativePosition.ScreenEdge.RIGHT).tag = "Goal";

    Bar("bar1", -6, 2, Controller.One, upperWall, lowerWall);
    Bar("bar2", 6, -2, Controller.Two, upperWall, lowerWall);

    GameObject player1 = Player("player1", -3);
    player1.AddComponent<FollowMouseMovement>();
    player1.AddComponent<FollowTouchXInput>().controllerX = Controller.One;
    Player("player2", 3).AddComponent<FollowTouchXInput>().controllerX = Controller.Two;

    GameObject ball = Add("ball", 0, 0);
    ball.AddComponent<Rigidbody2D>().mass = 0.1f;
    ball.AddComponent<CapSpeedBehaviour>().maxSpeed = 8;
    ball.AddComponent<ResetBallPosition>();

    // Each message goes over the whole list, so every Awake has run before any Start.
    Send("Awake");
    Send("Start");
  }

  /// <summary>
  /// Gives the first object of that name, or null, on which At then fails.
  /// </summary>
  public GameObject this[string name] { get { return objects.Find(o => o.name == name); } }

  // Runs one frame from one line of input and returns the frame's line.
  public string Frame(string line)
  {
    // These are static and would carry over, so each frame holds only what its own line gives.
    List<Touch> touches = new List<Touch>();
    Input.buttons.Clear();
    Input.axes.Clear();
    GUI.click = null;
    foreach (string item in line.Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
    {
      string[] words = item.Split(' ', StringSplitOptions.RemoveEmptyEntries);
      try
      {
        switch (words[0])
        {
          case "touch":
            // Fields are x, y, phase, delta x and delta y, as in "touch 100 300 Moved 0 20"; a bad
            // number, an unknown phase or a missing word throws before Add, so the item is dropped
            // whole.
            touches.Add(new Touch { position = new Vector2(Number(words[1]), Number(words[2])), phase = Enum.Parse<TouchPhase>(words[3]), deltaPosition = new Vector2(Number(words[4]), Number(words[5])) });
            break;
          case "mouse":
            Input.axes["Mouse X"] = Number(words[1]);
            Input.buttons.Add("Fire1");
            break;
          case "click":
            GUI.click = new Vector2(Number(words[1]), Number(words[2]));
            break;
          default:
            throw new FormatException();
        }
      }
      catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
      {
        // Unknown keywords land here too, through the default case; the line's other items still
        // run.
        Console.Error.WriteLine("skipped: " + item);
      }
    }
    Input.touches = touches.ToArray();

    Send("FixedUpdate");
    foreach (GameObject body in objects)
    {
      Rigidbody2D rigidbody = body.GetComponent<Rigidbody2D>();
      if (rigidbody == null)
      {
        continue;
      }
      Vector2 from = body.transform.position;
      // Euler step: a velocity of 8 times a 0.02 step moves the ball 0.16 a frame.
      Vector2 to = from + rigidbody.velocity * Time.deltaTime;
      body.transform.position = to;
      foreach (GameObject other in objects)
      {
        BoxCollider2D box = other.GetComponent<BoxCollider2D>();
        // Only an entry counts: the new point is inside and the old point outside, so a body
        // resting in a box is not told again; the message goes to the moving body's components
        // with the box as argument.
        if (other != body && box != null && Inside(box, to) && !Inside(box, from))
        {
          body.SendMessage("OnTriggerEnter2D", box);
        }
      }
    }
    Send("Update");
    Send("OnGUI");

    frame++;
    return frame + " " + At("bar1") + " " + At("bar2") + " " + At("player1") + " " + At("player2") + " " + At("ball");
  }

  public string At(string name)
  {
    Vector3 position = this[name].transform.position;
    return string.Format(CultureInfo.InvariantCulture, "{0} {1:F2} {2:F2}", name, position.x, position.y);
  }

  private GameObject Add(string name, float x, float y)
  {
    GameObject gameObject = new GameObject(name);
    gameObject.transform.position = new Vector2(x, y);
    objects.Add(gameObject);
    return gameObject;
  }

  private void Send(string message)
  {
    foreach (GameObject gameObject in objects)
    {
      gameObject.SendMessage(message);
    }
  }

  private static bool Inside(BoxCollider2D box, Vector2 point)
  {
    Vector3 center = box.transform.position;
    // Edges count as inside: with the upper wall at y 5 and 0.1 high, every y from 4.95 to 5.05 is
    // inside.
    return Mathf.Abs(point.x - center.x) <= box.size.x / 2 && Mathf.Abs(point.y - center.y) <= box.size.y / 2;
  }

  private static float Number(string text)
  {
    // Invariant culture, so a dot is the decimal mark whatever the machine's locale.
    return float.Parse(text, CultureInfo.InvariantCulture);
  }

  private GameObject Edge(string name, float width, float height, AdaptToScreenSize.Orientation orientation, ScreenRelativePosition.ScreenEdge screenEdge)
  {
    GameObject edge = Add(name, 0, 0);
    edge.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
    edge.AddComponent<AdaptToScreenSize>().orientation = orientation;
    edge.AddComponent<ScreenRelativePosition>().screenEdge = screenEdge;
    edge.AddComponent<KeepStaticPosition>();
    return edge;
  }

  private void Bar(string name, float x, float y, Controller controller, GameObject upperWall, GameObject lowerWall)
  {
    GameObject bar = Add(name, x, y);
    BarMovementController movement = bar.AddComponent<BarMovementController>();
    movement.upperScreenBound = upperWall.transform;
    movement.lowerScreenBound = lowerWall.transform;
    movement.upperBumper = Bumper(bar, 1);
    movement.lowerBumper = Bumper(bar, -1);
    movement.maxSpeed = 1;
    bar.AddComponent<FollowTouchYInput>().controllerY = controller;
    bar.AddComponent<KeepFixedX>();
  }

  private static Transform Bumper(GameObject bar, float yOffset)
  {
    // Bumpers are parented one unit above and below the bar, so they follow it, but they are not
    // in the list and get no messages.
    Transform bumper = new GameObject(bar.name + "Bumper").transform;
    bumper.parent = bar.transform;
    bumper.position = bar.transform.position + new Vector3(0, yOffset, 0);
    return bumper;
  }

  private GameObject Player(string name, float x)
  {
    GameObject player = Add(name, x, 0);
    player.AddComponent<Rigidbody2D>();
    PlayerMovementController movement = player.AddComponent<PlayerMovementController>();
    movement.maxXSpeed = 1;
    movement.horizontalBoundsOffset = 2;
    movement.elasticResistance = 2;
    return player;
  }
}

public static class Program
{
  public static void Main()
  {
    Field field = new Field();
    // Printed once, after Awake and Start and before any frame.
    foreach (string name in new[] { "upperWall", "lowerWall", "leftGoal", "rightGoal" })
    {
      Vector2 size = field[name].GetComponent<BoxCollider2D>().size;
      Console.WriteLine(field.At(name) + string.Format(CultureInfo.InvariantCulture, " size {0:F2} {1:F2}", size.x, size.y));
    }

    string line;
    // Runs until end of input; each line, empty ones too, is one frame.
    while ((line = Console.ReadLine()) != null)
    {
      Console.WriteLine(field.Frame(line));
    }
  }
}
