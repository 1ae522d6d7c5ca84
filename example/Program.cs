// The start: plays the level-2 police scene from the game's scripts on the Unity stand-in, doing the host's
// part: it builds the scene as a scene file would, walks the player in and clicks, as a player would.
using System;
using UnityEngine;

GameObject player = new GameObject("Player");
player.AddComponent<ThirdPersonStatus>();
Collider playerCollider = player.AddComponent<Collider>();

finalscript final = new GameObject("final").AddComponent<finalscript>();
policemanfar police = Engine.Wire(new GameObject("policeman").AddComponent<policemanfar>());
canheadl2 canhead = Engine.Wire(new GameObject("canhead").AddComponent<canheadl2>());
polcosttrigger costume = new GameObject("costume").AddComponent<polcosttrigger>();
costume.plyr = player.transform;
costume.FinalLink = final.transform;
costume.canhead = canhead.transform;
costume.trignofin = police.transform;
Engine.Wire(costume);
lev2guireal screen = new GameObject("screen").AddComponent<lev2guireal>();
screen.FinalPoint = final.transform;
screen.gSkin = screen.FinalPointSkin = new GUISkin();

Engine.Step();
Console.WriteLine("The player takes the police costume.");
Engine.Enter(costume, playerCollider);
Engine.Run(2);
Console.WriteLine("The player walks into the final.");
Engine.Enter(final, playerCollider);
Engine.Step();
foreach (string text in Engine.Shown)
	if (text.Trim().Length > 0) Console.WriteLine("The screen shows:\n" + text);
Engine.Click(Screen.width * 0.75f, Screen.height * 0.6f);
Engine.Step();
Console.WriteLine("Level loading: " + Application.loadedLevel);
