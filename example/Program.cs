// The start: does the engine's part for one slice of a level with the stand-in, plays it and prints what happens.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

// Play empties the scene and sets time to 0, so every object made below starts in a fresh scene
// named Level.
Engine.Play("Level");
// The player's box is solid and the Hitbox's is a trigger; at z 10 and z 12 their gap of 2 is not
// below 1, the half of two unit sizes, so they do not touch yet.
var player = Box(new GameObject("FPSController") { tag = "Player" }, new Vector3(0, 1, 10), false);
var hitbox = Box(new GameObject("Hitbox") { tag = "Hitbox" }, new Vector3(0, 1, 12), true);

// Door B is a prefab: outside the scene, its trigger box and script get no frames until key 1 puts
// a copy of it into the scene.
var doorB = Box(Engine.Prefab("Progression1DoorB"), new Vector3(0, 0, 0), true);
var door = doorB.AddComponent<CsProgression1Door>();
// The door points at its own prefab so that the copy's field points at the copy, because
// Instantiate maps references to the original onto the clone.
door.Progression1DoorB = doorB;
door.Progression1DoorC = Engine.Prefab("Progression1DoorC");
door.SoundDoorOpen = Engine.Prefab("SoundDoorOpen");
door.SoundDoorSqueakOpen = Engine.Prefab("SoundDoorSqueakOpen");

var key = Box(new GameObject("Progression1KeyA"), new Vector3(-3, 1, 0), true).AddComponent<CsProgression1KeyA>();
key.Progression1KeyA = key.gameObject;
key.Progression1DoorA = new GameObject("Progression1DoorA");
key.Progression1DoorB = doorB;
key.SoundKeyRumble = Engine.Prefab("SoundKeyRumble");
key.SoundPickupItem = Engine.Prefab("SoundPickupItem");
key.MannequinSet1 = Engine.Prefab("MannequinSet1");
key.TriggerGlassBreak = Engine.Prefab("TriggerGlassBreak");

var endingB = Box(new GameObject("EndingTriggerB"), new Vector3(0, 1, 30), true).AddComponent<CsTriggerEndingB>();
endingB.EndingTriggerB = endingB.gameObject;
endingB.FPSController = player;
endingB.Sounds = new GameObject("Sounds");
endingB.EndingSequenceB = Engine.Prefab("EndingSequenceB");
endingB.EndingSoundMixB = Engine.Prefab("EndingSoundMixB");
endingB.ReturnToMenuFromB = Engine.Prefab("ReturnToMenuFromB");
endingB.ReturnToMenuFromB.AddComponent<ReturnToMenuTimerB>();
Show("The level");

hitbox.transform.position = key.transform.position;
// A press lasts only through the next frame, which clears the pressed buttons at its end.
Engine.Press("Interact");
Engine.Frame();
Show("The Hitbox reaches key 1 and Interact is pressed");

// Key 1 places its copy of door B at (6, 3, -4), so the Hitbox goes there to reach it.
hitbox.transform.position = new Vector3(6, 3, -4);
Engine.Press("Interact");
Engine.Frame();
Show("The Hitbox reaches door B and Interact is pressed");

// This object is ending B's FPSController, so ending B takes the player out of the scene.
player.transform.position = endingB.transform.position;
Engine.Frame();
Show("The player walks into ending B");

// Ending B's return timer loads MSRMenu after 30 seconds, which empties the scene before the last
// Show.
Engine.Run(31);
Show("31 seconds later");

static GameObject Box(GameObject gameObject, Vector3 position, bool trigger)
{
    gameObject.transform.position = position;
    gameObject.AddComponent<BoxCollider>().isTrigger = trigger;
    return gameObject;
}

// Only root objects of the active scene are listed, so prefabs never appear.
static void Show(string step)
{
    Console.WriteLine($"{step}: scene {SceneManager.GetActiveScene().name}");
    foreach (var gameObject in SceneManager.GetActiveScene().GetRootGameObjects())
    {
        var p = gameObject.transform.position;
        Console.WriteLine($"  {gameObject.name} at ({p.x}, {p.y}, {p.z})");
    }
}
