// Stand-in for Unity's UnityEngine, which cannot run here: the objects, components and services that the
// game's scripts call, and only those, doing their work on plain C# state. Engine.cs does the engine's part
// (starting scripts, frames, coroutines, trigger contacts, clicks).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) => (object)o != null;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;

		public AudioSource audio => GetComponent<AudioSource>();

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(System.Collections.IEnumerator routine) => Engine.StartCoroutine(routine);

		public static void print(object message) => Debug.Log(message);
	}

	// No parents here, so local and world coordinates are the same.
	public class Transform : Component
	{
		public Vector3 position { get; set; }

		public Vector3 localPosition { get => position; set => position = value; }

		public Vector3 localScale { get; set; } = Vector3.one;

		public Quaternion rotation { get; set; } = Quaternion.identity;

		// Turns by Euler angles in degrees about the object's own axes.
		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);

		public Vector3 InverseTransformPoint(Vector3 position) => Matrix4x4.TRS(this.position, rotation, localScale).InversePoint(position);
	}

	public class Collider : Component
	{
	}

	public class Rigidbody : Component
	{
	}

	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		ClampForever = 8,
	}

	public class AnimationState
	{
		public WrapMode wrapMode;
	}

	// Clips are known by name; the one that plays is the last one asked for, until Stop.
	public class Animation : Component
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		string playing;

		// The default clip, which Play() plays; a scene names it, and without one Play() plays nothing.
		public string clip;

		public WrapMode wrapMode;

		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState state) ? state : states[name] = new AnimationState();

		public void CrossFade(string animation, float fadeLength = 0.3f) => playing = animation;

		public void Play() => playing = clip;

		public void Play(string animation) => playing = animation;

		public void Stop() => playing = null;

		public bool IsPlaying(string name) => name != null && name == playing;
	}

	public class AudioSource : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class Light : Component
	{
		public float intensity;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float time => (float)Engine.time;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; } = -1;

		public static void LoadLevel(int index) => loadedLevel = index;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
