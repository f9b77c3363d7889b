/*
 * Sways the object along x and z every frame, each axis on its own cosine wave offset from the
 * position stored in Awake; y is left untouched.
 */
using UnityEngine;

[AddComponentMenu("Galnoro Media/Floatate")]
public class SideToSide : MonoBehaviour { // 3D idle animation

	public float XSpeed = 3;
	public float XHeight = 0.5f;
	public float XOffset;
	public float ZSpeed = 3;
	public float ZHeight = 0.5f;
	public float ZOffset;
	
	private float bottom;
	private float Xside;
	private float Zside;
	
	
	// Store the starting position of the object
	void Awake()
	{
			bottom = transform.position.y;
			Xside = transform.position.x;
			Zside = transform.position.z;
	}
	
	void Update () {
		// SIDE TO SIDE
		Vector3 position = transform.position;
		// (cos + 1) / 2 runs from 0 to 1, so with XHeight 0.5 x stays between the start x and 0.5
		// beyond it.
		position.x = Xside + ( Mathf.Cos( (Time.time + XOffset ) * XSpeed ) + 1 ) / 2 * XHeight;
		transform.position = position;
		position = transform.position;
		position.z = Zside + ( Mathf.Cos( (Time.time + ZOffset ) * ZSpeed ) + 1 ) / 2 * ZHeight;
		transform.position = position;
	}
}
