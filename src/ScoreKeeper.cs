using System;
using UnityEngine;

/// <summary>
/// Shows the shared blocks-left count on this object's GUIText.
/// </summary>
[Serializable]
public class ScoreKeeper : MonoBehaviour {
	

	
	// Use this for initialization
	public virtual void  Start () 
	{
		
	}
	
	// Update is called once per frame
	public virtual void  Update () 
	{
	
		// Needs a GUIText on the same object; the text is refreshed every frame.
		guiText.text = NumberCounter.BlocksLeft.ToString();
			
	}
    public virtual void Main(){}
    public ScoreKeeper()
    {
	}

}
