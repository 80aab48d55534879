/*
 * Runs the game's screens as one persistent Unity object that hands GameStates a method for each
 * GAME_STATE, then draws whichever screen is current through gui calls. Button presses and the
 * back-key flag move between states. Level changes go through loadLevel, which shows LOADING,
 * loads the scene and lets a one-second coroutine choose between the first-help screen, play and
 * the menu. Time.timeScale and isGamePause form shared pause state: the pause, first-help and lose
 * screens set both, and their exits restore them. Unlock progress comes from PlayerPrefs in Awake
 * and decides which of twenty level buttons are live.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {
	/// <summary>
	/// Cached in Awake and used there to find or add the GUIManager component on this same object.
	/// </summary>
	public Transform myTransform;
	public float yPosCredits = 400.0F;
	public float xPos, yPos;
	private float musicVol = 1.0f;
	private float soundVol = 1.0f;
	public float xpos1 = 0.0F;
	public float ypos1 = 0.0F;
	private float musicSliderValue = 0.0F;
	private float musicThumbValue = 0.0F;
	
	private float soundSliderValue = 0.0F;
	private float soundThumbValue = 0.0F;
	public bool isYouWin = false;
	private	bool isGameExitFlag = false;
	/// <summary>
	/// Read by the first-help, in-game, about, help, level-selection, pause and settings screens as
	/// an alternative to their back, start or resume button; nothing in this class sets it.
	/// </summary>
	public bool isBackKeyPressed = false;
	
	/// <summary>
	/// Highest level the player may open: level n's button is live only when this is at least n, so
	/// 0 and 1 both leave just level 1 playable.
	/// </summary>
	public int totalunlockedLevels = 0;
	public int selectedLevelNo = 1;
	public bool isGamePause = false;
	
	Color levelNumberColor = new Color(1.0f,1.0f,1.0f);
	/// <summary>
	/// Horizontal offsets of the two ten-level pages in LevelSelection; they only take 0 and 960,
	/// always swapped as a pair, so one page fills the 960-wide screen and the other sits just past
	/// its right edge.
	/// </summary>
	private int groupfirstposition = 0;
	private int groupsecondposition = 960;
	public int helpcount = 0;
	public int TimeLeft;
	public int DistanceLeft;
	public bool oldButtonState = false;
	/// <summary>
	/// Set in Start; SetGameStateAfter measures elapsed time from it.
	/// </summary>
	public float StartTime;
	
    /// <summary>
    /// Instance kept by Awake; any later GameManager destroys its own object, so this one is the
    /// one that survives scene loads.
    /// </summary>
    public static GameManager current = null;
	
	public void Awake()
    {   
       	// A duplicate returns here before it can add a GUIManager or touch PlayerPrefs.
       	if (current != null && current != this)
       	{
         	Destroy(gameObject);
         	return;
       	}
       	else
      	{
       		// Keeps this object alive across Application.LoadLevel, which loadLevel's coroutine
       		// needs in order to finish after the scene changes.
       		DontDestroyOnLoad(gameObject);
       		current = this;
       		myTransform = transform; 		
		}
		
		if (myTransform.gameObject.GetComponent(typeof(GUIManager)) == null)
        {
           	myTransform.gameObject.AddComponent(typeof(GUIManager));
        }
		
		// On first run the key is written as 1 but the field keeps its initial 0 for this session;
		// LevelSelection treats 0 and 1 the same, with only level 1 open.
		if (PlayerPrefs.HasKey("totalunlockedLevels"))
		{			
			totalunlockedLevels = PlayerPrefs.GetInt("totalunlockedLevels");
		}
		else
		{
			PlayerPrefs.SetInt ("totalunlockedLevels",1);
		}
    }
	
	private static GameManager _instance; 
	
	/// <summary>
	/// Separate from current: looks a GameManager up with FindObjectOfType on first use and caches
	/// it. Unity's null check also reports a destroyed object as null, so a stale cache leads to a
	/// fresh search.
	/// </summary>
	public static GameManager SharedInstance
    {
        get 
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType(typeof(GameManager)) as GameManager;
			}
			
			return _instance; 
		}
    }
        
	
	void Start () 
    { 
		SetGameData();
		StartTime = Time.time;
		// Registration comes before the switch to MAIN_MENU, so that state already has its method
		// when it is selected.
		RegisterGameStates();  
		yPosCredits = 470.0f;
		
		GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
	}
	
	/// <summary>
	/// Waits two seconds of scaled time, so it stalls while Time.timeScale is 0, then selects
	/// MAIN_MENU.
	/// </summary>
	private IEnumerator waitTimeOfSplash()
    {
		yield return new WaitForSeconds (2.0f);
        GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
    }
	
	/// <summary>
	/// Polling check with no timer of its own: it switches only on a call made at least sec seconds
	/// after StartTime. With StartTime 1.5 and sec 2, calls before Time.time 3.5 do nothing.
	/// </summary>
	private void SetGameStateAfter(GAME_STATE state, float sec)
	{
		if(Time.time - StartTime >= sec)
			GameStates.SetCurrent_State_TO(state);
	
	}

	 
	
    public void SetGameData()
    {
		
	}	
	
	
    /// <summary>
    /// Binds twelve GAME_STATE values, each to one method of this class wrapped in a CurrentState
    /// delegate.
    /// </summary>
    public void RegisterGameStates()
    {						
        GameStates.RegisterStates(GAME_STATE.MAIN_MENU,	new CurrentState(MainMenu));
		GameStates.RegisterStates(GAME_STATE.AFTERSPLASH,	new CurrentState(AfterSplash));
		GameStates.RegisterStates(GAME_STATE.FIRSTHELP, new CurrentState(FirstHelp));
		GameStates.RegisterStates(GAME_STATE.HELP,	new CurrentState(Help));
		GameStates.RegisterStates(GAME_STATE.INGAME,	new CurrentState(InGame));
		GameStates.RegisterStates(GAME_STATE.LOADING,	new CurrentState(Loading));
		GameStates.RegisterStates(GAME_STATE.LEVELSELECTION,	new CurrentState(LevelSelection));
		GameStates.RegisterStates(GAME_STATE.ABOUT_US,	new CurrentState(AboutUs));
		GameStates.RegisterStates(GAME_STATE.SETTINGS,	new CurrentState(Settings));
		GameStates.RegisterStates(GAME_STATE.PAUSEMENU,	new CurrentState(PauseMenu));
		GameStates.RegisterStates(GAME_STATE.GAMEDECISION,	new CurrentState(GameDecision));
		GameStates.RegisterStates(GAME_STATE.ABOUTGAME,	new CurrentState(AboutGame));
    }
	
	/// <summary>
	/// Reached from loadingDelay on the first level load; it freezes game time and raises
	/// isGamePause every time it runs.
	/// </summary>
	public void FirstHelp()
	{
		Time.timeScale = 0;
		isGamePause = true;
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TRANSPERANT_BG);
		gui.DrawTexture(177,150, 599,343,IMAGE_TYPE.TEXT_HELP);//Popup
		
		gui.DrawTexture(419,257,336,185,IMAGE_TYPE.TEXT_HELPTEXTT);//Strip
		gui.DrawTexture(532,187,220,46,IMAGE_TYPE.TEXT_HELPTEXT);//Instruction
		
		if(gui.Button(400.0F, 516.0f, 161.0f, 59.0f, IMAGE_TYPE.BTN_START_NORMAL, IMAGE_TYPE.BTN_START_ACTIVE,false,null,"",true) || isBackKeyPressed)
		{
			// Time resumes at once but isGamePause stays true for another 0.4 s through
			// waitToUnpause; timeScale must be 1 first, since that wait counts scaled time.
			Time.timeScale = 1;
		 	StartCoroutine(waitToUnpause());
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
		}
	}
	
	/// <summary>
	/// Ends the pause 0.4 s after the first help closes.
	/// </summary>
	private IEnumerator waitToUnpause()
	{
		yield return new WaitForSeconds (0.4f);
		isGamePause = false;
	}
	
	/// <summary>
	/// One button flips sound effects and music together, keyed on soundON; its icon shows
	/// BTN_SOUND_ON while sound is on, the opposite of the MainMenu toggle.
	/// </summary>
	public void setSoundval(){
		if(MySound.SharedInstance.soundON == true)
		{
			if(gui.Button(841.0F,17.0f,85,85f,IMAGE_TYPE.BTN_SOUND_ON,IMAGE_TYPE.BTN_SOUND_ON,false,null,"",true))
		    {
		    	MySound.SharedInstance.setSoundMode(false);
		    	MySound.SharedInstance.setMusicMode(false);
		    }
		}
		else
		{
			if(gui.Button(841.0F,17.0f,85,85f,IMAGE_TYPE.BTN_SOUND_OFF,IMAGE_TYPE.BTN_SOUND_OFF,false,null,"",true))
		    {
		    	MySound.SharedInstance.setSoundMode(true);
		    	MySound.SharedInstance.setMusicMode(true);
		    }
		}
	}
	
	/// <summary>
	/// Draws only the background, face image and title, with no button, so leaving this state is up
	/// to code outside this method.
	/// </summary>
	private void AfterSplash()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEXT_MAINMENU);//BG
		
		
		gui.DrawTexture(467,0,496,640,IMAGE_TYPE.TEXT_FACE);//Image
		gui.DrawTexture(0,183,694,262,IMAGE_TYPE.TEXT_TITLE);//Title
	}

	/// <summary>
	/// After five seconds of scaled time the coroutine clears nextlevel and showText, which InGame
	/// reads to show the "Level Up" and distance-goal labels, so those stay up that long.
	/// </summary>
	public void WinPlayer()
	{
		StartCoroutine(WinPlayerDisplay());
	
	}
	
	private IEnumerator WinPlayerDisplay()
	{
		yield return new WaitForSeconds(5.0F);
		PlayerScript.Instance.nextlevel = false;
		PlayerScript.Instance.showText = false;
	}
	
	/// <summary>
	/// Delays the switch to the lose screen by one second of scaled time, so it does not arrive
	/// while time is frozen.
	/// </summary>
	public void gamedes()
	{
		StartCoroutine(waitimegamedecision());
	}
	
	private IEnumerator waitimegamedecision()
	{
		yield return new WaitForSeconds(1.0f);
		GameStates.SetCurrent_State_TO(GAME_STATE.GAMEDECISION);
	}
	
	/// <summary>
	/// Shared by InGame, AboutGame and MainMenu and not cleared in this class, so only whichever of
	/// them runs first sends the MAINMENU tween request.
	/// </summary>
	private bool callonce;
	
	private void InGame()
    {
		if(!callonce)
		{
			callonce = true;
			LeanTweenManager.SharedInstance.LeanTweens("MAINMENU");
		}
		
		// Unity's bool conversion skips the update when no live InGameController exists.
		if(InGameController.SharedInstance)
		{
			InGameController.SharedInstance.InGameUpdate();
		}
		
		// Labels are drawn twice, black then white; for coins, time and distance the white copy
		// sits 2 px up and left of the black one, leaving a shadow.
		if(PlayerScript.Instance.nextlevel){
		gui.Label(364.0F, 40.0f, 500.0f, 100.0f, "Level Up ", 44, Color.black);
		gui.Label(364.0F, 40.0f, 500.0f, 100.0f, "Level Up", 44, Color.white);
		}
		
		if(PlayerScript.Instance.showText){
		gui.Label(267.0F, 98.0f, 500.0f, 100.0f, "Cover 250M For Next Level ", 28, Color.black);
		gui.Label(267.0F, 98.0f, 500.0f, 100.0f, "Cover 250M For Next Level", 28, Color.white);
		}
		
		gui.Label(700.0F, 15.0f, 500.0f, 100.0f, "Coins : "+PlayerScript.Instance.coin_count, 32, Color.black);
		gui.Label(698.0F, 13.0f, 500.0f, 100.0f, "Coins : "+PlayerScript.Instance.coin_count, 32, Color.white);

		// TimeLeft is public and not written in this class, so the number shown comes from
		// elsewhere.
		gui.Label(700.0F, 45.0f, 500.0f, 100.0f, "Time Left : "+TimeLeft, 32, Color.black);
		gui.Label(698.0F, 43.0f, 500.0f, 100.0f, "Time Left : "+TimeLeft, 32, Color.white);
		
		gui.Label(700.0F, 75.0f, 500.0f, 100.0f, "Distance : "+PlayerScript.Instance.distanceCovered, 32, Color.black);
		gui.Label(698.0F, 73.0f, 500.0f, 100.0f, "Distance : "+PlayerScript.Instance.distanceCovered, 32, Color.white);
		
		// Reads the back-key flag through SharedInstance rather than this object's field, unlike
		// the other screens.
		if(gui.Button(12.0F, 24.0f, 80, 80f, IMAGE_TYPE.BTN_PAUSE_NORMAL, IMAGE_TYPE.BTN_PAUSE_ACTIVE,false,null,"",true) || SharedInstance.isBackKeyPressed)
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.PAUSEMENU);
        }
		
		if(InGameController.SharedInstance)
		{
			gui.Label(772.0f, 24.0f, 300.0f, 55.0f, " : "+InGameController.SharedInstance.collectablecount, 60, Color.black);
			gui.Label(770.0f, 20.0f, 300.0f, 55.0f, " : "+InGameController.SharedInstance.collectablecount, 60, Color.white);
		}
	}

	private void AboutGame()
	{
		if(!callonce)
		{
			callonce = true;
			LeanTweenManager.SharedInstance.LeanTweens("MAINMENU");
		}
		
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TRANSPERANT_BG);//BG
		gui.DrawTexture(33,99, 800,416,IMAGE_TYPE.TEXT_PAUSEPOPUP);//Popup
		
		// Three white labels at sizes 55, 54 and 53 overlap on one spot to thicken the heading.
		gui.Label(177.0F, 106.0f, 500.0f, 100.0f, "About", 55, Color.white);
		gui.Label(177.0F, 106.0f, 500.0f, 100.0f, "About", 54, Color.white);
		gui.Label(177.0F, 106.0f, 500.0f, 100.0f, "About", 53, Color.white);
		 
		gui.Label(357.0F, 203.0f, 500.0f, 100.0f, "Collect 50 coins to Gain Extra 5 seconds.....", 26, Color.white);
		gui.Label(394.0F, 287.0f, 500.0f, 100.0f, "Avoid Crashes,it reduces Time ", 26, Color.white);
		gui.Label(406.0F, 318.0f, 500.0f, 100.0f, "by 1 second.....", 26, Color.white);
		
		gui.Label(407.0F, 369.0f, 500.0f, 100.0f, "Cover 250 m distance to clear ", 26, Color.white);
		gui.Label(415.0F, 399.0f, 500.0f, 100.0f, "level.....", 26, Color.white);
		
		// Returns to GameStates.previousState, so it goes back to whichever screen opened it.
		if(gui.Button(12.0F, 560.0f, 157f, 54f, IMAGE_TYPE.BTN_HOME_NORMAL, IMAGE_TYPE.BTN_HOME_ACTIVE,false,null,"",true) || isBackKeyPressed)
        {
            GameStates.SetCurrent_State_TO(GameStates.previousState);
        }
	}
	
    private void MainMenu()
    {
		if(!callonce)
		{
			callonce = true;
			LeanTweenManager.SharedInstance.LeanTweens("MAINMENU");
		}
		// Positions are read on every call from btnRect entries 0 to 4 and 6, so the menu follows
		// wherever LeanTweenManager has moved those rects.
		gui.DrawTexture(LeanTweenManager.SharedInstance.btnRect[0].rect.x,LeanTweenManager.SharedInstance.btnRect[0].rect.y,623,522,IMAGE_TYPE.TEXT_TITLE);//Title
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[1].rect.x, LeanTweenManager.SharedInstance.btnRect[1].rect.y, 201.0F, 71.0f, IMAGE_TYPE.BTN_START_NORMAL, IMAGE_TYPE.BTN_START_ACTIVE))//Play
        {
			// Play goes through loadLevel, so the very first load shows FIRSTHELP before play
			// starts.
			loadLevel("InGame");
        }
		
        if(gui.Button(LeanTweenManager.SharedInstance.btnRect[2].rect.x, LeanTweenManager.SharedInstance.btnRect[2].rect.y, 317.0F, 64.0f, IMAGE_TYPE.BTN_INSTRUCTIONS_NORMAL, IMAGE_TYPE.BTN_INSTRUCTIONS_ACTIVE))//Instruction
        {
			GameStates.SetCurrent_State_TO(GAME_STATE.HELP);
        }
		
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[3].rect.x, LeanTweenManager.SharedInstance.btnRect[3].rect.y, 317.0F, 64.0f, IMAGE_TYPE.BTN_ABOUTUS_NORMAL, IMAGE_TYPE.BTN_ABOUTUS_ACTIVE))//About
        {
			GameStates.SetCurrent_State_TO(GAME_STATE.ABOUTGAME);
        }
		
		
		
		if(gui.Button(LeanTweenManager.SharedInstance.btnRect[6].rect.x, LeanTweenManager.SharedInstance.btnRect[6].rect.y, 48.0F, 48.0f, IMAGE_TYPE.BTN_FB_NORMAL, IMAGE_TYPE.BTN_FB_ACTIVE))//Leaderboard
        {
			GooglePlayIntegration.SharedInstance.showLeaderboard();
        }
		
		//SOUND ON/OFF
		if(MySound.SharedInstance.soundON == true)
		{
			// The icon shows BTN_SOUND_OFF while sound is on; a press sets sound and music to the
			// same new value.
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[4].rect.x, LeanTweenManager.SharedInstance.btnRect[4].rect.y, 317.0F, 64.0f, IMAGE_TYPE.BTN_SOUND_OFF, IMAGE_TYPE.BTN_SOUND_OFF))
		    {
		    	MySound.SharedInstance.setSoundMode(false);
		    	MySound.SharedInstance.setMusicMode(false);
		    }
		}
		else
		{
			if(gui.Button(LeanTweenManager.SharedInstance.btnRect[4].rect.x, LeanTweenManager.SharedInstance.btnRect[4].rect.y, 317.0F, 64.0f, IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_ON))
		    {
		    	MySound.SharedInstance.setSoundMode(true);
		    	MySound.SharedInstance.setMusicMode(true);
		    }
		}
    }
	
	private void Help()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TRANSPERANT_BG);
		gui.DrawTexture(177,150, 599,343,IMAGE_TYPE.TEXT_HELP);//Popup
		gui.DrawTexture(532,187,220,46,IMAGE_TYPE.TEXT_HELPTEXT);//Instruction
		
		gui.Label(434.0F, 267.0f, 500.0f, 100.0f, "Swipe Left nd Right to", 26, Color.white);
		gui.Label(447.0F, 300.0f, 500.0f, 100.0f, "steer.", 26, Color.white);
		
		gui.Label(466.0F, 338.0f, 500.0f, 100.0f, "Swipe Up to Jump.", 26, Color.white);
		
		gui.Label(457.0F, 382.0f, 500.0f, 100.0f, "Drive Carefully and ", 26, Color.white);
		gui.Label(460.0F, 412.0f, 500.0f, 100.0f, "avoid Crashes... ", 26, Color.white);
		
		
		if(gui.Button(12.0F, 560.0f, 157f, 54f, IMAGE_TYPE.BTN_HOME_NORMAL, IMAGE_TYPE.BTN_HOME_ACTIVE,false,null,"",true) || isBackKeyPressed)
        {
            // Like AboutGame, returns to previousState rather than a fixed screen.
            GameStates.SetCurrent_State_TO(GameStates.previousState);
        }
	}
	
	private void Loading()
	{
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEXT_MAINMENU);
		// Drawn twice, 4 px apart horizontally, to thicken the text; with no button here,
		// loadingDelay is what leaves this state.
		gui.Label(348.0F, 447.0f, 500.0f, 100.0f, "Loading...", 50, Color.yellow);		
		gui.Label(352.0F, 447.0f, 500.0f, 100.0f, "Loading...", 50, Color.yellow);
	}
	
	/// <summary>
	/// Shows LOADING and raises isGamePause, starts the scene load, then lets loadingDelay pick the
	/// next state one second later. Callers leaving a frozen screen set Time.timeScale to 1 first,
	/// since the delay counts scaled time and would not finish at 0.
	/// </summary>
	public void loadLevel(string levelName)
	{
		GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
		SharedInstance.isGamePause = true;
		Application.LoadLevel(levelName);
		StartCoroutine(loadingDelay(1f, levelName));
	}
	
	/// <summary>
	/// The firsttimehelp key is written when FIRSTHELP is first chosen. Without it, any level name,
	/// MainMenu included, goes to FIRSTHELP. With it, MainMenu returns to the menu with isGamePause
	/// left true, and any other name unpauses and enters INGAME. Example: the first Play press
	/// shows FIRSTHELP; a later load of "InGame" goes straight to INGAME.
	/// </summary>
	private IEnumerator loadingDelay(float waitSec,string levelName)
	{
		yield return new WaitForSeconds(waitSec);
		if(PlayerPrefs.HasKey("firsttimehelp"))
		{
			if(levelName != "MainMenu")
			{
				SharedInstance.isGamePause = false;
				GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			}
			else
			{
				GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);//UI		
			}
			
		}
		else
		{
			PlayerPrefs.SetInt("firsttimehelp",2);
			GameStates.SetCurrent_State_TO(GAME_STATE.FIRSTHELP);	
		}
	}
	
	/// <summary>
	/// Twenty level buttons in two pages of ten, each a 5 by 2 grid at x 122, 275, 432, 584, 738
	/// and y 211, 387. The scene loaded is the level number as a string, e.g. "7".
	/// </summary>
	private void LevelSelection()
	{	
		gui.DrawTexture(81, 138, 800, 416, IMAGE_TYPE.TEXT_PAUSEPOPUP);
		gui.DrawTexture(217, 45, 484, 62, IMAGE_TYPE.TEXT_PAUSETEXT);
		gui.Label(371.0f, 52.0f, 300.0f, 101.0f, "LEVELS", 40, Color.white);
		gui.DrawTexture(300, 40, 357, 102, IMAGE_TYPE.TEXT_LEVELTEXT);

		// The first page is offset by groupfirstposition; at 960 it is drawn just past the
		// 960-wide screen.
		gui.BeginGroup(groupfirstposition,0,960, 640, "");
				
		if(gui.Button(122, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
		{
			selectedLevelNo = 1;
			loadLevel(selectedLevelNo+"");
		}		
		gui.Label(157.0F, 227.0f, 100.0f, 107.0f, "1", 62, levelNumberColor);
		
		// Level n is a button only when totalunlockedLevels is at least n; otherwise a lock
		// texture takes its place. With 3 unlocked, levels 1 to 3 are buttons and 4 to 20 show
		// locks.
		if(totalunlockedLevels >= 2)
		{
			if(gui.Button(275, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				
				selectedLevelNo=2;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(310.0F, 227.0f, 100.0f, 101.0f, "2", 55, levelNumberColor);
		}
		else
		{
			gui.DrawTexture(275, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 3)
		{
			if(gui.Button(432, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 3;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(467.0F, 227.0f, 100.0f, 101.0f, "3", 55, levelNumberColor);
		}
		else
		{	
			gui.DrawTexture(432, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 4)
		{
			if(gui.Button(584, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 4;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(619.0F, 227.0f, 100.0f, 101.0f, "4", 55, levelNumberColor);
		}
		else
		{
			gui.DrawTexture(584, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 5)
		{
			if(gui.Button(738, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 5;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(773.0F, 227.0f, 100.0f, 101.0f, "5", 55, levelNumberColor);
		}
		else
		{			
			
			gui.DrawTexture(738, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 6)
		{
			if(gui.Button(122, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 6;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(157.0F, 403.0f, 100.0f, 101.0f, "6", 55, levelNumberColor);
		}
		else
		{		
			gui.DrawTexture(122, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 7)
		{
			if(gui.Button(275, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 7;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(310.0F, 403.0f, 100.0f, 101.0f, "7", 55, levelNumberColor);
		}
		else
		{			
			gui.DrawTexture(275, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 8)
		{
			if(gui.Button(432, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 8;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(467.0F, 403.0f, 100.0f, 101.0f, "8", 55, levelNumberColor);
		}
		else
		{
			gui.DrawTexture(432, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 9)
		{
			if(gui.Button(584, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 9;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(619.0F, 403.0f, 100.0f, 101.0f, "9", 55, levelNumberColor);
		}
		else
		{			
			gui.DrawTexture(584, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 10)
		{	
			if(gui.Button(738, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 10;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(760.0F, 403.0f, 100.0f, 101.0f, "10", 55, levelNumberColor);
		}
		else
		{
			gui.DrawTexture(738, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		gui.EndGroup();	
		
		
		
		// Same grid and unlock rule for levels 11 to 20, offset by groupsecondposition.
		gui.BeginGroup(groupsecondposition,0,960, 640, "");
		if(totalunlockedLevels >= 11)
		{
			if(gui.Button(122, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				
				selectedLevelNo = 11;
				loadLevel(selectedLevelNo+"");

			}		
			gui.Label(159.0F, 227.0f, 100.0f, 101.0f, "11", 60, levelNumberColor);
		}
		else
		{			
			gui.DrawTexture(122, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 12)
		{
			if(gui.Button(275, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo=12;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(307.0F, 227.0f, 100.0f, 101.0f, "12", 55, levelNumberColor);
		}
		else
		{			
			gui.DrawTexture(275, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 13)
		{
			if(gui.Button(432, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 13;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(464.0F, 227.0f, 100.0f, 101.0f, "13", 55, levelNumberColor);
		}
		else
		{
			gui.DrawTexture(432, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}

		if(totalunlockedLevels >= 14)
		{
			if(gui.Button(584, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 14;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(616.0F, 227.0f, 100.0f, 101.0f, "14", 55, levelNumberColor);
		}
		else
		{
			gui.DrawTexture(584, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 15)
		{
			if(gui.Button(738, 211, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 15;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(770.0F, 227.0f, 100.0f, 101.0f, "15", 55, levelNumberColor);			
		}
		else
		{
			gui.DrawTexture(738, 211, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}

		if(totalunlockedLevels >= 16)
		{
			if(gui.Button(122, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 16;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(154.0F, 403.0f, 100.0f, 101.0f, "16", 55, levelNumberColor);
		}
		else
		{			
			gui.DrawTexture(122, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 17)
		{
			if(gui.Button(275, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 17;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(307.0F, 403.0f, 100.0f, 101.0f, "17", 55, levelNumberColor);
		}
		else
		{			
			gui.DrawTexture(275, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 18)
		{
			if(gui.Button(432, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 18;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(464.0F, 403.0f, 100.0f, 101.0f, "18", 55, levelNumberColor);
		}
		else
		{			
			gui.DrawTexture(432, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 19)
		{
			if(gui.Button(584, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo = 19;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(616.0F, 403.0f, 100.0f, 101.0f, "19", 55, levelNumberColor); 
		}
		else
		{			
			gui.DrawTexture(584, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		
		if(totalunlockedLevels >= 20)
		{
			if(gui.Button(738, 387, 108,103, IMAGE_TYPE.BTN_LEVEL_NORMAL,IMAGE_TYPE.BTN_LEVEL_ACTIVE,false, null, "",true))
			{
				selectedLevelNo=20;
				loadLevel(selectedLevelNo+"");
			}
			gui.Label(750.0F, 403.0f, 100.0f, 101.0f, "20", 55, levelNumberColor);
		}
		else
		{			
			gui.DrawTexture(738, 387, 108,103, IMAGE_TYPE.BTN_LOCKED_LEVELS);
		}
		gui.EndGroup();
		
		
		// With the first page on screen (offset 0) the right-edge arrow swaps the offsets; with it
		// off screen (960) the left-edge arrow swaps them back.
		if(groupfirstposition == 0)
		{
			if(gui.Button(875.0F,295.0f,90,90f, IMAGE_TYPE.BTN_NEXTGROUP_NORMAL,IMAGE_TYPE.BTN_NEXTGROUP_ACTIVE,false,null,"",true))
			{
				groupfirstposition = 960;
				groupsecondposition=0;
			}
		}
		if(groupfirstposition == 960)
		{
			if(gui.Button(-6.0F,295.0f,90,90f, IMAGE_TYPE.BTN_PREVIOUSGROUP_NORMAL,IMAGE_TYPE.BTN_PREVIOUSGROUP_ACTIVE,false,null,"",true))
			{
				groupfirstposition = 0;
				groupsecondposition=960;
			}
		}
		
		// Back always goes to MAIN_MENU, not to previousState.
		if(gui.Button(12.0F, 18.0f, 108f,108f, IMAGE_TYPE.BTN_BACK_NORMAL,IMAGE_TYPE.BTN_BACK_ACTIVE,false,null, "",true)  || isBackKeyPressed)
        {
            GameStates.SetCurrent_State_TO(GAME_STATE.MAIN_MENU);
        }
	}
	
	/// <summary>
	/// Freezes time and raises isGamePause on every call; each exit below sets timeScale back to 1
	/// first.
	/// </summary>
	private void PauseMenu()
	{
		Time.timeScale = 0;
		isGamePause = true;
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TRANSPERANT_BG);
		gui.DrawTexture(177,152, 599,343,IMAGE_TYPE.TEXT_PAUSEPOPUP);//Popup
		gui.DrawTexture(453,187,222,46,IMAGE_TYPE.TEXT_PAUSETEXT);//Pause
		
		
		if(gui.Button(516, 399, 157, 54 , IMAGE_TYPE.BTN_RESUME_NORMAL,IMAGE_TYPE.BTN_RESUME_ACTIVE,false,null,"",true) || isBackKeyPressed)
		{
			Time.timeScale = 1;
			GameStates.SetCurrent_State_TO(GAME_STATE.INGAME);
			isGamePause = false;
		}
		if(gui.Button(516, 328, 157, 54 , IMAGE_TYPE.BTN_RESTART_NORMAL,IMAGE_TYPE.BTN_RESTART_ACTIVE,false,null,"",true))
		{
			// Time must be running again before loadLevel, because its delay counts scaled time;
			// loadLevel also selects LOADING itself.
			Time.timeScale =  1;
			loadLevel("InGame");
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
			isGamePause = false;
		}
		
		if(gui.Button(516, 258, 157, 54 , IMAGE_TYPE.BTN_HOME_NORMAL,IMAGE_TYPE.BTN_HOME_ACTIVE,false,null,"",true))		
		{
			Time.timeScale = 1;
			loadLevel("MainMenu");
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
			isGamePause = false;
		}
	}
	
	private void AboutUs()
	{
	}
	
	private void Settings()
    {
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TEXT_MAINMENU);//BG
		gui.DrawTexture(76,50, 809,552,IMAGE_TYPE.TEXT_PAUSEPOPUP);//BAR
		gui.DrawTexture(285,100,392,53,IMAGE_TYPE.TEXT_SETTINGS_TEXT);
		
		gui.DrawTexture(273,293,144,35,IMAGE_TYPE.TEXT_SOUND_TEXT);
		gui.DrawTexture(273,423,144,35,IMAGE_TYPE.TEXT_MUSICTEXT);
		
		if(gui.Button(486,270,191,70,IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_OFF))
		{
			
		}
		
		if(gui.Button(486,410,191,70, IMAGE_TYPE.BTN_SOUND_ON, IMAGE_TYPE.BTN_SOUND_OFF))
		{
			
		}
		
		// Returns to previousState like Help and AboutGame.
		if(gui.Button(15.0F, 5.0f, 108f,108f, IMAGE_TYPE.BTN_BACK_NORMAL, IMAGE_TYPE.BTN_BACK_ACTIVE,false,null, "",true)  || isBackKeyPressed)
        {
            GameStates.SetCurrent_State_TO(GameStates.previousState);
        }
	}
	
	
	private bool loseSoundPlayed;
	
	private void GameDecision()
	{
		// The lose sound plays once per visit. Both exits reset loseSoundPlayed so the next loss plays
		// it again.
		if(!loseSoundPlayed)
		{
			loseSoundPlayed = true;
			MySound.playSound(SOUND_CLIP.LOSE,transform,false);
		}
		gui.DrawTexture(0,0,960,640,IMAGE_TYPE.TRANSPERANT_BG);
		gui.DrawTexture(176,152, 599,343,IMAGE_TYPE.TEXT_PAUSEPOPUP);//Popup
		gui.DrawTexture(559,186,150,46,IMAGE_TYPE.TEXT_STRIP);//YOU LOSE
		
		// Time stops after the lose sound is requested; both buttons restore timeScale before
		// loading so loadingDelay's wait can finish.
		Time.timeScale = 0;
		if(gui.Button(558.0F, 370.0f, 157f,54f, IMAGE_TYPE.BTN_HOME_NORMAL,IMAGE_TYPE.BTN_HOME_ACTIVE,false,null, "",true))
        {
			Time.timeScale = 1;
			isYouWin = false;
			loseSoundPlayed = false;
			GameStates.SetCurrent_State_TO(GAME_STATE.LOADING);
			loadLevel("MainMenu");
        }
		if(gui.Button(483.0F, 296.0f, 232f,55f, IMAGE_TYPE.BTN_PLAYAGAIN_NORMAL,IMAGE_TYPE.BTN_PLAYAGAIN_ACTIVE,false,null, "",true))
        {			
			Time.timeScale = 1;
			isYouWin = false;
			loseSoundPlayed = false;
			// Play again reloads whichever scene is currently loaded, by name.
			loadLevel(Application.loadedLevelName);
        }
	}
	
}
