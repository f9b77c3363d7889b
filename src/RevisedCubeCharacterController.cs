using System;
using UnityEngine;

/// <summary>
/// Cube controller that moves the piece in 10-unit steps on W/A/S/D and plays a Move clip for each
/// step; R restarts the level.
/// </summary>
[Serializable]
public class RevisedCubeCharacterController : MonoBehaviour {
	public float	Blocks;
	public string	levelToLoad;
	public bool		animated;
	public bool		dead;
	
	// Block detect
	[NonSerialized]
	public static bool		Wblock;
	[NonSerialized]
	public static bool		Ablock;
	[NonSerialized]
	public static bool		Sblock;
	[NonSerialized]
	public static bool		Dblock;
	
	
	public bool		Wpress;
	public bool		Apress;
	public bool		Spress;
	public bool		Dpress;
	
	// Audio files for movements
    public AudioClip WAudio;
    public AudioClip AAudio;
    public AudioClip SAudio;
    public AudioClip DAudio;
    
	// Use this for initialization
	public virtual void  Start () 
	{
		// Starts as if D was the last direction, so the first key press takes the branch that
		// assumes the cube faces along +X.
		Dpress					= true;
		// Seeds the shared block counter from the inspector value, truncating any fraction, e.g.
		// 12.7 becomes 12.
		NumberCounter.BlocksLeft = (int)Blocks;
	}
	
    public virtual void  OnTriggerEnter ( Collider other  )
    {

    }
	
