using System;

[Serializable]
public class DeactivateOnStart : global::UnityEngine.MonoBehaviour
{
	public DeactivateOnStart() : base()
	{
	}

	public virtual void Awake()
	{
		// Runs on load, before Start, so the object never renders a frame.
		gameObject.active = false;
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
