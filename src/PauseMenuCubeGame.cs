using UnityEngine;

// Summary: Allows the player to pause the game and access some basic options        

[System.Serializable]
public class PauseMenuCubeGame : MonoBehaviour
{
public GUISkin skin1,skin2;
    //pause menu vars
    private float gldepth = -0.5f;
    /// <summary>
    /// Time.time does not advance while timeScale is 0, so pausing within the first 0.1 s keeps
    /// IsBeginning true until the game is unpaused.
    /// </summary>
    private float startTime = 0.1f;
    //cursor vars
    public bool showtheCursor = true;
    //camera vars
    private float savedTimeScale;
    private Behaviour pauseFilter;
	
	public GameObject start;

    //FPS Vars Nothing to do with the pause menu but was put in anyway
    public Color statColor = Color.white;

    // The pages that exist in this menu
    private Page currentPage;
    // Used for Console Log
    private int[] fpsarray;
    private float fps;

    public void Start()
    {
        Screen.showCursor = showtheCursor;
        fpsarray = new int[Screen.width];
        // timeScale is global and survives scene loads, so a scene loaded from the paused menu
        // would otherwise start frozen.
        Time.timeScale = 1; // Set the game with the correct time scale
    }

    //    Toolbar functions and variables     //
    private int toolbarInt = 0;
    private string[] toolbarStrings = new string[] { "Audio" };
    //    graph functions and variables     //

    //Change to work with intro
    public static bool IsDashboard () {
        return Application.platform == RuntimePlatform.OSXDashboardPlayer;
    }
    
    //Change to work with intro
    public static bool IsBrowser () {
        return (Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer);
    }

    //If the escape key is pressed, then you will go to the pause menu while the game is playing or when you go to an option
    public void LateUpdate()
    {
        if (Input.GetKeyDown("escape"))
        {
            // Escape opens the menu from play, closes it from Main unless at the beginning, and
            // goes back to Main from any other page.
            switch (currentPage)
            {
                case Page.None:
                    PauseGame();
                    break;
                case Page.Main:
                    if (!IsBeginning())
                        UnPauseGame();
                    break;
                default:
                    currentPage = Page.Main;
                    break;
            }
        }
    }

    public void OnGUI()
    {
        // Apply a general skin
        if (skin1)
            GUI.skin = skin1;

        // Show the menu pages while the game is paused
        if (IsGamePaused())
        {
            // The cursor is always shown while paused; Continue restores the showtheCursor
            // setting.
            Screen.showCursor = true;
            GUI.color = statColor;

            // Pick the correct page and display it
            switch (currentPage)
            {
                // Page.None and Level1 to Level7 draw nothing here; Escape returns to Main.
                default:
                    break;

                case Page.Main:
                    PauseMenu();
                    break;
					
                case Page.Options: // Options has been selected so call this function within the pause menu script
                    ShowToolbar();
                    break;

                case Page.LevelSelect: // Level select has been selected so call this function within the pause menu script
                    LevelSelect();
                    break;

            }

        }
    }

    // Toolbar, if any options are in the options menu they will appear as a toolbar
    public void ShowToolbar()
    {
        BeginPage(400, 200);
        toolbarInt = GUILayout.Toolbar(toolbarInt, toolbarStrings); //Calls the toolbar Strings defined at top of script
        switch (toolbarInt)
        {
            case 0:
                VolumeControl();
                break;
        }
        EndPage();
    }

    // Create a back button to exit the options at any time
    public void ShowBackButton()
    {   
        // The button is 400 wide, so subtracting 200 centres it; at 1024x768 the rect is (312,
        // 618, 400, 100).
        if (GUI.Button(new Rect(Screen.width/2 - 200, Screen.height - 150, 400, 100), "Back"))
        {
            currentPage = Page.Main;
        }
    }

