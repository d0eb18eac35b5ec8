/*
 * Drives a Field frame by frame and checks, to two decimals, where the walls, bars, players and
 * ball end up. Each test builds on the state its own earlier calls left, since Run repeats a line
 * and then reads one object's position.
 */
using UnityEngine;
using Xunit;

// The engine's input and clock are static, so these run one at a time in one class.
public class FieldTests
{
  /// <summary>
  /// xUnit builds a new instance for each test, so each test starts with a fresh field whose
  /// constructor also resets the static camera, screen and time step.
  /// </summary>
  private readonly Field field = new Field();

  private Vector3 Run(string line, int frames, string name)
  {
    for (int i = 0; i < frames; i++)
    {
      field.Frame(line);
    }
    return field[name].transform.position;
  }

  private static void AssertAt(float x, float y, Vector3 position)
  {
    Assert.Equal(x, position.x, 2);
    Assert.Equal(y, position.y, 2);
  }

  [Fact]
  public void WallsAndGoalsSitOnTheScreenEdgesSizedToTheScreen()
  {
    AssertAt(0, 5, field["upperWall"].transform.position);
    AssertAt(0, -5, field["lowerWall"].transform.position);
    AssertAt(-8, 0, field["leftGoal"].transform.position);
    AssertAt(8, 0, field["rightGoal"].transform.position);
    Vector2 width = field["upperWall"].GetComponent<BoxCollider2D>().size;
    Vector2 height = field["rightGoal"].GetComponent<BoxCollider2D>().size;
    AssertAt(16, 0.1f, width);
    AssertAt(0.1f, 10, height);
  }

  [Fact]
  public void TouchesMoveEachBarUntilItsBumpersMeetTheBoundOrTheMiddle()
  {
    AssertAt(-6, 2.4f, Run("touch 100 300 Moved 0 20", 1, "bar1"));
    AssertAt(6, -2, field["bar2"].transform.position);
    AssertAt(-6, 4, Run("touch 100 300 Moved 0 20", 10, "bar1"));
    AssertAt(-6, 1, Run("touch 100 300 Moved 0 -20", 10, "bar1"));
    AssertAt(6, -1, Run("touch 600 300 Moved 0 150", 1, "bar2"));
  }

  [Fact]
  public void RightTouchMovesPlayer2SlowerFurtherOutAndHoldsItAtItsBound()
  {
    Assert.Equal(4, Run("touch 600 300 Moved 50 0", 1, "player2").x, 2);
    Assert.Equal(4.75f, Run("touch 600 300 Moved 50 0", 1, "player2").x, 2);
    Assert.Equal(5, Run("touch 600 300 Moved 50 0", 5, "player2").x, 2);
    Assert.Equal(-3, field["player1"].transform.position.x, 2);
  }

  [Fact]
  public void Player1FollowsTheMouseWhileFire1IsHeld()
  {
    Assert.Equal(-2.8f, Run("mouse 10", 1, "player1").x, 2);
    Assert.Equal(-2.8f, Run("", 3, "player1").x, 2);
  }

  [Fact]
  public void BallIsLaunchedRightAndHeldAtMaxSpeed()
  {
    // 8 units a second times a 0.02 step moves 0.16 per frame.
    AssertAt(0.16f, 0, Run("", 1, "ball"));
    Assert.Equal(8, field["ball"].GetComponent<Rigidbody2D>().velocity.magnitude, 3);
    AssertAt(0.32f, 0, Run("", 1, "ball"));
  }

  [Fact]
  public void BallIsResetByAGoalAndByTheResetButtonOnly()
  {
    // 49 frames reach x 7.84; the next step, to 8.00, enters the right goal's box, and the ball is
    // expected back at the origin.
    AssertAt(7.84f, 0, Run("", 49, "ball"));
    AssertAt(0, 0, Run("", 1, "ball"));
    Run("", 10, "ball");
    // A click at 20 20 is expected to reset the ball; one at 200 20 is not, so the ball moves on
    // 0.16 from the origin.
    AssertAt(0, 0, Run("click 20 20", 1, "ball"));
    AssertAt(0.16f, 0, Run("click 200 20", 1, "ball"));

    field["ball"].transform.position = new Vector2(0, 4.9f);
    field["ball"].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 5);
    // From 4.9 at speed 5 the ball reaches 5.0, inside the upper wall's box, and is not expected
    // to reset there.
    AssertAt(0, 5, Run("", 1, "ball"));
  }

  [Fact]
  public void KeepFixedXAndKeepStaticPositionUndoAShift()
  {
    field["bar1"].transform.position = new Vector2(-5, 3);
    field["upperWall"].transform.position = new Vector2(1, 4);
    AssertAt(-6, 3, Run("", 1, "bar1"));
    AssertAt(0, 5, field["upperWall"].transform.position);
  }

  [Fact]
  public void TouchOnTheSplitLineBelongsToNeitherHalf()
  {
    // x 400 is half of the 800 pixel width; the expected line shows no bar or player moved, only
    // the ball.
    Assert.Equal("1 bar1 -6.00 2.00 bar2 6.00 -2.00 player1 -3.00 0.00 player2 3.00 0.00 ball 0.16 0.00", field.Frame("touch 400 300 Moved 50 20"));
  }

  [Fact]
  public void OtherPhaseStopsThePlayerAndMovingBackGetsFullSpeed()
  {
    Run("touch 600 300 Moved 50 0", 2, "player2");
    Assert.Equal(4.75f, Run("touch 600 300 Stationary 0 0", 1, "player2").x, 2);
    Assert.Equal(3.75f, Run("touch 600 300 Moved -50 0", 1, "player2").x, 2);
  }
}
