/*
 * Drives a main menu built from panels that are shown and hidden with SetActive. Start reads saved
 * progress and settings from PlayerPrefs, hooks the menu buttons to a single handler and starts
 * the entrance tweens. onBtnClick switches on the clicked object's name to swap panels, flip
 * setting keys, or store the chosen level in the static levelClicked before loading the
 * "loadingPage" scene. Toggles write PlayerPrefs and then call loadSettingPnl to redraw the on/off
 * sprites, while Update applies the music and sound keys every frame. The back and no paths call
 * loadresetitween before loaditween so the tweens start again from the base layout.
 */
using UnityEngine;

public class coding : MonoBehaviour {
	/// <summary>
	/// Level buttons in order, where index i is level i+1. Each button's GameObject name must be
	/// the level number "1" to "9" for onBtnClick to match it. loadLevelPnl also looks each one up
	/// by that name, so a second object with the same name could be found instead.
	/// </summary>
	public GameObject[] levels;
	public GameObject startGameBtn;
	public GameObject settingBtn;
	public GameObject helpBtn;
	public GameObject moreGameBtn;
	public GameObject mainPnl;
	public GameObject settingPnl;
	public GameObject helpPnl;
	public GameObject chooseModePnl;
	public GameObject exitPnl;
	public GameObject yesBtn;
	public GameObject noBtn;
	public GameObject mainmenuHelpBtn;
	public GameObject exitBtn;
	public GameObject levelPnl;
	public GameObject moreGamelevelBtn;
	public GameObject soundBtn;
	public GameObject musicBtn;
	public GameObject vibrateBtn;
	public GameObject moreGamesettingBtn;
	public GameObject backBtnsettingBtn;
	public GameObject backModeBtn;
	public GameObject moreGameModeBtn;
	public GameObject modeWheelBtn;
	public GameObject modeAcciBtn;
	public GameObject backBtnHelpBtn;
	public GameObject bgSnd;
	public GameObject moreGameHelpBtn;
	public GameObject backBtnLevelBtn;
	public GameObject leftmove;
	public GameObject rightmove;
	public GameObject centermove;
	public string sceneName;
	/// <summary>
	/// Highest unlocked level, read once in Start. loadLevelPnl compares against it to hide lock
	/// icons. An absent key reads as 0, which leaves only level 1 open.
	/// </summary>
	int userlevel;
	/// <summary>
	/// Set by the first loadLevelPnl call, so the lock and star setup runs at most once per scene
	/// load even if the level panel is entered again through either mode button.
	/// </summary>
	bool loaded;
	/// <summary>
	/// Static fields keep their value across Application.LoadLevel, so the 1-based level chosen
	/// here is still set after "loadingPage" loads.
	/// </summary>
	public static int levelClicked=0;

	static System.Collections.Generic.Dictionary<string, int> bl;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key is absent, so a fresh install starts with userlevel 0.
		userlevel=PlayerPrefs.GetInt("level");
		// All of these buttons feed one handler, which tells them apart only by GameObject name.
		// Renaming a button in the scene silently drops it out of its switch case.
		UIEventListener.Get(startGameBtn).onClick+=onBtnClick;
		UIEventListener.Get(settingBtn).onClick+=onBtnClick;
		UIEventListener.Get(helpBtn).onClick+=onBtnClick;
		UIEventListener.Get(moreGameBtn).onClick+=onBtnClick;
		UIEventListener.Get(soundBtn).onClick+=onBtnClick;
		UIEventListener.Get(musicBtn).onClick+=onBtnClick;
		UIEventListener.Get(vibrateBtn).onClick+=onBtnClick;
		UIEventListener.Get(moreGamesettingBtn).onClick+=onBtnClick;
		UIEventListener.Get(backBtnsettingBtn).onClick+=onBtnClick;
		UIEventListener.Get(backBtnLevelBtn).onClick+=onBtnClick;
		UIEventListener.Get(backBtnHelpBtn).onClick+=onBtnClick;
		UIEventListener.Get(moreGameHelpBtn).onClick+=onBtnClick;
		UIEventListener.Get(moreGamelevelBtn).onClick+=onBtnClick;
		UIEventListener.Get(yesBtn).onClick+=onBtnClick;
		UIEventListener.Get(noBtn).onClick+=onBtnClick;
		UIEventListener.Get(exitBtn).onClick+=onBtnClick;
		UIEventListener.Get(mainmenuHelpBtn).onClick+=onBtnClick;
		UIEventListener.Get(moreGameModeBtn).onClick+=onBtnClick;
		UIEventListener.Get(backModeBtn).onClick+=onBtnClick;
		UIEventListener.Get(modeWheelBtn).onClick+=onBtnClick;
		UIEventListener.Get(modeAcciBtn).onClick+=onBtnClick;