    // Creates the level select buttons
    public void LevelSelect()
    {
		GUI.BeginGroup(new Rect(0,0,600,600));
		
        if (GUILayout.Button("Level1"))
        {
            currentPage = Page.Level1;
        }

        if (GUILayout.Button("Level2"))
        {
            currentPage = Page.Level2;
        }

        if (GUILayout.Button("Level3"))
        {
            currentPage = Page.Level3;
        }

        if (GUILayout.Button("Level4"))
        {
            currentPage = Page.Level4;
        }

        if (GUILayout.Button("Level5"))
        {
            currentPage = Page.Level5;
        }

        if (GUILayout.Button("Level6"))
        {
            currentPage = Page.Level6;
        }

        if (GUILayout.Button("Level7"))
        {
            currentPage = Page.Level7;
        }
		
		GUI.EndGroup();
    }

    public void VolumeControl()
    {

		GUILayout.Label("Volume");
        // The slider writes the global listener volume directly on every GUI pass, in the range 0
        // to 1.
        AudioListener.volume = GUILayout.HorizontalSlider(AudioListener.volume, 0, 1);

    }

    public void BeginPage(int width, int height)
    {
        // This centres the area; a 400x400 page on 1024x768 starts at (312, 184).
        GUILayout.BeginArea(new Rect((Screen.width - width)/2, (Screen.height - height)/2, width, height));
         
    }

    public void EndPage()
    {
        GUILayout.EndArea();
        // The back button is drawn after the area is closed, so it uses screen coordinates and
        // never appears on Main.
        if (currentPage != Page.Main)
            ShowBackButton();

    }


    // Is the begining of the game
    public bool IsBeginning()
    {
        return (Time.time < startTime);
    }

    //    Pause Menu     //

    // Create a pause menu
    public void PauseMenu()
    {
        BeginPage(400, 400);
        if (GUILayout.Button(IsBeginning() ? "Play" : "Continue"))
        {
            Screen.showCursor = showtheCursor; //Show the cursor if it is enabled to be shown
            UnPauseGame();
        }


        if (GUILayout.Button("Options"))
        {
            currentPage = Page.Options;
        }

        if (GUILayout.Button("Main Menu"))
        {
            // The next scene loads with time still stopped; Start resets it only in scenes that
            // contain this menu.
            Application.LoadLevel("MainMenu");
        }
		
		if (GUILayout.Button("Level Select"))
        {
            Application.LoadLevel("LevelSelectMenu");
        }



        if (GUILayout.Button("Quit"))
        {
            Application.Quit();
        }
        EndPage();
    }

    public void PauseGame()
    {
        // Save current timescale and set the game time to a standstill
        savedTimeScale = Time.timeScale;
        // Only call this while unpaused, because a second call would save 0 and unpausing would
        // leave time stopped.
        Time.timeScale = 0;

        AudioListener.pause = true;

        //Enable the pause filter if there is one
        if (pauseFilter)
            pauseFilter.enabled = true;

        //Change the current page to the main page and load up the pause menu 
        currentPage = Page.Main;

    }

    // Makes sure the game can run after clickin Resume
    public void UnPauseGame()
    {
        // Resume the game time from the standstill
        Time.timeScale = savedTimeScale;

        AudioListener.pause = false;

        if (pauseFilter)
            pauseFilter.enabled = false;

        // Not on a page as the game is resumed
        currentPage = Page.None;
		
		//Removes the main menu GUI (play button, options etc)
		if (IsBeginning() && start != null)
			{
				//activates the game while the pause menu is being shown,
				start.active = true;
			}

    }

    public bool IsGamePaused()
    {
        // Paused state comes only from timeScale, so any script that sets it to 0 also brings up
        // the menu.
        return (Time.timeScale == 0);
    }

    public void OnApplicationPause(bool pause)
    {
        // This keeps audio silent when focus changes while the menu is open.
        if (IsGamePaused())
            AudioListener.pause = true;
    }

    //    PauseMenu Vars and Enum     //
    public enum Page
    {
        None,
        Main,
        Options,
		LevelSelect,
        Level1,
        Level2,
        Level3,
        Level4,
        Level5,
        Level6,
        Level7
    }
}
