using System;
using UnityEngine;

/// <summary>
/// Adds a start-up force, then a one-off push per key press: power on A and S, reversepower on D
/// and W.
/// </summary>
[Serializable]
public class RigidBodyAutoPush : MonoBehaviour {
	
	public int					power;
	public int					reversepower;
	
	public int					x;
	public int					y;
	public int					z;
	
	// Use this for initialization
	public virtual void  Start () 
	{
		// Applied once, before any key input.
		rigidbody.AddForce(x, y, z);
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
    public RigidBodyAutoPush()
    {
	}

}
