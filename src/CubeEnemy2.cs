/*
 * Drives a cube enemy around a fixed loop by tipping it over its bottom edges: three rolls
 * forward, one left, three backward and one right, then the loop starts again through Start.
 * RotateCube does each 90° roll by parenting the cube to the rotator created in Awake and turning
 * the rotator about a world axis. The Roll* methods only choose the pivot offset and the axis.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CubeEnemy2 : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public Transform rotator;
	public float speed;
	public int halfCubeSize;
	private bool rotating;
	public bool dead;
	public CubeEnemy2()
	{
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
			angle += Time.deltaTime * 90 * speed;
			// Mathf.Min clips the last step, so if a long frame takes angle from 88 to 94 the
			// rotator is still set to exactly 90°. Speed must be positive or angle never reaches
			// 90.
			rotator.rotation = Quaternion.AngleAxis (Mathf.Min (angle, 90f), rotationAxis);
			yield return null;
		}

		transform.parent = null;
		rotating = false;
	}

	public virtual IEnumerator Roll()
	{
		// Each roll moves the centre 2 × halfCubeSize (10 units) along world axes. Three forward
		// and three back cancel, so the rectangle closes every 4.8 s.
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollLeft ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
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
