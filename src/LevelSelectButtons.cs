using UnityEngine;

// Put this script on your level select buttons

//**************************************************
[System.Serializable]
public class LevelSelectButtons : MonoBehaviour {
	
	public GameObject	Active;
	public GameObject	idle;
	
	public GameObject 	SettingsMenu;
		
	public bool	QuitButton;
	public bool	SettingsButton;
	public bool LevelSelectButton;
	public bool	PlayButton;
	
		
	public bool		locked;
	public AudioClip	lockedAudio;
	
	public string levelToLoad;
		
	//------------------------------------
	public void OnMouseOver () {
			// Hover shows the highlighted visual and hides the idle one, including children;
			// OnMouseExit reverses both.
			Active.SetActiveRecursively (true);
		idle.SetActiveRecursively (false);		
	}
	
	//------------------------------------	
	public void OnMouseExit () {
			Active.SetActiveRecursively (false);
		idle.SetActiveRecursively (true);		
	}
		
	//------------------------------------
	public void OnMouseUp () {
	
		// Each flag is checked on its own, so a button with several flags set runs every matching
		// action in this order; a locked button loads no level.
		if ( locked ) {
			audio.PlayOneShot ( lockedAudio );
			
		} //endif;
		
		if ( QuitButton ) {
			Application.Quit();
		} //endif
		
		if ( SettingsButton ) {
			SettingsMenu.active = true;
		} //endif
		
		if ( LevelSelectButton && !locked ) {
			Application.LoadLevel ( levelToLoad );
		} //endif
		
		if ( PlayButton && !locked ) {
			Application.LoadLevel ( levelToLoad );
		
		} //endif
		
	} //end function
	
} //end class