	// Update is called once per frame
	public virtual void  Update () 
	{
		// Comparisons against this local are plain true checks.
		bool	yes		= true;
		
		// A key press is ignored while the clip for that same direction is still playing, but a
		// different direction can interrupt it.
		if(Input.GetKeyDown("d") && !animation.IsPlaying("Move(D)"))
		{
			if (!animation.IsPlaying("Move(W)"))
				animated				= false; 
			if (!animation.IsPlaying("Move(A)"))
				animated				= false;
			if (!animation.IsPlaying("Move(S)"))
				animated				= false;
			if (!animation.IsPlaying("Move(D)"))
				animated				= false;
		
			// After the first four checks, animated ends true only if some Move clip is playing;
			// it is recorded but never read here.
			if (animation.IsPlaying("Move(W)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(A)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(S)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(D)") == yes)
				animated				= true;
				
			// Dblock check
			if (Dblock == yes)
			{
				// Do nothing.
			}
				else
			{
			// Wpress check
			if (Wpress == yes)
			{
				// Coming from W, the cube is first shifted +10 on Z and turned 180 degrees before
				// the D clip plays.
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z + 10); // Because Unitys box is two units in length compared to my 10 unit.
				
				transform.Rotate(0, 180, 0);
        		animation["Move(D)"].speed = 1;
        		// Length minus length is zero, so the clip always restarts from its first frame.
        		animation["Move(D)"].time = animation["Move(D)"].length - animation["Move(D)"].length;
        		animation.Play("Move(D)");
        
				Wpress		= false;
				Apress		= false;
				Spress		= false;
				// Exactly one of the four press flags stays true, remembering the last direction
				// taken.
				Dpress		= true;
			}
			// Apress check
			else if (Apress == yes)
			{
				transform.Rotate(0, 180, 0);
				
        		animation["Move(D)"].speed = 1;
        		animation["Move(D)"].time = animation["Move(D)"].length - animation["Move(D)"].length;
        		animation.Play("Move(D)");
				
				Wpress		= false;
				Apress		= false;
				Spress		= false;
				Dpress		= true;
			} else
			// Already going Trust
			{
				// Reset other Keys false state
				Wpress		= false;
				Apress		= false;
				Spress		= false;
				Dpress		= true;
				
        		animation["Move(D)"].speed = 1;
        		animation["Move(D)"].time = animation["Move(D)"].length - animation["Move(D)"].length;
        		animation.Play("Move(D)");
			
				// The position step is applied after the clip is started, so the move lands in the
				// same frame.
				transform.position		= new Vector3(transform.position.x + 10, transform.position.y, transform.position.z); // Because Unitys box is two units in length compared to my 10 unit.
			}
			}
			
			
		}
		
		
		if(Input.GetKeyDown("a") && !animation.IsPlaying("Move(A)"))
		{
			// Animation test
			if (!animation.IsPlaying("Move(W)"))
				animated				= false; 
			if (!animation.IsPlaying("Move(A)"))
				animated				= false;
			if (!animation.IsPlaying("Move(S)"))
				animated				= false;
			if (!animation.IsPlaying("Move(D)"))
				animated				= false;
		
			if (animation.IsPlaying("Move(W)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(A)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(S)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(D)") == yes)
				animated				= true;
			
			// Ablock check
			if (Ablock == yes)
			{
				// Do nothing.
			}
			 else
			{
			// Wpress
			if (Wpress == yes)
			{
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z + 10); // Because Unitys box is two units in length compared to my 10 unit.
				transform.position		= new Vector3(transform.position.x + 10, transform.position.y, transform.position.z); // Because Unitys box is two units in length compared to my 10 unit.
				
				// Because we move this way then assign key to the movement with game folow script on camera.
				Wpress		= false;
				Apress		= true;
				Spress		= false;
				Dpress		= false;
				
				transform.Rotate(0, 180, 0);
				
				// A plays the D clip backwards: speed -1 with the time set to the clip length runs
				// it from its last frame to its first.
				animation["Move(D)"].speed = -1;
        		animation["Move(D)"].time = animation["Move(D)"].length;
        		animation.Play("Move(D)");
			}
			// Spress
			else if (Spress == yes)
			{
				// Reset other keys to false.
				Wpress		= false;
				Apress		= true;
				Spress		= false;
				Dpress		= false;
			
				transform.Rotate(0, 180, 0);
				
				animation["Move(D)"].speed = -1;
        		animation["Move(D)"].time = animation["Move(D)"].length;
        		animation.Play("Move(D)");
				
				transform.position		= new Vector3(transform.position.x + 10, transform.position.y, transform.position.z); // Because Unitys box is two units in length compared to my 10 unit.
			}
			// Dpress
			else if (Dpress == yes)
			{
				// Coming from D the cube only turns and animates; no position change is made in
				// this branch.
				transform.Rotate(0, 180, 0);
				
				animation["Move(D)"].speed = -1;
        		animation["Move(D)"].time = animation["Move(D)"].length;
        		animation.Play("Move(D)");
			
				// If you press the opposite dir then stop move key in oppisite.
				Wpress		= false;
				Apress		= true;
				Spress		= false;
				Dpress		= false;
			} else
			// Already going Trust
			{
				// Reset other keys to false
				Wpress		= false;
				Apress		= true;
				Spress		= false;
				Dpress		= false;
				
				transform.Rotate(0, 180, 0);
				
				animation["Move(D)"].speed = -1;
        		animation["Move(D)"].time = animation["Move(D)"].length;
        		animation.Play("Move(D)");
				
				// The default A step moves the cube -10 on X.
				transform.position		= new Vector3(transform.position.x - 10, transform.position.y, transform.position.z); // Because Unitys box is two units in length compared to my 10 unit.
			}
			}
			
			
		}
		
		
		if(Input.GetKeyDown("s") && !animation.IsPlaying("Move(S)"))
		{
			// Animation test
			if (!animation.IsPlaying("Move(W)"))
				animated				= false; 
			if (!animation.IsPlaying("Move(A)"))
				animated				= false;
			if (!animation.IsPlaying("Move(S)"))
				animated				= false;
			if (!animation.IsPlaying("Move(D)"))
				animated				= false;
		
			if (animation.IsPlaying("Move(W)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(A)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(S)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(D)") == yes)
				animated				= true;
			
			// Sblock check
			if (Sblock == yes)
			{
				// Do Nothing.
			}
				else
			{
			// Wpress check
			if (Wpress == yes)
			{
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z + 10); // Because Unitys box is two units in length compared to my 10 unit.
				
				// Reset other Keys to false
				Wpress		= false;
				Apress		= false;
				Spress		= true;
				Dpress		= false;
				
				// S reuses the W clip backwards when the last direction was W or A.
				animation["Move(W)"].speed = -1;
        		animation["Move(W)"].time = animation["Move(W)"].length;
        		animation.Play("Move(W)");
			}
			// Apress check
			else if (Apress == yes)
			{
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z - 10); // Because Unitys box is two units in length compared to my 10 unit.
				transform.position		= new Vector3(transform.position.x - 10, transform.position.y, transform.position.z); // Because Unitys box is two units in length compared to my 10 unit.
				
				// Reset other Keys to false
				Wpress		= false;
				Apress		= false;
				Spress		= true;
				Dpress		= false;
			
				animation["Move(W)"].speed = -1;
        		animation["Move(W)"].time = animation["Move(W)"].length;
        		animation.Play("Move(W)");
			} else
			// Strust
			{
				// Reset other keys to false
				Wpress		= false;
				Apress		= false;
				Spress		= true;
				Dpress		= false;
				
				// Play animation after movement.
				animation["Move(S)"].time = animation["Move(S)"].length - animation["Move(S)"].length;
        		animation.Play("Move(S)");
			
				// The default S step moves the cube -10 on Z.
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z - 10); // Because Unitys box is two units in length compared to my 10 unit.
			}
			}
			
		}
		
		
		if(Input.GetKeyDown("w") && !animation.IsPlaying("Move(W)"))
		{
			if (!animation.IsPlaying("Move(W)"))
				animated				= false; 
			if (!animation.IsPlaying("Move(A)"))
				animated				= false;
			if (!animation.IsPlaying("Move(S)"))
				animated				= false;
			if (!animation.IsPlaying("Move(D)"))
				animated				= false;
		
			if (animation.IsPlaying("Move(W)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(A)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(S)") == yes)
				animated				= true;
			if (animation.IsPlaying("Move(D)") == yes)
				animated				= true;
			
			// Wblock check
			if (Wblock == yes)
			{
				// Do Nothing.
			}
			 else
			{
			// Dpress check
			if (Dpress == yes)
			{
				// Reset other keys to false
				Wpress					= true;
				Apress					= false;
				Spress					= false;
				Dpress					= false;
				
				// From D the net change is -20 then +10, so the cube ends 10 units lower on Z.
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z - 20); // Because Unitys box is two units in length compared to my 10 unit.
				
				animation["Move(W)"].speed = 1;
        		animation.Play("Move(W)");
				
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z + 10); // Because Unitys box is two units in length compared to my 10 unit.
			}
			// Apress check
			else if (Apress == yes)
			{
				// Reset other keys to false
				Wpress					= true;
				Apress					= false;
				Spress					= false;
				Dpress					= false;
				
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z - 10); // Because Unitys box is two units in length compared to my 10 unit.
				// From A this branch only shifts position and plays no clip.
				transform.position		= new Vector3(transform.position.x - 10, transform.position.y, transform.position.z); // Because Unitys box is two units in length compared to my 10 unit.
				
				
			}
			// Spress check
			else if (Spress == yes)
			{
				// Reset other keys to false
				Wpress					= true;
				Apress					= false;
				Spress					= false;
				Dpress					= false;
				
				// Play animation.
				animation["Move(W)"].speed = 1;
        		animation.Play("Move(W)");
				
			} else
			{
				// Reset other keys to false
				Wpress					= true;
				Apress					= false;
				Spress					= false;
				Dpress					= false;
				
				// Play animation after movement and forward transform.
				
				animation["Move(W)"].speed = 1;
        		animation.Play("Move(W)");
				
				// The default W step moves the cube +10 on Z after the clip starts.
				transform.position		= new Vector3(transform.position.x, transform.position.y, transform.position.z + 10); // Because Unitys box is two units in length compared to my 10 unit.
			
			}
			}
			
			
			
		}
		
		
		// R only flags death; the reload below runs every frame while dead is true.
		if(Input.GetKeyDown("r") && !animation.IsPlaying("Die"))
		{
			dead						= true;
		}
		
		if (dead == yes)
		{
			animation.Play("Die");
			// Reloading the current scene restarts the level; the Die clip started just before has
			// no time to show.
			Application.LoadLevel(Application.loadedLevel);
		}
	}
    public virtual void Main(){}
    public RevisedCubeCharacterController()
    {
	}

    static RevisedCubeCharacterController()
    {
	}

}
