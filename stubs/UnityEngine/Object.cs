// Stand-in for the Unity engine, not the engine: objects, components, behaviours, routines and the
// frames that run them, with only what the scripts, the example and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			// The rotation argument is ignored here, and the copy starts active even when the
			// original is inactive, while Unity applies the rotation and keeps the original's
			// active state.
			GameObject copy = new GameObject(source.name);
			copy.transform.position = position;
			copy.transform.localScale = source.transform.localScale;
			source.components.ForEach(component => copy.Add(component.Copy()));
			return original is GameObject ? copy as T : copy.components[source.components.IndexOf(original as Component)] as T;
		}

		public static void Destroy(GameObject gameObject) => gameObject.destroyed = true;

		/// <summary>
		/// Results come in creation order here, an order Unity does not promise.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object => Engine.objects.Where(o => o.activeSelf && !o.destroyed).SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
	}

	public class GameObject : Object
	{
		public string name;
		public Transform transform = new Transform();
		public bool activeSelf { get; private set; } = true;
		internal bool destroyed;
		internal List<Component> components = new List<Component>();

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			// Awake runs at once here even on an inactive object, where Unity waits until the
			// object is activated.
			T component = Add(new T());
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		internal T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Only the flag changes here; Unity would also call OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
	}

	public class Transform
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		internal bool running => gameObject.activeSelf && !gameObject.destroyed;

		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal virtual void Tick()
		{
		}

		internal virtual Component Copy() => (Component)MemberwiseClone();
	}

	// Each frame: Start once on each behaviour, each component's frame, the routines; then the objects
	// destroyed in it leave the scene.
	public static class Engine
	{
		public const float step = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();

		public static void Play(float seconds)
		{
			for (int frame = (int)System.Math.Round(seconds / step); frame > 0; frame--)
			{
				Time.deltaTime = step;
				foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
					behaviour.Begin();
				foreach (Component component in Object.FindObjectsOfType<Component>().Where(component => component.running))
					component.Tick();
				foreach (MonoBehaviour behaviour in Object.FindObjectsOfType<MonoBehaviour>())
					behaviour.MoveRoutines();
				objects.RemoveAll(o => o.destroyed);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		private List<Coroutine> routines = new List<Coroutine>();
		private bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { routine = routine };
			routines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Call(methodName));

		internal object Call(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		internal void Begin()
		{
			if (running && !started)
			{
				started = true;
				if (Call("Start") is IEnumerator routine)
					StartCoroutine(routine);
			}
		}

		internal override void Tick() => Call("Update");

		internal void MoveRoutines()
		{
			foreach (Coroutine routine in routines.ToArray())
			{
				if (running)
					routine.Step();
			}
			routines.RemoveAll(routine => routine.done);
		}

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.routines = new List<Coroutine>();
			copy.started = false;
			return copy;
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal bool done;
		private object waitFor;
		private float seconds;

		// Moves the routine on, unless it waits for an inner routine or for seconds of game time.
		internal void Step()
		{
			if ((waitFor is Coroutine inner && !inner.done) || (seconds -= Time.deltaTime) > 0f)
				return;
			done = !routine.MoveNext();
			waitFor = done ? null : routine.Current;
			seconds = (waitFor as WaitForSeconds)?.seconds ?? 0f;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
