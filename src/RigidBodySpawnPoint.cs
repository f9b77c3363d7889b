/*
 * Keeps a rigidbody tied to a respawn point: Start moves it to the object tagged SpawnPoint, and
 * touching anything tagged fallout sends it back there.
 */
using System;
using UnityEngine;

[Serializable]
public class RigidBodySpawnPoint : MonoBehaviour {
	
	public GameObject 		SpawnPoint;
	
	private bool			dead;
	
    public virtual void  OnCollisionEnter ( Collision collision  )
    {
        
        if(collision.gameObject.tag == "fallout")
        {
        	dead = true;
        }
        
    }

	// Use this for initialization
	public virtual void  Start () 
	{
		SpawnPoint = GameObject.FindWithTag("SpawnPoint");
    	transform.position = SpawnPoint.transform.position;
	}

	// Update is called once per frame
	public virtual void  Update () 
	{
		
	}
	
    public virtual void  LateUpdate ()
    {

		// The flag set in OnCollisionEnter is handled here, once, so the move and the velocity
		// reset happen together and then clear.
		if(dead == true)
		{
	    	transform.position = SpawnPoint.transform.position;
	    	// Zeroing velocity keeps the object from carrying its falling speed after the respawn.
	    	rigidbody.velocity = new Vector3(0, 0, 0);
	    	dead = false;
		}
		
    }
    public virtual void Main(){}
    public RigidBodySpawnPoint()
    {
	}

}
