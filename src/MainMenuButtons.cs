/*
 * Mouse callbacks on this object's collider show the Active object while the pointer is over it.
 * On release, they run each action whose flag is set: quitting, opening the settings menu, playing
 * the main camera's animation, or loading a level.
 */
using UnityEngine;

//**************************************************
[System.Serializable]
public class MainMenuButtons : MonoBehaviour {
	
	public GameObject	Active;
	
	public GameObject 	SettingsMenu;
		
	public bool	QuitButton;
	public bool	SettingsButton;
	public bool LevelSelectButton;
	public bool	PlayButton;
		
	public GameObject	MainCamera;
			
	public string levelToLoad;
		
	//------------------------------------
	public void OnMouseOver () {
		Active.active = true;

	}
	
	//------------------------------------	
	public void OnMouseExit () {
		Active.active = false;
	}
		
	//------------------------------------
	public void OnMouseUp () {
		
		if ( QuitButton ) {
			Application.Quit();
		} //endif
		
		if ( SettingsButton ) {
			SettingsMenu.active = true;
		} //endif
		
		// Plays the camera's default animation instead of loading a scene.
		if ( LevelSelectButton ) {
			MainCamera.animation.Play();
		} //endif
		
		if ( PlayButton ) {
			Application.LoadLevel ( levelToLoad );
		} //endif
		
	} //end function
	
} 
