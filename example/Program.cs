// Does the engine's part: creates the block, then plays one frame per line of standard input.
using System;
using System.Reflection;
using UnityEngine;

// Sets the static Input fields from each line, calls the block's Update once, and then prints the
// block's position and color.
var blockObject = new GameObject("Block", typeof(SpriteRenderer), typeof(block));
blockObject.transform.position = new(2, 0, 0);
var script = blockObject.GetComponent<block>();
// Start and Update are non-public, so they are looked up with NonPublic binding flags.
void Call(string method) => typeof(block).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, null);

Call("Start");
string line;
while (!Application.isQuitting && (line = Console.ReadLine()) != null)
{
    var words = line.Split(' ');
    Input.mousePosition = new(float.Parse(words[0]), float.Parse(words[1]), 0);
    // A line such as "960 540 down" moves the mouse and presses Mouse0, "esc" presses Escape and
    // "up" releases Mouse0.
    Input.keyDown = line.EndsWith("down") ? KeyCode.Mouse0 : line.EndsWith("esc") ? KeyCode.Escape : null;
    Input.keyUp = line.EndsWith("up") ? KeyCode.Mouse0 : null;
    Call("Update");
    Console.WriteLine($"{blockObject.transform.position} {blockObject.GetComponent<SpriteRenderer>().material.color}");
}
