/*
 * Rocks a cube enemy back and forth along the world X axis: two rolls left, then two right,
 * returning to where it began, after which Roll calls Start to run the pattern again. RotateCube
 * animates each roll by pivoting the cube on a bottom edge through the rotator created in Awake.
 * This Roll sequence does not use RollForward or RollBackward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CubeEnemy4 : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public Transform rotator;
	public float speed;
	public int halfCubeSize;
	private bool rotating;
	public bool dead;
	public CubeEnemy4()
	{
		// These are defaults of speed 2 and halfCubeSize 5; values serialized on the component
		// replace them.
		speed = 2f;
		halfCubeSize = 5;
	}

	public virtual void Awake()
	{
		rotator = new GameObject ("Rotator").transform;
	}

	public virtual void Start()
	{
		StartCoroutine (Roll ());
	}

	public virtual IEnumerator RotateCube (Vector3 refPoint, Vector3 rotationAxis)
	{
		rotator.localRotation = Quaternion.identity;
		rotator.position = transform.position - Vector3.up * halfCubeSize + refPoint;
		transform.parent = rotator;
		float angle = 0;
		while (angle < 90f) {
			// Degrees advance at 90 × speed per second, which is 180 at the default, so a roll
			// takes 0.5 s.
			angle += Time.deltaTime * 90 * speed;
			rotator.rotation = Quaternion.AngleAxis (Mathf.Min (angle, 90f), rotationAxis);
			yield return null;
		}

		transform.parent = null;
		rotating = false;
	}

	public virtual IEnumerator Roll()
	{
		RollLeft ();
		yield return new WaitForSeconds (0.6f);
		RollLeft ();
		yield return new WaitForSeconds (0.6f);
		RollRight ();
		yield return new WaitForSeconds (0.6f);
		RollRight ();
		yield return new WaitForSeconds (0.6f);
		Start ();
	}

	public virtual void RollForward()
	{
		rotating = true;
		StartCoroutine (RotateCube (Vector3.forward * halfCubeSize, Vector3.right));
	}

	public virtual void RollLeft()
	{
		rotating = true;
		StartCoroutine (RotateCube (-Vector3.right * halfCubeSize, Vector3.forward));
	}

	public virtual void RollBackward()
	{
		rotating = true;
		StartCoroutine (RotateCube (-Vector3.forward * halfCubeSize, -Vector3.right));
	}

	public virtual void RollRight()
	{
		rotating = true;
		StartCoroutine (RotateCube (Vector3.right * halfCubeSize, -Vector3.forward));
	}
}
