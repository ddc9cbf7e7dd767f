/*
 * Tests first-person movement driven by held keys and the mouse: W moves the body 5 units a
 * second, Shift doubles that, turning the view changes the walking direction, and Escape toggles
 * the cursor lock and stops walking.
 */
using UnityEngine;
using Xunit;

public class WalkTests : LevelTest
{
    [Fact]
    public void W_walks_5_a_second_and_Shift_doubles_it()
    {
        Input.Hold(KeyCode.W);
        Level.Play(1);
        AssertNear(new Vector3(0, 0, 5), level.body.transform.position);

        Input.Hold(KeyCode.LeftShift);
        Level.Play(1);
        // Worked: the first second at 5/s reaches z = 5, and the second second at 10/s with Shift
        // reaches z = 15.
        AssertNear(new Vector3(0, 0, 15), level.body.transform.position);
    }

    [Fact]
    public void After_the_view_turns_90_degrees_right_W_walks_along_x()
    {
        // A horizontal mouse move of 45 turns the view 90° right, and one frame applies the turn
        // before walking, so W then moves along +x to (5, 0, 0).
        Input.MoveMouse(45, 0);
        Engine.Frame(1 / 60f);
        Input.Hold(KeyCode.W);
        Level.Play(1);

        AssertNear(new Vector3(5, 0, 0), level.body.transform.position);
    }

    [Fact]
    public void Escape_frees_the_cursor_and_stops_walking_and_Escape_again_locks_it()
    {
        Input.Hold(KeyCode.Escape);
        Input.Hold(KeyCode.W);
        Level.Play(1);
        Assert.Equal(CursorLockMode.Confined, Cursor.lockState);
        AssertNear(new Vector3(0, 0, 0), level.body.transform.position);

        // Escape is released and held again, and the next frame switches the lock back to Locked.
        Input.Release(KeyCode.Escape);
        Input.Hold(KeyCode.Escape);
        Engine.Frame(1 / 60f);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }
}
