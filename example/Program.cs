using System;
using UnityEngine;
using UnityEngine.UI;

// Plays one round on the level, doing the engine's part: frames of 1/60 s, the player's keys and mouse, and
// the collisions that the game's physics would report. Every figure printed is read from the scene.
var level = new Level();
// Runs a few frames before any key is held so the board can be read.
Level.Play(0.1f);
Board("The objective board at the start");

// W walks 5 units a second, so 1 s of holding it ends 5 units ahead.
Input.Hold(KeyCode.W);
Level.Play(1);
Input.Release(KeyCode.W);
Console.WriteLine($"Walked to the counters: the Body stands at {level.body.transform.position}");

Vector3 eye = level.camera.transform.position;
// 2 units ahead of the eye is within reach of the right button.
GameObject stack = Level.Stack(20, eye + new Vector3(0, 0, 2));
Input.Hold(KeyCode.Mouse1);
// 1/30 s is two frames: the first takes the stack and the second draws it ahead.
Level.Play(1 / 30f);
Console.WriteLine($"Grabbed a stack of {Level.Amount(stack)}: it floats at {stack.transform.position}, gravity {stack.GetComponent<Rigidbody>().useGravity}");
Input.Release(KeyCode.Mouse1);
// One frame after the release is enough for the throw to show.
Level.Play(1 / 60f);
Console.WriteLine($"Threw it: velocity {stack.GetComponent<Rigidbody>().velocity}, gravity {stack.GetComponent<Rigidbody>().useGravity}");

Engine.Collide(level.ironCounter, stack);
GameObject change = Level.Named("Money(Clone)")[0];
Console.WriteLine($"It lands on the iron counter at {level.ironCounter.transform.position}: iron at {Level.Named("Iron(Clone)")[0].transform.position}, change {Level.Amount(change)} at {change.transform.position}, the stack paid: {!stack}");
// The change has to still hold at least the cost for this to buy.
Engine.Collide(level.ironCounter, change);
change = Level.Named("Money(Clone)")[0];
GameObject[] iron = Level.Named("Iron(Clone)");
Console.WriteLine($"Paid for a second iron with the change: {iron.Length} iron, change {Level.Amount(change)}");

Engine.Collide(level.handleMachine, iron[0]);
Engine.Collide(level.barrelMachine, iron[1]);
// 2.5 s is half of the 5 s run, so the bar shows 50%.
Level.Play(2.5f);
// The bar is the second RawImage under the machine.
Console.WriteLine($"Iron on the handle and barrel machines: half way, the handle machine's bar is {level.handleMachine.GetComponentsInChildren<RawImage>()[1].uvRect.width:P0} full");
// 2.5 + 2.6 = 5.1 s passes the 5 s the parts take.
Level.Play(2.6f);
GameObject handle = Level.Named("Handle1(Clone)")[0], barrel = Level.Named("Barrel1(Clone)")[0];
Console.WriteLine($"After 5 s: a handle at {handle.transform.position}, a barrel at {barrel.transform.position}");

Engine.Collide(handle, barrel);
Console.WriteLine($"Joined: the barrel is the handle's child ({barrel.transform.parent == handle.transform}) at {barrel.transform.position}, Rigidbody left: {(bool)barrel.GetComponent<Rigidbody>()}");

// Selling the handle takes the joined barrel with it.
Engine.Collide(level.seller, handle);
GameObject pay = Level.Named("Money(Clone)")[1];
Console.WriteLine($"Sold the weapon: paid {Level.Amount(pay)} at {pay.transform.position}, total sold {Selling.totalSoldFor}, weapon gone: {!handle && !barrel}");

Engine.Collide(change, pay);
// The merged stack keeps the place of the first one collided.
GameObject merged = Level.Named("Money(Clone)")[0];
Console.WriteLine($"Merged the change and the pay: {Level.Named("Money(Clone)").Length} stack of {Level.Amount(merged)} at {merged.transform.position}");
Board("The objective board at the end");

void Board(string when)
{
    Console.WriteLine($"{when}: handle {level.Slot("Handle")}, stock {level.Slot("Stock")}, barrel {level.Slot("Barrel")}");
}
