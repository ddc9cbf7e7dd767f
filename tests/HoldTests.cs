using UnityEngine;
using Xunit;

public class HoldTests : LevelTest
{
    [Fact]
    public void The_right_button_takes_a_body_ahead_draws_it_to_3_ahead_and_throws_it_there()
    {
        Vector3 eye = level.camera.transform.position;
        GameObject iron = Level.Make("Iron", eye + new Vector3(0, 0, 2));
        Rigidbody body = iron.GetComponent<Rigidbody>();
        Input.Hold(KeyCode.Mouse1);
        // The first frame takes the body and turns its gravity off.
        Engine.Frame(1 / 60f);
        Assert.False(body.useGravity);

        Engine.Frame(1 / 60f);
        // By the second frame it has been drawn toward 3 ahead but not past it.
        Assert.InRange(iron.transform.position.z - eye.z, 2.5f, 3);
        Input.Release(KeyCode.Mouse1);
        // The throw goes along the view, here +z only.
        Engine.Frame(1 / 60f);
        Assert.True(body.useGravity);
        Assert.True(body.velocity.z > 0.5f);
        Assert.Equal(0, body.velocity.x, 3);
        Assert.Equal(0, body.velocity.y, 3);
    }

    [Fact]
    public void A_body_6_units_ahead_is_not_taken()
    {
        // 6 units ahead is out of reach.
        Vector3 at = level.camera.transform.position + new Vector3(0, 0, 6);
        GameObject iron = Level.Make("Iron", at);
        Input.Hold(KeyCode.Mouse1);
        Level.Play(0.1f);

        Assert.True(iron.GetComponent<Rigidbody>().useGravity);
        AssertNear(at, iron.transform.position);
    }

    [Fact]
    public void At_30_fps_a_held_body_is_still_drawn_to_3_ahead()
    {
        Vector3 eye = level.camera.transform.position;
        GameObject iron = Level.Make("Iron", eye + new Vector3(0, 0, 2));
        Input.Hold(KeyCode.Mouse1);
        // Two 1/30 s frames come out at 3 ahead, so the drawing keeps up at a lower frame rate.
        Engine.Frame(1 / 30f);
        Engine.Frame(1 / 30f);
        AssertNear(eye + new Vector3(0, 0, 3), iron.transform.position);
    }
}
