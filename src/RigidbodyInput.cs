using System;
using UnityEngine;

/// <summary>
/// Same key pushes as RigidBodyAutoPush, but without the start-up force.
/// </summary>
[Serializable]
public class RigidbodyInput : MonoBehaviour {
	
	public int					power;
	public int					reversepower;
	
	/// <summary>
	/// Not read by this script.
	/// </summary>
	public int					x;
	public int					y;
	public int					z;
	
	// Use this for initialization
	public virtual void  Start () 
	{
	}
	
	// Update is called once per frame
	public virtual void  Update () 
	{
		// For Right
		if(Input.GetKeyDown("d"))
		{
			rigidbody.AddForce (reversepower, 0, 0);
		}
		
		// For LEFT
		if(Input.GetKeyDown("a"))
		{
			rigidbody.AddForce (power, 0, 0);
		}
		
		// FOR UP
		if(Input.GetKeyDown("w"))
		{
			rigidbody.AddForce (0, 0, reversepower);
		}
		
		// FOR BACK
		if(Input.GetKeyDown("s"))
		{
			rigidbody.AddForce (0, 0, power);
		}
	}
    public virtual void Main(){}
    public RigidbodyInput()
    {
	}

}
