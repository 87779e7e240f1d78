// Starts the example host: builds the scene, plays it through the commands in the arguments
// (`wait SECONDS`, `tap NAME`), then prints what a player would see and the editor's one
// OnDrawGizmos call.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Builds and starts the scene, reads the arguments as pairs of a command and its value, and then
// prints the final state of the character, chest, bubbles, UI entries and sounds. An unknown
// command, or one with no value after it, ends the run with a usage message and exit code 1, and
// nothing is printed.
var scene = new OceanScene();
scene.Start();
// The loop always steps by two, so `wait 2 tap Squid_paopao` runs Wait(2) first and then one tap
// frame.
for (int i = 0; i < args.Length; i += 2)
{
    if (i + 1 < args.Length && args[i] == "wait")
    {
        // Parsing with the invariant culture makes `0.5` mean half a second on any locale. Wait
        // rounds it to whole 1/60 s frames, so 0.5 gives 30 frames.
        scene.Wait(float.Parse(args[i + 1], CultureInfo.InvariantCulture));
    }
    else if (i + 1 < args.Length && args[i] == "tap")
    {
        scene.Tap(args[i + 1]);
    }
    else
    {
        // This is reached for an unknown word, or for a trailing `wait` or `tap` that has no
        // value.
        Console.Error.WriteLine("usage: [wait SECONDS | tap NAME] ...");
        return 1;
    }
}

var character = scene.ocean.transform;
var box = scene.ocean.box.transform;
Console.WriteLine(FormattableString.Invariant($"--- at {scene.time:F2} s ---"));
Console.WriteLine($"character: position {character.position}, scale {character.localScale}, state {scene.CharacterState}");
// If these two vectors match, the character ended up facing the chest base, which is what the
// entry test checks.
Console.WriteLine($"character facing {character.forward}; direction to the chest base {(box.position - character.position).normalized}");
Console.WriteLine($"last path marker {scene.ocean.cubeTransforms[5].position}, CubeXLRposition {OceanScene.Get("CubeXLRposition").transform.position}");
Console.WriteLine("hidden: " + string.Join(", ", GameObject.all.Where(g => !g.activeSelf).Select(g => g.name)));
foreach (var (bubble, animal) in scene.bubbles)
{
    Console.WriteLine($"{bubble.name} at {bubble.transform.position}; {animal.name} at {animal.transform.position}, scale {animal.transform.localScale}");
}
var ball = scene.ocean.rystal_ball.transform;
// Invariant formatting keeps the angle's decimal point the same on every locale.
Console.WriteLine(FormattableString.Invariant($"rystal_ball turned {Quaternion.Angle(Quaternion.identity, ball.rotation):F1} degrees; boxCover scale {scene.ocean.boxCover.transform.localScale}; crystal ball top {scene.ocean.Shuijingqiuanimator.GetBool("top")}; boxLighting {(scene.ocean.boxLighting.activeSelf ? "on" : "off")}"));
Console.WriteLine("lit UI entries: " + string.Join(", ", scene.LitEntries));
Console.WriteLine("played: " + string.Join(", ", scene.audio.played.Select(c => c.name)));
Console.WriteLine("editor: OnDrawGizmos");
// This is sent last, after Start and every command, as the editor would call it once on a running
// scene.
scene.ocean.gameObject.SendMessage("OnDrawGizmos");
return 0;
