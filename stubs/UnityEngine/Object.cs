// Stand-in for Unity's object model (UnityEngine.Object, GameObject, Component, Behaviour,
// MonoBehaviour and coroutines): only what the game's scripts call, plus the host's AddComponent
// and SendMessage. Messages are sent by reflection, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Destroyed objects count as null, as in Unity.
		public static implicit operator bool(Object o) => o is not null && !o.destroyed;
		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();

		// The object is gone at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (obj) Host.doomed.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool isActive = true;

		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			all.Add(this);
		}

		// Unity 3 keeps each object's own flag; Find and messages see only active objects.
		public bool active
		{
			get => isActive;
			set
			{
				if (value == isActive) return;
				isActive = value;
				foreach (var b in components.OfType<MonoBehaviour>().ToArray())
					if (value) b.Wake(); else b.Sleep();
			}
		}

		public void SetActiveRecursively(bool state)
		{
			foreach (var child in Children()) child.SetActiveRecursively(state);
			active = state;
		}

		internal GameObject[] Children() => all.Where(g => g.transform.parent == transform).ToArray();

		// Adds what RequireComponent asks for first; an active object wakes the new component.
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.type) == null) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (active && c is MonoBehaviour b) b.Wake();
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public Animation animation => (Animation)GetComponent(typeof(Animation));
		public AudioSource audio => (AudioSource)GetComponent(typeof(AudioSource));
		public Renderer renderer => (Renderer)GetComponent(typeof(Renderer));
		public Rigidbody rigidbody => (Rigidbody)GetComponent(typeof(Rigidbody));
		public GUIText guiText => (GUIText)GetComponent(typeof(GUIText));

		// How the host delivers what physics, the mouse and collisions would.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var b in components.OfType<MonoBehaviour>().ToArray()) b.Send(methodName, value);
		}

		public static GameObject Find(string name) => all.FirstOrDefault(g => g.active && g.name == name);
		public static GameObject FindWithTag(string tag) => all.FirstOrDefault(g => g.active && g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(g => g.active && g.tag == tag).ToArray();

		internal void Remove()
		{
			foreach (var child in Children()) child.Remove();
			destroyed = true;
			all.Remove(this);
			foreach (var c in components) c.destroyed = true;
			Coroutine.running.RemoveAll(co => ReferenceEquals(co.owner.gameObject, this));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Renderer renderer => gameObject.renderer;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public GUIText guiText => gameObject.guiText;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		bool awoken;
		internal bool started;

		// Awake and UnityScript's Main once, then OnEnable each time the object becomes active.
		internal void Wake()
		{
			if (!awoken)
			{
				awoken = true;
				Send("Awake");
				Send("Main");
			}
			if (gameObject.active) Send("OnEnable");
		}

		internal void Sleep()
		{
			Send("OnDisable");
			Coroutine.running.RemoveAll(co => ReferenceEquals(co.owner, this));
		}

		// Public and private methods alike; one that returns IEnumerator runs as a coroutine.
		internal void Send(string message, object arg = null)
		{
			var m = Method(GetType(), message);
			if (m == null) return;
			try
			{
				if (m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg }) is IEnumerator routine)
					StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		// The instance method of that name, public or not; null when there is none.
		internal static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var m))
				methods[(type, name)] = m = type.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			return m;
		}

		public Coroutine StartCoroutine(IEnumerator routine) => Coroutine.Start(this, routine, null);

		public Coroutine StartCoroutine(string methodName) =>
			Coroutine.Start(this, (IEnumerator)Method(GetType(), methodName).Invoke(this, null), methodName);

		// Stops only the coroutines started by that name.
		public void StopCoroutine(string methodName)
		{
			Coroutine.running.RemoveAll(co => ReferenceEquals(co.owner, this) && co.name == methodName);
		}

		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// Runs to its first yield when started, then once a frame after Update while what it waits for
	// is done: a frame, WaitForSeconds in scaled time, or another Coroutine.
	public sealed class Coroutine : YieldInstruction
	{
		internal static readonly List<Coroutine> running = new List<Coroutine>();
		internal MonoBehaviour owner;
		internal string name;
		IEnumerator routine;
		float resumeAt;
		Coroutine waitFor;
		bool done;

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name)
		{
			var co = new Coroutine { owner = owner, routine = routine, name = name };
			co.Step();
			if (!co.done) running.Add(co);
			return co;
		}

		void Step()
		{
			try
			{
				done = !routine.MoveNext();
			}
			catch (Exception e)
			{
				Debug.Log(e);
				done = true;
			}
			if (done) return;
			waitFor = routine.Current as Coroutine;
			resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
		}

		// Steps those that were running when the frame began, so a new one waits a frame.
		internal static void StepAll(Coroutine[] due)
		{
			foreach (var co in due)
				if (running.Contains(co) && Time.time >= co.resumeAt && (co.waitFor == null || co.waitFor.done))
					co.Step();
			running.RemoveAll(co => co.done);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
