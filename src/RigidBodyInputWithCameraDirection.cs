using System;
using UnityEngine;

/// <summary>
/// Pushes the body relative to the target's facing, so directions follow whatever the target is,
/// such as a camera.
/// </summary>
[Serializable]
public class RigidBodyInputWithCameraDirection : MonoBehaviour {
	
	public GameObject 			target;
	public int					power;
	public int					reversepower;
	
	public int					x;
	public int					y;
	public int					z;
	
	// Use this for initialization
	public virtual void  Start () 
	{
		rigidbody.AddForce(x, y, z);
	}
	
	// Update is called once per frame
	public virtual void  Update () 
	{
		// For Right
		if(Input.GetKeyDown("d"))
		{
			rigidbody.AddForce(target.transform.right * power);
		}
		
		// For LEFT
		if(Input.GetKeyDown("a"))
		{
			// Left and back reuse right and forward; the sign of reversepower alone decides the
			// opposite direction.
			rigidbody.AddForce(target.transform.right * reversepower);
		}
		
		// FOR UP
		if(Input.GetKeyDown("w"))
		{
			rigidbody.AddForce(target.transform.forward * power);
		}
		
		// FOR BACK
		if(Input.GetKeyDown("s"))
		{
			rigidbody.AddForce(target.transform.forward * reversepower);
		}
	}
    public virtual void Main(){}
    public RigidBodyInputWithCameraDirection()
    {
	}

}
