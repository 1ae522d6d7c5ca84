// The stand-in's own class (Unity has none by this name): it does the engine's part for the example and the
// tests. A frame starts new scripts, sends OnTriggerStay for each kept contact, Update, resumes the coroutines
// that are due and runs OnGUI with the pending click; then game time moves on. Messages are found by name,
// public or not; one that returns an IEnumerator runs as a coroutine.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		sealed class Routine
		{
			public IEnumerator body;

			public double due;

			public int frame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();

		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		static readonly List<(GameObject trigger, Collider other)> contacts = new List<(GameObject, Collider)>();

		static readonly List<Routine> routines = new List<Routine>();

		internal static readonly List<string> shown = new List<string>();

		internal static Vector3? click;

		internal static double time;

		static int frame;

		// The texts that GUI.Button and GUI.Label drew in the last frame: what the screen shows.
		public static IReadOnlyList<string> Shown => shown;

		public static void Step(float dt = 1f / 30)
		{
			frame++;
			foreach (MonoBehaviour script in Scripts().Where(started.Add).ToList()) Send(script, "Start");
			foreach ((GameObject trigger, Collider other) in contacts.ToList()) SendAll(trigger, "OnTriggerStay", other);
			foreach (MonoBehaviour script in Scripts()) Send(script, "Update");
			foreach (Routine routine in routines.ToList())
				if (routine.frame < frame && time + 1e-5 >= routine.due) Resume(routine);
			shown.Clear();
			foreach (MonoBehaviour script in Scripts())
			{
				GUI.matrix = Matrix4x4.identity;
				Send(script, "OnGUI");
			}
			click = null;
			time += dt;
		}

		public static void Run(float seconds, float dt = 1f / 30)
		{
			for (double end = time + seconds - 1e-5; time < end;) Step(dt);
		}

		// The trigger's scripts get OnTriggerEnter now, and OnTriggerStay each frame until Exit.
		public static void Enter(Component trigger, Collider other)
		{
			contacts.Add((trigger.gameObject, other));
			SendAll(trigger.gameObject, "OnTriggerEnter", other);
		}

		public static void Exit(Component trigger, Collider other) => contacts.Remove((trigger.gameObject, other));

		// A mouse click at (x, y) in screen points from the top left, for the next frame's OnGUI.
		public static void Click(float x, float y) => click = new Vector3(x, y, 0);

		// Gives each unset public component field of the script a new object named after the field, as a scene
		// file would.
		public static T Wire<T>(T script) where T : Component
		{
			foreach (FieldInfo field in script.GetType().GetFields())
				if (typeof(Component).IsAssignableFrom(field.FieldType) && field.GetValue(script) == null)
				{
					GameObject target = new GameObject(field.Name);
					field.SetValue(script, target.GetComponent(field.FieldType) ?? target.AddComponent(field.FieldType));
				}
			return script;
		}

		public static void Clear()
		{
			objects.Clear();
			started.Clear();
			contacts.Clear();
			routines.Clear();
			shown.Clear();
			click = null;
			time = 0;
			frame = 0;
			Application.loadedLevel = -1;
			GUI.skin = null;
		}

		internal static void StartCoroutine(IEnumerator body)
		{
			Routine routine = new Routine { body = body };
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine routine)
		{
			if (!routine.body.MoveNext())
			{
				routines.Remove(routine);
				return;
			}
			routine.frame = frame;
			routine.due = time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		static List<MonoBehaviour> Scripts() => objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static void SendAll(GameObject target, string message, Collider other)
		{
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList()) Send(script, message, other);
		}

		static void Send(MonoBehaviour script, string message, params object[] args)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method?.Invoke(script, args.Take(method.GetParameters().Length).ToArray()) is IEnumerator body) StartCoroutine(body);
		}
	}
}
