using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds its scene in code on an empty engine, as a scene file would, and plays it.
public abstract class Scene
{
	/// <summary>
	/// xUnit makes a new instance for each test, so every test starts on a cleared engine.
	/// </summary>
	protected Scene() => Engine.Clear();

	protected static T Make<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

	protected static T Wired<T>() where T : Component => Engine.Wire(Make<T>());

	// The player: a ThirdPersonStatus and a Collider.
	protected static Collider Player()
	{
		GameObject player = new GameObject("Player");
		player.AddComponent<ThirdPersonStatus>();
		// The Collider is returned because Engine.Enter takes it.
		return player.AddComponent<Collider>();
	}

	protected static void Place(Transform t, float x, float y, float z) => t.position = new Vector3(x, y, z);

	protected static void AssertAt(Transform t, float x, float y, float z, float precision = 0.01f)
	{
		Assert.Equal(x, t.position.x, precision);
		Assert.Equal(y, t.position.y, precision);
		Assert.Equal(z, t.position.z, precision);
	}

	protected static void ClickAt(float xOfWidth, float yOfHeight)
	{
		// Positions are fractions of the screen; the step lets the GUI handle the click.
		Engine.Click(xOfWidth * Screen.width, yOfHeight * Screen.height);
		Engine.Step();
	}

	// Steps frames until the condition holds and gives the game time it took; fails after the limit.
	protected static float Until(Func<bool> condition, float limit = 100)
	{
		float start = Time.time;
		while (!condition())
		{
			// Checked before each step, so a condition already true costs no frame.
			Assert.True(Time.time - start < limit, "not within " + limit + " s");
			Engine.Step();
		}
		// Game time from the call, so successive calls measure the gaps between events.
		return Time.time - start;
	}

	// Plays the given game time, looking at the scene after every frame.
	protected static void Watch(float seconds, Action look)
	{
		// The end is fixed on entry; the last frame can run past it.
		for (float end = Time.time + seconds; Time.time < end;)
		{
			Engine.Step();
			look();
		}
	}

	// Keeps a list of the states seen, each time the state changes.
	protected static void Note(System.Collections.Generic.List<string> seen, string now)
	{
		// Repeats of the last state are dropped, so the list holds changes only.
		if (seen.Count == 0 || seen[seen.Count - 1] != now) seen.Add(now);
	}

	protected static string Logged(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			action();
		}
		finally
		{
			// Console output is restored even when the action throws.
			Console.SetOut(console);
		}
		return log.ToString();
	}
}
