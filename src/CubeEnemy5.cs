/*
 * Shuttles a cube enemy along the world Z axis: four rolls forward, then four backward, so each
 * cycle ends where it began, and Roll then calls Start to launch the next cycle. Each Roll* method
 * starts RotateCube with a pivot offset and an axis. RotateCube parents the cube to the rotator,
 * turns it 90° about that edge over several frames, then releases the cube and clears rotating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CubeEnemy5 : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public Transform rotator;
	public float speed;
	public int halfCubeSize;
	private bool rotating;
	public bool dead;

	public CubeEnemy5()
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
		// The pivot comes from world up and world directions, not from the cube's own axes, so it
		// lands on the same relative edge however the last roll left the cube oriented.
		rotator.position = transform.position - Vector3.up * halfCubeSize + refPoint;
		transform.parent = rotator;
		float angle = 0;
		while (angle < 90f) {
			angle += Time.deltaTime * 90 * speed;
			rotator.rotation = Quaternion.AngleAxis (Mathf.Min (angle, 90f), rotationAxis);
			yield return null;
		}

		transform.parent = null;
		rotating = false;
	}

	public virtual IEnumerator Roll()
	{
		// Four 10-unit rolls carry the cube 40 units forward before the backward rolls bring it
		// back. A full cycle takes 8 × 0.6 = 4.8 s.
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
		yield return new WaitForSeconds (0.6f);
		Start ();
	}

	public virtual void RollForward()
	{
		rotating = true;
		// The pivot is at (0,-5,5) from the centre. Turning 90° about +X moves the centre from
		// (0,5,-5) to (0,5,5) relative to the pivot, a 10-unit step forward.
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
