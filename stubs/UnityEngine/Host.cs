// Stand-in for the Unity player's own loop, which is not part of UnityEngine's API: the host (the
// example and the tests) builds a scene, runs frames, presses keys, moves the mouse and clicks GUI
// buttons through it. Engine state is static, so one scene runs at a time.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		internal static readonly List<Object> doomed = new List<Object>();
		internal static string clicked;
		internal static float? slider;

		public static Vector3 mousePosition;
		// The texts of the labels and controls that the last OnGUI pass drew.
		public static readonly List<string> drawn = new List<string>();
		// Application.Quit was called.
		public static bool quit;

		// A fresh scene: every object gone, time, input and settings back to their start, in the
		// level named "Level" (index 0).
		public static void Reset()
		{
			foreach (var g in GameObject.all.ToArray()) g.Remove();
			doomed.Clear();
			Coroutine.running.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.pressed.Clear();
			Input.NextFrame();
			Input.NextFrame();
			mousePosition = Vector3.zero;
			drawn.Clear();
			clicked = null;
			slider = null;
			quit = false;
			Application.levels.Clear();
			Application.levels.Add("Level");
			Application.loadedLevel = 0;
			Application.pending = -1;
			AudioListener.volume = 1;
			AudioListener.pause = false;
			Screen.showCursor = true;
			GUI.skin = null;
			GUI.color = Color.white;
		}

		// The key (a Unity key name, "mouse 0" for the left button) goes down in the next frame.
		public static void Press(string key) => Input.pressed.Add(key);

		// The next frame's GUI button with this text, or toolbar entry, is clicked.
		public static void Click(string text) => clicked = text;

		// The next frame's slider is moved to this value.
		public static void Slide(float value) => slider = value;

		// One frame: Start where due, FixedUpdate, Update, coroutines, animations, LateUpdate, OnGUI;
		// then destroyed objects go and a level load takes effect.
		public static void Frame(float deltaTime = 0.02f)
		{
			Input.NextFrame();
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			var due = Coroutine.running.ToArray();
			foreach (var b in Live())
				if (!b.started)
				{
					b.started = true;
					b.Send("Start");
				}
			Each("FixedUpdate");
			Each("Update");
			Coroutine.StepAll(due);
			foreach (var a in Live<Animation>()) a.Advance(Time.deltaTime);
			Each("LateUpdate");
			drawn.Clear();
			Each("OnGUI");
			clicked = null;
			slider = null;
			EndFrame();
		}

		// Frames of the given length for the given time.
		public static void Run(float seconds, float deltaTime = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / deltaTime); i > 0; i--) Frame(deltaTime);
		}

		static T[] Live<T>() where T : Behaviour =>
			GameObject.all.Where(g => g.active).SelectMany(g => g.components.OfType<T>()).Where(b => b.enabled).ToArray();

		static MonoBehaviour[] Live() => Live<MonoBehaviour>();

		static void Each(string message)
		{
			foreach (var b in Live())
				if (b && b.gameObject.active && b.enabled) b.Send(message);
		}

		static void EndFrame()
		{
			foreach (var obj in doomed.ToArray())
				if (obj is GameObject g) g.Remove();
			doomed.Clear();
			if (Application.pending < 0) return;
			foreach (var g in GameObject.all.ToArray())
			{
				var root = g.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.kept) g.Remove();
			}
			Application.loadedLevel = Application.pending;
			Application.pending = -1;
		}
	}
}
