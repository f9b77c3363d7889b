/*
 * Moves a cube enemy in an endless loop by tipping it over one of its bottom edges: forward, left,
 * backward, right, which nets to no displacement. Roll runs the sequence and restarts itself
 * through Start. Each Roll* method starts a RotateCube coroutine, which turns the cube by
 * parenting it to the rotator Transform for one 90° roll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class CubeEnemy1 : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public Transform rotator;
	public float speed;
	public int halfCubeSize;
	private bool rotating;
	public bool dead;

	public CubeEnemy1()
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
		// Clearing the previous roll's 90° lets AngleAxis below rotate from the cube's pose at
		// parenting time; otherwise the first frame would snap the cube back.
		rotator.localRotation = Quaternion.identity;
		// The pivot sits halfCubeSize below the centre and halfCubeSize toward the roll. Rolling
		// forward, for example, it is the centre minus (0,5,0) plus (0,0,5).
		rotator.position = transform.position - Vector3.up * halfCubeSize + refPoint;
		transform.parent = rotator;
		float angle = 0;
		while (angle < 90f) {
			// A roll lasts 1/speed seconds; the default 2 ends it within the 0.6 s between rolls.
			angle += Time.deltaTime * 90 * speed;
			rotator.rotation = Quaternion.AngleAxis (Mathf.Min (angle, 90f), rotationAxis);
			yield return null;
		}

		transform.parent = null;
		rotating = false;
	}

	public virtual IEnumerator Roll()
	{
		RollForward ();
		yield return new WaitForSeconds (0.6f);
		RollLeft ();
		yield return new WaitForSeconds (0.6f);
		RollBackward ();
		yield return new WaitForSeconds (0.6f);
		RollRight ();
		yield return new WaitForSeconds (0.6f);
		// Starts a new Roll coroutine and lets this one end, so the square repeats every 2.4 s.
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
