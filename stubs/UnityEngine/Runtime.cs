// Stand-in for Unity's runtime services (Time, Input, Application, Screen, Debug, Random) and its
// immediate-mode GUI: only what the game's scripts call. The host (Host.cs) feeds them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode
	{
		A,
		D,
		S,
		W,
		UpArrow,
		DownArrow,
		RightArrow,
		LeftArrow
	}

	// Key names as Unity gives them ("a", "up", "escape", "return", "mouse 0"). A pressed key is
	// down and held for one frame and comes up the next.
	public static class Input
	{
		internal static HashSet<string> pressed = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();

		internal static void NextFrame()
		{
			up = down;
			down = pressed;
			pressed = new HashSet<string>();
		}

		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyUp(string name) => up.Contains(name);
		public static bool GetMouseButtonUp(int button) => GetKeyUp("mouse " + button);
		public static Vector3 mousePosition => Host.mousePosition;

		public static bool GetKey(KeyCode key) => down.Contains(key switch
		{
			KeyCode.UpArrow => "up",
			KeyCode.DownArrow => "down",
			KeyCode.RightArrow => "right",
			KeyCode.LeftArrow => "left",
			_ => key.ToString().ToLowerInvariant()
		});
	}

	public enum RuntimePlatform
	{
		OSXDashboardPlayer,
		WindowsWebPlayer,
		OSXWebPlayer,
		LinuxPlayer
	}

	// A level's index is its place in the build's list; a name not listed yet is added to it.
	public static class Application
	{
		internal static readonly List<string> levels = new List<string>();
		internal static int pending = -1;

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName => levels[loadedLevel];
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;

		// Takes effect at the end of the frame.
		public static void LoadLevel(int index) => pending = index;

		public static void LoadLevel(string name)
		{
			if (!levels.Contains(name)) levels.Add(name);
			LoadLevel(levels.IndexOf(name));
		}

		public static void Quit() => Host.quit = true;
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
		public static bool showCursor = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUISkin : Object
	{
	}

	// Each control is recorded in Host.drawn; a button answers the host's click on its text.
	public static class GUI
	{
		public static GUISkin skin;
		public static Color color = Color.white;

		public static void Label(Rect position, string text) => Host.drawn.Add(text);

		public static bool Button(Rect position, string text)
		{
			Host.drawn.Add(text);
			return text == Host.clicked;
		}

		public static void BeginGroup(Rect position)
		{
		}

		public static void EndGroup()
		{
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text) => GUI.Button(default, text);
		public static void Label(string text) => GUI.Label(default, text);

		public static int Toolbar(int selected, string[] texts)
		{
			for (int i = 0; i < texts.Length; i++)
				if (GUI.Button(default, texts[i])) selected = i;
			return selected;
		}

		public static float HorizontalSlider(float value, float leftValue, float rightValue) =>
			Mathf.Clamp(Host.slider ?? value, leftValue, rightValue);

		public static void BeginArea(Rect screenRect)
		{
		}

		public static void EndArea()
		{
		}
	}
}
