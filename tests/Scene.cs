/*
 * Base for the test classes. The constructor resets the static Host for each test. Static helpers
 * build named, tagged objects, place and parent them, attach components and clips, and wrap
 * message sending, key taps and vector comparison.
 */
using UnityEngine;
using Xunit;

// Engine state is static: tests run one at a time, each from a fresh scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	/// <summary>
	/// xUnit creates a new instance for each test, so this reset runs once per test.
	/// </summary>
	protected Scene() => Host.Reset();

	protected static GameObject Make(string name, string tag = "Untagged", bool active = true) =>
		new GameObject(name) { tag = tag, active = active };

	protected static GameObject At(GameObject go, float x, float y, float z)
	{
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	protected static GameObject Child(GameObject parent)
	{
		var child = Make(parent.name + " child");
		child.transform.parent = parent.transform;
		return child;
	}

	protected static GameObject Clips(GameObject go, float length, params string[] names)
	{
		var animation = go.AddComponent<Animation>();
		// Every named clip gets the same length.
		foreach (var name in names) animation.AddClip(name, length);
		return go;
	}

	protected static GameObject With<T>(GameObject go) where T : Component
	{
		go.AddComponent<T>();
		return go;
	}

	protected static Collider Hit(string tag) => Make(tag, tag).AddComponent<Collider>();
	protected static AudioClip Clip(string name) => new AudioClip { name = name };
	/// <summary>
	/// Relies on Object's implicit bool conversion. The tests use it to check whether an object was
	/// destroyed.
	/// </summary>
	protected static bool Alive(Object o) => o;

	protected static void Send(Component c, string message, object value = null) => c.gameObject.SendMessage(message, value);

	protected static void Tap(params string[] keys)
	{
		// All keys are pressed before one shared frame, so they are seen together.
		foreach (var key in keys) Host.Press(key);
		Host.Frame();
	}

	protected static void Near(float x, float y, float z, Vector3 actual)
	{
		// Each axis is compared to three decimal places.
		Assert.Equal(x, actual.x, 3);
		Assert.Equal(y, actual.y, 3);
		Assert.Equal(z, actual.z, 3);
	}
}
