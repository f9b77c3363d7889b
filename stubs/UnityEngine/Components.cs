// Stand-in for Unity's built-in components and assets (Animation, AudioSource, Renderer, Material,
// textures, GUIText, Rigidbody, Collider, Camera): only what the game's scripts call, plus the
// host's AddClip and the lists it reads of what was played. No collision detection is built.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationState
	{
		public string name { get; internal set; }
		public float time;
		public float speed = 1;
		public float length;
		internal bool playing;
	}

	public class Animation : Behaviour
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationState this[string name] => states.Find(s => s.name == name);

		// Host: the clips a scene would hold.
		public void AddClip(string name, float length)
		{
			states.Add(new AnimationState { name = name, length = length });
		}

		// The first clip is the default one.
		public bool Play() => states.Count > 0 && Play(states[0].name);

		// Stops the other clips and rewinds them to time 0; a missing clip is not played.
		public bool Play(string animation)
		{
			var state = this[animation];
			foreach (var s in states)
			{
				s.playing = s == state;
				if (s != state) s.time = 0;
			}
			return state != null;
		}

		public bool IsPlaying(string name) => this[name]?.playing == true;

		// A clip stops at its end, or at 0 when played backwards, and rewinds.
		internal void Advance(float deltaTime)
		{
			foreach (var s in states)
			{
				if (!s.playing) continue;
				s.time += deltaTime * s.speed;
				if (s.speed >= 0 ? s.time >= s.length : s.time <= 0)
				{
					s.playing = false;
					s.time = 0;
				}
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		// Host: every clip played with PlayOneShot.
		public readonly List<AudioClip> played = new List<AudioClip>();
		public bool isPlaying { get; private set; }

		public void PlayOneShot(AudioClip clip) => played.Add(clip);
		public void Play() => isPlaying = true;
	}

	public static class AudioListener
	{
		public static float volume = 1;
		public static bool pause;
	}

	public class Renderer : Component
	{
		Material own;

		// Each renderer has its own copy.
		public Material material
		{
			get => own ?? (own = new Material());
			set => own = value;
		}
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public enum FilterMode
	{
		Point,
		Bilinear,
		Trilinear
	}

	public class Texture : Object
	{
		public FilterMode filterMode = FilterMode.Bilinear;
	}

	public class MovieTexture : Texture
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1, 1, 1, 1);
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	// A force acts for one physics step, 0.02 s, on a body of mass 1; a kinematic body ignores it.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1;

		public void AddForce(Vector3 force)
		{
			if (!isKinematic) velocity += force / mass * 0.02f;
		}

		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
	}

	public class Collider : Component
	{
	}

	// What the host hands to OnCollisionEnter and OnControllerColliderHit.
	public class Collision
	{
		public GameObject gameObject;
	}

	public class ControllerColliderHit
	{
		public GameObject gameObject;
	}

	public class Camera : Behaviour
	{
		public static Camera main => (Camera)GameObject.FindWithTag("MainCamera")?.GetComponent(typeof(Camera));

		// A perspective camera with a 60 degree vertical field of view looking along its forward
		// axis: the screen point's z is the depth in front of it.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float halfHeight = position.z * (float)Math.Tan(Math.PI / 6);
			float halfWidth = halfHeight * Screen.width / Screen.height;
			var local = new Vector3((position.x / Screen.width * 2 - 1) * halfWidth, (position.y / Screen.height * 2 - 1) * halfHeight, position.z);
			return transform.position + transform.rotation * local;
		}
	}
}
