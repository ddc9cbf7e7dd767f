/*
 * Tests how barrels attach to handles on collision: the first barrel becomes a child of the handle
 * at a fixed offset, turns with it, loses its Rigidbody and stays in place, while a second barrel
 * colliding with an already fitted handle stays unparented and keeps its Rigidbody.
 */
using UnityEngine;
using Xunit;

public class WeaponTests : LevelTest
{
    [Fact]
    public void A_barrel_touching_a_handle_joins_it_in_its_turn_and_leaves_the_players_hands()
    {
        GameObject handle = Level.Make("Handle1", new Vector3(3, 0, 0));
        handle.transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
        // The barrel is placed 2 units ahead of the camera, and the right mouse button is held for
        // 0.1 s, so the barrel is in the player's hands when it touches the handle.
        GameObject barrel = Level.Make("Barrel2", level.camera.transform.position + new Vector3(0, 0, 2));
        Input.Hold(KeyCode.Mouse1);
        Level.Play(0.1f);

        Engine.Collide(handle, barrel);
        Assert.Same(handle.transform, barrel.transform.parent);
        // (0, 0.1, 1.4) ahead of a handle turned 90° to the right
        AssertNear(new Vector3(4.4f, 0.1f, 0), barrel.transform.position);
        // The barrel's forward axis now points along +x, matching the handle's 90° yaw.
        AssertNear(new Vector3(1, 0, 0), barrel.transform.TransformDirection(new Vector3(0, 0, 1)));
        Assert.Null(barrel.GetComponent<Rigidbody>());
        // Half a second more of play must not move the barrel, since it now follows its parent
        // rather than physics or the player's hands.
        Level.Play(0.5f);
        AssertNear(new Vector3(4.4f, 0.1f, 0), barrel.transform.position);
    }

    [Fact]
    public void A_second_barrel_stays_loose()
    {
        GameObject handle = Level.Make("Handle1", new Vector3(3, 0, 0));
        Engine.Collide(handle, Level.Make("Barrel1", new Vector3(3, 0, 1)));
        GameObject second = Level.Make("Barrel3", new Vector3(3, 0, 2));
        Engine.Collide(handle, second);

        // The first barrel already filled the handle's slot, so the second is neither parented nor
        // stripped of its Rigidbody.
        Assert.Null(second.transform.parent);
        Assert.NotNull(second.GetComponent<Rigidbody>());
    }
}
