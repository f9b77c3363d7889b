/*
 * Rolls the cube one face at a time: a held direction key starts a coroutine that pivots the cube
 * 90 degrees about its bottom edge on that side, by parenting it to a helper Rotator object and
 * turning that. The rotating flag stops a new roll from starting until the coroutine ends, and the
 * static block flags, which other code can set, veto single directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;

[Serializable]
public class RollACube : MonoBehaviour {
	public string 				levelToLoad;
	public float 				Blocks;
	
	public Transform 			rotator;
	public float				speed					= 1.0f;
	
	public float				halfCubeSize			= 0.5f;

	public GameObject 			platforms;
	private bool 				rotating;
	public bool 				dead;
	
	// Block detect
	[NonSerialized]
	public static bool			Wblock;
	[NonSerialized]
	public static bool			Ablock;
	[NonSerialized]
	public static bool			Sblock;
	[NonSerialized]
	public static bool			Dblock;
	
	// Use this for initialization
	public virtual void  Start ()
	{
		Wblock					= false;
		Ablock					= false;
		Sblock					= false;
		Dblock					= false;

		NumberCounter.BlocksLeft 			= (int)Blocks;
		rotator 				= new GameObject ("Rotator").transform;
	}
	
	public virtual IEnumerator  RotateCube ( Vector3 refPoint  ,  Vector3 rotationAxis  )
	{
		rotator.localRotation 	= Quaternion.identity;
		// Example with halfCubeSize 0.5, cube centre (0,0.5,0) and D: the pivot is (0.5,0,0), the
		// bottom right edge, and a 90 degree turn about -forward leaves the centre at (1,0.5,0).
		rotator.position 		= transform.position - Vector3.up * halfCubeSize + refPoint;
		transform.parent 		= rotator;
		
		float					angle		= 0;
		
		while (angle < 90)
		{
			// At speed 1 the angle grows 90 degrees per second, so a roll takes about a second;
			// Min clamps the final frame to exactly 90.
			angle += Time.deltaTime * 90 * speed;
			rotator.rotation = Quaternion.AngleAxis(Mathf.Min(angle, 90), rotationAxis);
			yield return null;
		}

		transform.parent 		= null;
		rotating 				= false;
	}
	
	// Updates will be used to contol keys and where block will move in relation to the rotator.
	public virtual void  Update () {
		
		bool					yes											= true;
	
		// KEYBOARD FUNCTIONS 
		if (!rotating) 
			if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)) 
			{
				// start the rotation coroutine
				if (Dblock == yes)
				{
				} else {
					// The keys form an else-if chain, so one direction per frame is tried, in D,
					// A, W, S order; a blocked key leaves rotating false.
					rotating 								= true; // while rotation is activated no more rotation calls can occur  
					StartCoroutine(RotateCube(Vector3.right * halfCubeSize, -Vector3.forward));
				}
			}
			else if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
			{
				if (Ablock == yes)
				{
				} else {
					rotating 								= true;
					StartCoroutine(RotateCube(-Vector3.right * halfCubeSize, Vector3.forward));
				}
			}
			else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
			{
				if (Wblock == yes)
				{
				} else {
					rotating 								= true;
					StartCoroutine(RotateCube(Vector3.forward * halfCubeSize, Vector3.right));
				}
			}
			else if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S))
			{
				if (Sblock == yes)
				{
				} else {
					rotating								= true;
					StartCoroutine(RotateCube(-Vector3.forward * halfCubeSize, -Vector3.right));
				}
			}

		
		// Restart script function
		if(Input.GetKeyDown("r") && !animation.IsPlaying("Die"))
		{
			// This sets CubeDeathZone's static flag, not this script's own dead field.
			CubeDeathZone.dead	= true;
		}
	}

    public virtual void Main(){}
    public RollACube()
    {
	}

    static RollACube()
    {
	}

}