		// Only unlocked levels get a click handler. Index i is 0-based while "level" counts from 1
		// in loadLevelPnl, so with level=2 the buttons levels[0..1] are clickable, and level 1
		// always is. The loop assumes levels holds at least 9 entries.
		for(int i=0;i<9;i++)
		{
			if(i==0 || i<PlayerPrefs.GetInt("level"))
			{
				Debug.Log("Code in For");
				UIEventListener.Get(levels[i].gameObject).onClick+=onBtnClick;
			}
		}

		// Applies the saved audio state before the first frame. Update repeats this each frame, so
		// a toggle takes effect without a restart.
		if(PlayerPrefs.GetInt("music")==0)
		{
			bgSnd.GetComponent<AudioSource>().enabled=false;
		}else
		{
			bgSnd.GetComponent<AudioSource>().enabled=true;
		}

		// snd drives the global listener volume, so 0 mutes everything, background music included.
		// music only enables or disables the background AudioSource.
		if(PlayerPrefs.GetInt("snd")==0)
		{
			AudioListener.volume= 0;
		}else
		{
			AudioListener.volume= 1;
		}
		loaditween();
	}
	
	/// <summary>
	/// Polls PlayerPrefs every frame instead of reacting to the toggles, so audio always follows
	/// the stored keys, whichever code last wrote them.
	/// </summary>
	void Update () {

		// Keeps the screen awake while the menu is open.
		Screen.sleepTimeout =SleepTimeout.NeverSleep;

		if(PlayerPrefs.GetInt("music")==0)
		{
			bgSnd.GetComponent<AudioSource>().enabled=false;
		}else
		{
			bgSnd.GetComponent<AudioSource>().enabled=true;
		}
		
		if(PlayerPrefs.GetInt("snd")==0)
		{
			AudioListener.volume= 0;
		}else
		{
			AudioListener.volume= 1;
		}

	}

	/// <summary>
	/// The switch key is the clicked object's name, not the field it came from, so any object named
	/// "back", for example, takes the back path. A name with no case does nothing.
	/// </summary>
	void onBtnClick(GameObject Obj)
	{
		switch(Obj.gameObject.name)
		{
		// Level cases store the 1-based number and leave the menu. Clicking the button named "3"
		// sets levelClicked to 3 before the scene load.
		case"1":
			levelClicked=1;
			Application.LoadLevel("loadingPage");
			break;
		case"2":
			levelClicked=2;
			Application.LoadLevel("loadingPage");
			break;
		case"3":
			levelClicked=3;
			Application.LoadLevel("loadingPage");
			break;
		case"4":
			levelClicked=4;
			Application.LoadLevel("loadingPage");
			break;
		case"5":
			levelClicked=5;
			Application.LoadLevel("loadingPage");
			break;
		case"6":
			levelClicked=6;
			Application.LoadLevel("loadingPage");
			break;
		case"7":
			levelClicked=7;
			Application.LoadLevel("loadingPage");
			break;
		case"8":
			levelClicked=8;
			Application.LoadLevel("loadingPage");
			break;
		case"9":
			levelClicked=9;
			Application.LoadLevel("loadingPage");
			break;
		// Opens mode selection; the level panel is reached only after a mode is picked.
		case "startGame":
			chooseModePnl.SetActive(true);
			mainPnl.SetActive(false);
			break;
		case "setting":
			settingPnl.SetActive(true);
			mainPnl.SetActive(false);
			// Runs after the panel is activated, because loadSettingPnl finds the sprites with
			// GameObject.Find, which returns only active objects.
			loadSettingPnl();
			break;
		case "moreGameBtn":
			// Hands a store search URL to the platform's URL handler.
			Application.OpenURL("market://search?q=pub:SamplePublisher");
			break;
		case "help":
			helpPnl.SetActive(true);
			mainPnl.SetActive(false);
			break;
		case "exit":
			exitPnl.SetActive(true);
			mainPnl.SetActive(false);
			break;
		// Resets scales and positions first, hides every sub panel, then replays the entrance
		// tweens. Without the reset, MoveBy in loaditween would shift the side pieces by another
		// offset on each return.
		case "back":
			loadresetitween();
			exitPnl.SetActive(false);
			helpPnl.SetActive(false);
			settingPnl.SetActive(false);
			levelPnl.SetActive(false);
			mainPnl.SetActive(true);
			chooseModePnl.SetActive(false);
			loaditween();
			break;
		case "moreGames":
			Application.OpenURL("market://search?q=pub:SamplePublisher");
			break;
		// A value of 0 becomes 1 and anything else becomes 0. The sprites are then redrawn, and
		// Update applies the new volume on the next frame.
		case "soundBtn":
			if(PlayerPrefs.GetInt("snd")==0)
			{
				PlayerPrefs.SetInt("snd",1);
			}else
			{
				PlayerPrefs.SetInt("snd",0);
			}
			loadSettingPnl();
			break;
		case "musicBtn":
			if(PlayerPrefs.GetInt("music")==0)
			{
				PlayerPrefs.SetInt("music",1);
			}else
			{
				PlayerPrefs.SetInt("music",0);
			}
			loadSettingPnl();
			break;
		// Only stores and displays the vibrate flag; no other code in this class reads "vib".
		case "vibrateBtn":
			if(PlayerPrefs.GetInt("vib")==0)
			{
				PlayerPrefs.SetInt("vib",1);
			}else
			{
				PlayerPrefs.SetInt("vib",0);
			}
			loadSettingPnl();
			break;
		case "yes":
			// Application.Quit is ignored in the editor, so the main panel is then hidden anyway.
			Application.Quit();
			mainPnl.SetActive(false);
			
			break;
		// Cancels the exit prompt and replays the main menu tweens from their reset state.
		case "no":
			mainPnl.SetActive(true);
			settingPnl.SetActive(false);
			helpPnl.SetActive(false);
			exitPnl.SetActive(false);
			loadresetitween();
			loaditween();
			break;
		// Shows the main panel again without the reset and replay that back and no perform.
		case "mainmenu":
			mainPnl.SetActive(true);
			exitPnl.SetActive(false);
			break;
		// Wheel and Acci differ only in the stored gameMode, 0 or 1. loadLevelPnl runs after
		// levelPnl is activated, so GameObject.Find can reach the level buttons.
		case "wheel":
			chooseModePnl.SetActive(false);
			levelPnl.SetActive(true);
			loadLevelPnl();
			PlayerPrefs.SetInt("gameMode", 0);
			break;
		case "Acci":
			chooseModePnl.SetActive(false);
			levelPnl.SetActive(true);
			loadLevelPnl();
			PlayerPrefs.SetInt("gameMode", 1);
			break;
		}
	}

	/// <summary>
	/// Shows progress on the level panel. It hides the lock icon of each level up to userlevel and
	/// lights 0 to 3 star sprites from the keys "l1star" to "l9star". levelPnl must be active,
	/// because every lookup uses GameObject.Find and SetActive on a null result throws
	/// NullReferenceException.
	/// </summary>
	void loadLevelPnl()
	{
		if(!loaded)
		{
			loaded=true;
			Debug.Log("111");
			string starDataStr=string.Empty;
			starDataStr=PlayerPrefs.GetString("starData");
			string[] starDataArr=new string[10];
			if(starDataStr!=string.Empty)
			{
				starDataArr=starDataStr.Split("|"[0]);
			}
			
			// Paths such as "name/lock" resolve a child called lock under the level button. Level
			// 1 has no lock lookup, since it is always open.
			GameObject l1 = GameObject.Find(levels[0].gameObject.name);
			GameObject l2 = GameObject.Find(levels[1].gameObject.name);
			GameObject l2Lock = GameObject.Find(levels[1].gameObject.name + "/lock");
			
			GameObject l3 = GameObject.Find(levels[2].gameObject.name);
			GameObject l3Lock = GameObject.Find(levels[2].gameObject.name + "/lock");
			
			GameObject l4 = GameObject.Find(levels[3].gameObject.name);
			GameObject l4Lock = GameObject.Find(levels[3].gameObject.name + "/lock");
			
			GameObject l5 = GameObject.Find(levels[4].gameObject.name);
			GameObject l5Lock = GameObject.Find(levels[4].gameObject.name + "/lock");
			
			GameObject l6 = GameObject.Find(levels[5].gameObject.name);
			GameObject l6Lock = GameObject.Find(levels[5].gameObject.name + "/lock");
			
			GameObject l7 = GameObject.Find(levels[6].gameObject.name);
			GameObject l7Lock = GameObject.Find(levels[6].gameObject.name + "/lock");
			
			GameObject l8 = GameObject.Find(levels[7].gameObject.name);
			GameObject l8Lock = GameObject.Find(levels[7].gameObject.name + "/lock");
			
			GameObject l9 = GameObject.Find(levels[8].gameObject.name);
			GameObject l9Lock = GameObject.Find(levels[8].gameObject.name + "/lock");
			
			if(1<=userlevel)
			{

			}
			// Example: with userlevel 3, the locks of levels 2 and 3 are hidden and levels 4 to 9
			// stay locked.
			if(2<=userlevel)
			{
				l2Lock.SetActive(false);
			}
			
			if(3<=userlevel)
			{
				l3Lock.SetActive(false);
			}
			
			if(4<=userlevel)
			{
				l4Lock.SetActive(false);
			}
			
			if(5<=userlevel)
			{
				l5Lock.SetActive(false);
			}
			
			if(6<=userlevel)
			{
				l6Lock.SetActive(false);
			}
			
			if(7<=userlevel)
			{
				l7Lock.SetActive(false);
			}
			
			if(8<=userlevel)
			{
				l8Lock.SetActive(false);
			}
			
			if(9<=userlevel)
			{
				l9Lock.SetActive(false);
			}
			
			
			// All three star children are hidden first. A count outside 1 to 3, including the 0
			// returned for a missing key, therefore shows no stars.
			GameObject l1s3 = GameObject.Find(levels[0].gameObject.name + "/1/3");
			GameObject l1s2 = GameObject.Find(levels[0].gameObject.name + "/2/2");
			GameObject l1s1 = GameObject.Find(levels[0].gameObject.name + "/3/1");
			
			l1s3.SetActive(false);
			l1s2.SetActive(false);
			l1s1.SetActive(false);
			
			// Stars light up cumulatively. A count of 2 shows the "/1/3" and "/2/2" sprites and
			// keeps "/3/1" hidden.
			if(PlayerPrefs.GetInt("l1star")==1)
			{
				l1s3.SetActive(true);
				l1s2.SetActive(false);
				l1s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l1star")==2)
			{
				l1s3.SetActive(true);
				l1s2.SetActive(true);
				l1s1.SetActive(false);
				
			}
			if(PlayerPrefs.GetInt("l1star")==3)
			{
				l1s3.SetActive(true);
				l1s2.SetActive(true);
				l1s1.SetActive(true);
			}
			
			// Levels 2 to 9 repeat the same block with their own button and star key.
			GameObject l2s3 = GameObject.Find(levels[1].gameObject.name + "/1/3");
			GameObject l2s2 = GameObject.Find(levels[1].gameObject.name + "/2/2");
			GameObject l2s1 = GameObject.Find(levels[1].gameObject.name + "/3/1");
			
			l2s3.SetActive(false);
			l2s2.SetActive(false);
			l2s1.SetActive(false);
			
			if(PlayerPrefs.GetInt("l2star")==1)
			{
				l2s3.SetActive(true);
				l2s2.SetActive(false);
				l2s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l2star")==2)
			{
				l2s3.SetActive(true);
				l2s2.SetActive(true);
				l2s1.SetActive(false);
				
			}
			if(PlayerPrefs.GetInt("l2star")==3)
			{
				l2s3.SetActive(true);
				l2s2.SetActive(true);
				l2s1.SetActive(true);
			}
			
			
			GameObject l3s3 = GameObject.Find(levels[2].gameObject.name + "/1/3");
			GameObject l3s2 = GameObject.Find(levels[2].gameObject.name + "/2/2");
			GameObject l3s1 = GameObject.Find(levels[2].gameObject.name + "/3/1");
			
			l3s3.SetActive(false);
			l3s2.SetActive(false);
			l3s1.SetActive(false);
			
			if(PlayerPrefs.GetInt("l3star")==1)
			{
				l3s3.SetActive(true);
				l3s2.SetActive(false);
				l3s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l3star")==2)
			{
				l3s3.SetActive(true);
				l3s2.SetActive(true);
				l3s1.SetActive(false);
				
			}
			if(PlayerPrefs.GetInt("l3star")==3)
			{
				l3s3.SetActive(true);
				l3s2.SetActive(true);
				l3s1.SetActive(true);
			}
			
			
			GameObject l4s3 = GameObject.Find(levels[3].gameObject.name + "/1/3");
			GameObject l4s2 = GameObject.Find(levels[3].gameObject.name + "/2/2");
			GameObject l4s1 = GameObject.Find(levels[3].gameObject.name + "/3/1");
			
			l4s3.SetActive(false);
			l4s2.SetActive(false);
			l4s1.SetActive(false);
			
			if(PlayerPrefs.GetInt("l4star")==1)
			{
				l4s3.SetActive(true);
				l4s2.SetActive(false);
				l4s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l4star")==2)
			{
				l4s3.SetActive(true);
				l4s2.SetActive(true);
				l4s1.SetActive(false);
				
			}
			if(PlayerPrefs.GetInt("l4star")==3)
			{
				l4s3.SetActive(true);
				l4s2.SetActive(true);
				l4s1.SetActive(true);
			}
			
			
			GameObject l5s3 = GameObject.Find(levels[4].gameObject.name + "/1/3");
			GameObject l5s2 = GameObject.Find(levels[4].gameObject.name + "/2/2");
			GameObject l5s1 = GameObject.Find(levels[4].gameObject.name + "/3/1");
			
			l5s3.SetActive(false);
			l5s2.SetActive(false);
			l5s1.SetActive(false);
			
			if(PlayerPrefs.GetInt("l5star")==1)
			{
				l5s3.SetActive(true);
				l5s2.SetActive(false);
				l5s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l5star")==2)
			{
				l5s3.SetActive(true);
				l5s2.SetActive(true);
				l5s1.SetActive(false);
				
			}
			if(PlayerPrefs.GetInt("l5star")==3)
			{
				l5s3.SetActive(true);
				l5s2.SetActive(true);
				l5s1.SetActive(true);
			}
			
			
			GameObject l6s3 = GameObject.Find(levels[5].gameObject.name + "/1/3");
			GameObject l6s2 = GameObject.Find(levels[5].gameObject.name + "/2/2");
			GameObject l6s1 = GameObject.Find(levels[5].gameObject.name + "/3/1");
			
			l6s3.SetActive(false);
			l6s2.SetActive(false);
			l6s1.SetActive(false);
			
			if(PlayerPrefs.GetInt("l6star")==1)
			{
				l6s3.SetActive(true);
				l6s2.SetActive(false);
				l6s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l6star")==2)
			{
				l6s3.SetActive(true);
				l6s2.SetActive(true);
				l6s1.SetActive(false);
				
			}
			if(PlayerPrefs.GetInt("l6star")==3)
			{
				l6s3.SetActive(true);
				l6s2.SetActive(true);
				l6s1.SetActive(true);
			}
			
			
			GameObject l7s3 = GameObject.Find(levels[6].gameObject.name + "/1/3");
			GameObject l7s2 = GameObject.Find(levels[6].gameObject.name + "/2/2");
			GameObject l7s1 = GameObject.Find(levels[6].gameObject.name + "/3/1");
			
			l7s3.SetActive(false);
			l7s2.SetActive(false);
			l7s1.SetActive(false);
			
			if(PlayerPrefs.GetInt("l7star")==1)
			{
				l7s3.SetActive(true);
				l7s2.SetActive(false);
				l7s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l7star")==2)
			{
				l7s3.SetActive(true);
				l7s2.SetActive(true);
				l7s1.SetActive(false);
				
			}
			if(PlayerPrefs.GetInt("l7star")==3)
			{
				l7s3.SetActive(true);
				l7s2.SetActive(true);
				l7s1.SetActive(true);
			}
			
			// Level 8 uses key "l8star" and the same three child paths.
			GameObject l8s3 = GameObject.Find(levels[7].gameObject.name + "/1/3");
			GameObject l8s2 = GameObject.Find(levels[7].gameObject.name + "/2/2");
			GameObject l8s1 = GameObject.Find(levels[7].gameObject.name + "/3/1");
			
			l8s3.SetActive(false);
			l8s2.SetActive(false);
			l8s1.SetActive(false);
			
			if(PlayerPrefs.GetInt("l8star")==1)
			{
				l8s3.SetActive(true);
				l8s2.SetActive(false);
				l8s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l8star")==2)
			{
				l8s3.SetActive(true);
				l8s2.SetActive(true);
				l8s1.SetActive(false);
				
			}
			if(PlayerPrefs.GetInt("l8star")==3)
			{
				l8s3.SetActive(true);
				l8s2.SetActive(true);
				l8s1.SetActive(true);
			}
			
			GameObject l9s3 = GameObject.Find(levels[8].gameObject.name + "/1/3");
			GameObject l9s2 = GameObject.Find(levels[8].gameObject.name + "/2/2");
			GameObject l9s1 = GameObject.Find(levels[8].gameObject.name + "/3/1");
			
			l9s3.SetActive(false);
			l9s2.SetActive(false);
			l9s1.SetActive(false);
			
			if(PlayerPrefs.GetInt("l9star")==1)
			{
				l9s3.SetActive(true);
				l9s2.SetActive(false);
				l9s1.SetActive(false);
			}
			if(PlayerPrefs.GetInt("l9star")==2)
			{
				l9s3.SetActive(true);
				l9s2.SetActive(true);
				l9s1.SetActive(false);
				
			}
			// Only a stored 3 lights the third sprite, "/3/1", for level 9.
			if(PlayerPrefs.GetInt("l9star")==3)
			{
				l9s3.SetActive(true);
				l9s2.SetActive(true);
				l9s1.SetActive(true);
			}
		}

	}


	/// <summary>
	/// Redraws the three toggles by enabling either the on or the off UISprite under each button. A
	/// stored 0 means off and any other value means on, which matches how the toggles flip it.
	/// settingPnl must be active for the Find calls to succeed.
	/// </summary>
	void loadSettingPnl()
	{
		GameObject music_On = GameObject.Find(musicBtn.gameObject.name + "/on");
		GameObject music_off = GameObject.Find(musicBtn.gameObject.name + "/off");
		GameObject snd_on = GameObject.Find(soundBtn.gameObject.name + "/on");
		GameObject snd_off = GameObject.Find(soundBtn.gameObject.name + "/off");
		GameObject vib_on = GameObject.Find(vibrateBtn.gameObject.name + "/on");
		GameObject vib_off = GameObject.Find(vibrateBtn.gameObject.name + "/off");
		if(PlayerPrefs.GetInt("snd")==0)
		{
			snd_on.GetComponent<UISprite>().enabled =false;
			snd_off.GetComponent<UISprite>().enabled =true;
		}else
		{
			snd_on.GetComponent<UISprite>().enabled =true;
			snd_off.GetComponent<UISprite>().enabled =false;
		}
		if(PlayerPrefs.GetInt("music")==0)
		{
			music_On.GetComponent<UISprite>().enabled =false;
			music_off.GetComponent<UISprite>().enabled =true;
		}else
		{
			music_On.GetComponent<UISprite>().enabled =true;
			music_off.GetComponent<UISprite>().enabled =false;
		}
		if(PlayerPrefs.GetInt("vib")==0)
		{
			vib_on.GetComponent<UISprite>().enabled =false;
			vib_off.GetComponent<UISprite>().enabled =true;
		}else
		{
			vib_on.GetComponent<UISprite>().enabled =true;
			vib_off.GetComponent<UISprite>().enabled =false;
		}
	}
	
	/// <summary>
	/// Grows the main menu and back buttons from their reset scale with staggered delays and
	/// durations. The left, right and center pieces then slide by a relative offset. Because MoveBy
	/// is relative, a second call without loadresetitween in between pushes them further.
	/// </summary>
	void loaditween()//mainmenu 
	{
		iTween.ScaleTo(startGameBtn,iTween.Hash("scale",new Vector3(210,210,210),"easeType","easeInOutExpo","delay",0.2,"time",1));
		iTween.ScaleTo(helpBtn,iTween.Hash("scale",new Vector3(100,100,100),"easeType","easeInOutExpo","delay",0.3,"time",3));
		iTween.ScaleTo(settingBtn,iTween.Hash("scale",new Vector3(130,130,130),"easeType","easeInOutExpo","delay",0.3,"time",2));
		iTween.ScaleTo(exitBtn,iTween.Hash("scale",new Vector3(130,130,130),"easeType","easeInOutExpo","delay",0.3,"time",2));
		iTween.ScaleTo(moreGameBtn,iTween.Hash("scale",new Vector3(100,100,100),"easeType","easeInOutExpo","delay",0.3,"time",3));
		iTween.ScaleTo(backBtnsettingBtn,iTween.Hash("scale",new Vector3(150,150,150),"easeType","easeInOutExpo","delay",0.1,"time",1));
		iTween.ScaleTo(backBtnHelpBtn,iTween.Hash("scale",new Vector3(150,150,150),"easeType","easeInOutExpo","delay",0.1,"time",1));
		iTween.ScaleTo(backBtnLevelBtn,iTween.Hash("scale",new Vector3(150,150,150),"easeType","easeInOutExpo","delay",0.1,"time",1));
		// The 1.8 s delay starts these moves after the start button's tween (0.2 s delay plus 1 s)
		// has finished.
		iTween.MoveBy(leftmove,iTween.Hash("x",-1,"easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		iTween.MoveBy(rightmove,iTween.Hash("x",1,"easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
		iTween.MoveBy(centermove,iTween.Hash("y",-0.4,"easeType", "easeInOutExpo", "loopType", "none", "delay", 1.8));
	}

	/// <summary>
	/// Takes the level number from the object's name. int.Parse throws FormatException for a name
	/// that is not an integer, so this suits only the numbered level buttons.
	/// </summary>
	void OnLevelOBJclk(GameObject obj)//level select
	{
		levelClicked=int.Parse(obj.name);
		Application.LoadLevel("loadingPage");
	}
	/// <summary>
	/// Returns every object that loaditween animates to its base state, so the next loaditween
	/// starts from the same layout. Each grown button goes back to scale 1 and the three moving
	/// pieces to fixed local positions.
	/// </summary>
	void loadresetitween()
	{
		startGameBtn.transform.localScale=new Vector3(1,1,1);
		exitBtn.transform.localScale=new Vector3(1,1,1);
		helpBtn.transform.localScale=new Vector3(1,1,1);
		moreGameBtn.transform.localScale=new Vector3(1,1,1);
		settingBtn.transform.localScale=new Vector3(1,1,1);
		backBtnsettingBtn.transform.localScale=new Vector3(1,1,1);
		backBtnHelpBtn.transform.localScale=new Vector3(1,1,1);
		backBtnLevelBtn.transform.localScale=new Vector3(1,1,1);
		// These local positions set the layout that the MoveBy offsets in loaditween are added to.
		leftmove.transform.localPosition = new Vector3(-228.7f, 645.2163f, 0);
		rightmove.transform.localPosition = new Vector3(197.4169f, 645.2163f, 0);
		centermove.transform.localPosition = new Vector3(1.85f, 968.347f, 0);
	}
}
