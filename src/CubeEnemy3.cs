/*
 * Rolls a cube enemy around a square path: two rolls forward, two left, two backward and two
 * right, repeating because Roll calls Start to begin a fresh Roll. Each Roll* method sets rotating
 * and starts RotateCube. RotateCube parents the cube to the per-enemy rotator placed on the
 * leading bottom edge, swings the rotator 90° over several frames, then unparents the cube and
 * clears rotating.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CubeEnemy3 : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public Transform rotator;
	public float speed;
	public int halfCubeSize;
	private bool rotating;
	public bool dead;
	public CubeEnemy3()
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
		// Assigning parent keeps the cube's world pose, so turning the rotator afterwards carries
		// the cube around the edge.
		transform.parent = rotator;
		float angle = 0;
		while (angle < 90f) {
			angle += Time.deltaTime * 90 * speed;
			rotator.rotation = Quaternion.AngleAxis (Mathf.Min (angle, 90f), rotationAxis);
			yield return null;
		}

		// Unparenting leaves the cube at its new world position, and the next roll computes its
		// pivot from there.
		transform.parent = null;
		rotating = false;
	}

	public virtual IEnumerator Roll()
	{
		// With halfCubeSize 5 each roll shifts the cube 10 units, so the square is 20 by 20 and
		// one lap takes 8 × 0.6 = 4.8 s.
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollLeft ();
		yield return new WaitForSeconds (0.6f);
		RollLeft ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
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
