using System;
using UnityEngine;

/// <summary>
/// Its Start and Update do nothing.
/// </summary>
[Serializable]
public class RotateLevels : MonoBehaviour {	
	
	// Use this for initialization
	public virtual void  Start () 
	{
			
	}
	
	// Update is called once per frame
	public virtual void  Update () 
	{
	
	}
    public virtual void Main(){}
    public RotateLevels()
    {
	}

}
