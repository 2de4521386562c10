/*
 * Runs one race scene. It picks the car model, the control layout and the sound state from saved
 * preferences, and it routes every HUD and menu button through one name-based click handler. A
 * one-second coroutine counts baseTime down to a time-out screen. Each frame, Update refreshes the
 * speed and wrong-way displays, and it shows the finish panel once when gamefinishScripts.comp
 * becomes true. At that point it stops the countdown and saves the level unlock and star rating.
 * The static Reset clears the shared race state and preference flags that survive scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NewBehaviourScript1 : MonoBehaviour {
	public GameObject _ferrari,_houdu;
	public UILabel lapstxt;
	public GameObject car;

	public GameObject popup,checkPoint;
	
	public UILabel timer;

	public GameObject PlayBtn, pauseBtn;
	public static int score= 0;
	public static int baseTime;

	
	

	public GameObject MoreGames;
	public GameObject mainScreenPanel;
	public GameObject GameOverPanel;
	public GameObject finishPanel;
	public GameObject crashPanel;
	public UILabel _speed;
	private int X;
	/// <summary>
	/// Awake runs before Start, so the chosen car is active before anything uses it. A "car" value
	/// other than 1 or 2 leaves both models as the scene has them. The front camera is found under
	/// car.name, so the name of the car object must match the hierarchy.
	/// </summary>
	private void Awake (){
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("car") == 1) {

			_ferrari.SetActive (true);
			_houdu.SetActive (false);
			Debug.Log ("Called from the first");

		} else if (PlayerPrefs.GetInt ("car") == 2) {
			_houdu.SetActive (true);
			_ferrari.SetActive (false);
		}
		firstCam = GameObject.Find ("backCam");
		secondCam = GameObject.Find (car.name + "/frontCam");

	}
	private int h = 400;

	
	public GameObject ReloadBtn, MainMenuBtn, moreGamesBtn2, nextBtn;
	
		
	
	
	
	
	
	

	private bool Crash ;
	private bool TimeOver;
	
	public GameObject musicBg;
	public GameObject gameOver;
	public UILabel Coins, BestTime, Player1Time, Player2Time, Player3Time, Player1Coins, Player2Coins, Player3Coins;
	void Start () {
		// Mode 0 shows the steering wheel, and mode 1 hides it and moves the brake button. Mode 3
		// hides the wheel but leaves the brake where it was, and any other value changes neither.
		if (PlayerPrefs.GetInt ("gameMode") == 0) {
			stearing.SetActive (true);
			brk.transform.localPosition = new Vector3 (0.09f, -0.3f, 0f);
		} else if (PlayerPrefs.GetInt ("gameMode") == 1) {
			stearing.SetActive (false);
			brk.transform.localPosition = new Vector3 (-2.6f, -0.3f, 0f);
			Debug.Log ("called from acceleration....");
		} else if (PlayerPrefs.GetInt ("gameMode") == 3) {
			stearing.SetActive (false);
		}

		// Static fields and preference flags keep their values from the last race, so they are
		// cleared before this race's values are set.
		Reset ();
		baseTime = 180;
		_topSpeed = 80;
		_timeLeft = 0;
		PlayerPrefs.SetFloat ("distance", 8.47f);
		PlayerPrefs.SetFloat ("height", 3.91f);
		PlayerPrefs.SetInt ("score", 0);
		finishShown = 0;

		if (PlayerPrefs.GetInt ("snd") == 0) {
			AudioListener.volume = 0;
			soundonBtn.SetActive (false);
			soundoffBtn.SetActive (true);
		} else {
			AudioListener.volume = 1;
			soundonBtn.SetActive (true);
			soundoffBtn.SetActive (false);
		}
		PlayerPrefs.SetInt ("comp", 2);
        
		// Every button shares OnButtonClk, which tells them apart by GameObject name, so renaming
		// a button object silently disconnects it.
		UIEventListener.Get(pauseBtn).onClick += OnButtonClk;
		UIEventListener.Get(PlayBtn).onClick += OnButtonClk;
		UIEventListener.Get(MoreGames).onClick += OnButtonClk;
		
		
		UIEventListener.Get(ReloadBtn).onClick += OnButtonClk;
		UIEventListener.Get(nextBtn).onClick += OnButtonClk;
		UIEventListener.Get(MainMenuBtn).onClick += OnButtonClk;
		UIEventListener.Get(moreGamesBtn2).onClick += OnButtonClk;

		UIEventListener.Get(soundoffBtn).onClick += OnButtonClk;
		UIEventListener.Get(soundonBtn).onClick += OnButtonClk;
		UIEventListener.Get (mainmenu2).onClick += OnButtonClk;
		UIEventListener.Get (moreGamePause).onClick += OnButtonClk;
		UIEventListener.Get (Restart).onClick += OnButtonClk;
		UIEventListener.Get (cameraBtn).onClick += OnButtonClk;
		

        
        
     // times keeps the starting countdown value, and postStarData later reads it for the rating.
     times=  baseTime;
     // The coroutine is started by name, so StopAllCoroutines in Update can end the countdown.
     StartCoroutine("timerCount");

	}
	public UILabel _damageLabel;
	/// <summary>
	/// Dispatches on the clicked object's name, and names with no case do nothing. Scene loads set
	/// Time.timeScale back to 1 first, so the next scene does not start paused.
	/// </summary>
	void OnButtonClk (GameObject obj) {
		Debug.Log (" " + obj.gameObject.name);
		switch (obj.gameObject.name) {
			
		case "reset":
			Debug.Log("ResetBtnCalled...");
			Time.timeScale = 1;
			Application.LoadLevel ("GamePlay");
			break;
		
		case "PauseBtn":
			// The if has no braces, so only the volume line depends on "snd". The buttons swap and
			// the game pauses either way. A timeScale of 0 also freezes the WaitForSeconds in
			// timerCount, which halts the countdown.
			if( PlayerPrefs.GetInt("snd")==1)
			AudioListener.volume = 0f;
				PlayBtn.SetActive(true);
				pauseBtn.SetActive (false);
				
				Time.timeScale = 0f;
				Debug.Log("enter the switch pause");
				
				break;
		case "PlayBtn":
			if( PlayerPrefs.GetInt("snd")==1)
			AudioListener.volume = 1f;
				PlayBtn.SetActive(false);
				pauseBtn.SetActive (true);
				Time.timeScale =1f;
				
				Debug.Log("enter the switch play");
				break;
		case "mainmenuBtn":
			Reset();
			Time.timeScale = 1;
			Application.LoadLevel("menu");
			
			break;
			
		// This is the button shown while muted, so clicking it turns sound on and saves "snd" as
		// 1.
		case "SoundOff":
			soundoffBtn.SetActive(false);
			soundonBtn.SetActive(true);
			AudioListener.volume = 1f;
			PlayerPrefs.SetInt("snd",1);
			
			break;
		case "SoundOn":
			AudioListener.volume = 0f;
			soundoffBtn.SetActive(true);
			soundonBtn.SetActive(false);
			PlayerPrefs.SetInt("snd",0);
			break;


		
		
		case "nextBtn":
			Reset();

			PlayerPrefs.SetInt ("only", 1);
			PlayerPrefs.SetInt ("reload", 1);
			Time.timeScale = 1;
			// The level index rises before the loading scene runs, so that scene sees the next
			// level.
			coding.levelClicked++;
			Debug.Log("level clicked :"+coding.levelClicked);
			
			Application.LoadLevel ("loading");
			break;
			
			
		case "reloadBtn":
			Debug.Log("reload");
			Time.timeScale = 1;
			PlayerPrefs.SetInt ("only", 1);
			PlayerPrefs.SetInt ("reload", 1);
			Application.LoadLevel ("loading");
			break;

		case "cameraBtn":
			if (firstCam.activeSelf) {
				firstCam.SetActive (false);
				secondCam.SetActive (true);
			} else {
				firstCam.SetActive (true);
				secondCam.SetActive (false);
			}
			break;
			
			
		case "MoreGBtn":
			
			Application.OpenURL ("market://search?q=pub:Sample+Studio");  
			break;
			
			
		
		
			
		}
		
		
	}
	/// <summary>
	/// Saves a rating digit into "starData", a '|'-separated string with slot levelClicked-1 for
	/// this level. With baseTime 180: seconds 100 gives "2", seconds 70 gives "3", seconds 50 keeps a
	/// random 1 or 2. Random.Range(1,3) on ints never returns 3.
	/// </summary>
	void postStarData(){
		string starDataStr = string.Empty;
		string[] starDataArr = new string[9];
		starDataStr = PlayerPrefs.GetString("starData");
		if(starDataStr!=string.Empty){
			char[] delimiter = "|".ToCharArray();
			starDataArr = starDataStr.Split(delimiter);
			Debug.Log(starDataArr.Length);
		}
		// If no saved data exists, starDataArr holds 9 nulls, and nulls concatenate as empty text.
		// For example, with levelClicked 2 and rating "3", the result is "|3|||||||".
		int seconds = Mathf.RoundToInt(times);
		string rating =string.Empty;
		
		rating = rating+ Random.Range(1,3);
				// Each "lNstar" key gets its own Random.Range draw, separate from the rating
				// written into "starData".
				if(coding.levelClicked==1){
					
					PlayerPrefs.SetInt ("l1star",Random.Range(1,3));
				}
				if(coding.levelClicked==2){
					
					PlayerPrefs.SetInt ("l2star",Random.Range(1,3));
				}
				if(coding.levelClicked==3){
					
					PlayerPrefs.SetInt ("l3star",Random.Range(1,3));
				}
				if(coding.levelClicked==4){
					
					PlayerPrefs.SetInt ("l4star",Random.Range(1,3));
				}
				if(coding.levelClicked==5){
					
					PlayerPrefs.SetInt ("l5star",Random.Range(1,3));
				}
				if(coding.levelClicked==6){
					
					PlayerPrefs.SetInt ("l6star",Random.Range(1,3));
				}
				if(coding.levelClicked==7){
					
					PlayerPrefs.SetInt ("l7star",Random.Range(1,3));
				}
				if(coding.levelClicked==8){
					
					PlayerPrefs.SetInt ("l8star",Random.Range(1,3));
				}
				if(coding.levelClicked==9){
					
					PlayerPrefs.SetInt ("l9star",Random.Range(1,3));
				}
		
			
		// Ratings step by fractions of baseTime. For example, with baseTime 90 and seconds 40, 80
		// is below 90 but 120 reaches it, so the rating is "3".
		if(seconds >= baseTime){ 
			rating = "1";
		}else if(seconds*2>=baseTime && seconds<baseTime){
			rating = "2";
		}else if(seconds*3>=baseTime && seconds*2<baseTime){
			rating = "3";
		}
		string newStarData = string.Empty;
		for(int j=0; j<starDataArr.Length;j++){
			
			
			// If levelClicked is 0 or beyond the array length, no slot matches and the rating is
			// not stored.
			if(j==coding.levelClicked-1)
			{
				newStarData = newStarData+rating;	
			}
			else
			{
				newStarData = newStarData+starDataArr[j];
			}
			
			
			if(j<starDataArr.Length-1){
				newStarData=newStarData+"|";
			}
			else if(j==starDataArr.Length-1){
				newStarData=newStarData+"";
			}
			
			
		}
		Debug.Log("result"+newStarData);
		PlayerPrefs.SetString("starData",newStarData);
		
	}
	
	void Update () {

		// The int cast truncates before display, so 57.8 is shown as "57 Km/h".
		float speed =(int) car.GetComponent<CarControllerV2>().Speed;
		if (_topSpeed <=speed) {
		}
		if (speed > 0 && speed < 1)
			_speed.text = "0 Km/h";
		else
			_speed.text = speed.ToString () + " Km/h";

		if (cube3.wrongWay) {
			popup.SetActive (true);
		} else {
			popup.SetActive (false);
		}

	
		if (PlayerPrefs.GetInt ("music") == 0) {
			musicBg.GetComponent<AudioSource> ().enabled = false;
		
		} else {
			musicBg.GetComponent<AudioSource> ().enabled = true;
		}
		//////CODE TO DETACT IF PLAYER COMPLETES THE RACE IS FINISH SCRIPT///////
		if (gamefinishScripts.comp == true && finishShown == 0) {
			Coins.text = PlayerTimer._yourPos.ToString ();
			BestTime.text = PlayerTimer._yourTime.ToString (); 

			ShowLeftTime ();
			// Damage is capped at 100 so the label never goes above "100%".
			if (PlayerTimer._damage >= 100) {
				PlayerTimer._damage = 100;
			}
			_damageLabel.text = PlayerTimer._damage.ToString() + "%";
			Debug.Log ("The value of the base time is:: " + baseTime);

			// This stops the countdown so a time-out cannot replace the finish screen.
			StopAllCoroutines ();
			finishShown = 1;

			// This unlocks the next level; replaying an earlier one keeps what is unlocked.
			PlayerPrefs.SetInt ("level", Mathf.Max (PlayerPrefs.GetInt ("level"), coding.levelClicked +1));
			postStarData ();
			Debug.Log("Code worked ");

			
			if( PlayerPrefs.GetInt("snd")==0)
			{
				gameOver.GetComponent<AudioSource>().enabled = false;
				musicBg.GetComponent<AudioSource>().enabled = false;
				
			}
			else{
				gameOver.GetComponent<AudioSource>().enabled = true;
				musicBg.GetComponent<AudioSource>().enabled = false;
				
				
			}
			
			// After level 9, the reload button is hidden. Every other level shows it.
			if (coding.levelClicked == 9) {
			
				mainScreenPanel.SetActive (false);
				GameOverPanel.SetActive (true);
				finishPanel.SetActive (true);
				ReloadBtn.SetActive (false);
				car.SetActive (false);
			} else {
				mainScreenPanel.SetActive (false);
				GameOverPanel.SetActive (true);
				finishPanel.SetActive (true);
				ReloadBtn.SetActive (true);
				car.SetActive (false);
			}
			PlayerPrefs.SetInt("doits",0);
			Time.timeScale = 1;
		}

		if (PlayerPrefs.GetInt ("crash") == 1) {
			Debug.Log ("in code");
			PlayerPrefs.SetInt("crash",0);
		}

	//////////END OF CODE OF PLAYER IF PLAYER COMPLETES THE RACE////////////
	}


	private static int _timeLeft;
	public UILabel _timerLeft;
	public UILabel _timeLeftLabel;
	private static float _topSpeed;
	public UILabel _topSpeedLabel;
	/// <summary>
	/// By the finish, timerCount has lowered baseTime, so the label shows the seconds left rather
	/// than the starting 180.
	/// </summary>
	private void ShowLeftTime(){

		_timeLeft = baseTime;
		Debug.Log ("LeftTime is::: " + _timeLeft);
		_timeLeftLabel.text = _timeLeft.ToString ();

	}
	
	

	public GameObject stearing;
	/// <summary>
	/// Each run lowers baseTime once, then either ends the race at 0 or waits one scaled second and
	/// starts a fresh copy. Starting from 180, the first run sets it to 179, and it reaches 0 after
	/// 179 waits. At 0 the car controller is turned off and time is frozen.
	/// </summary>
	IEnumerator timerCount(){



		baseTime--;
		if (baseTime >= 0 && baseTime < 1) {
			
			mainScreenPanel.SetActive (false);
			GameOverPanel.SetActive (true);
			crashPanel.SetActive (true);
			ReloadBtn.SetActive (true);
			timeOut = true;
			car.gameObject.GetComponent<CarControllerV2>().enabled = false;
			Time.timeScale =0;
		} else {
			yield return new WaitForSeconds(1);
			StartCoroutine("timerCount");


		}
	}


	/// <summary>
	/// timeScale is restored so the loaded scene does not inherit a pause.
	/// </summary>
	IEnumerator loadScene(string loadscene){
		System.GC.Collect();
		AsyncOperation async = Application.LoadLevelAsync (loadscene);
		Time.timeScale = 1;
		yield return async;
	}
	
	/// <summary>
	/// Static, so it can be called without an instance. Clearing gamefinishScripts.comp keeps the
	/// finish block in Update from firing as soon as the next race loads.
	/// </summary>
	public static void Reset(){
		
		PlayerPrefs.SetInt("nowstop",0);
		PlayerPrefs.SetInt("skid",0);
		PlayerPrefs.SetFloat("speed",0);
		PlayerPrefs.SetInt ("speedPressed", 0);
		PlayerPrefs.SetFloat ("back", 0);
		PlayerPrefs.SetInt ("backPressed", 0);
		PlayerPrefs.SetFloat ("up", 0);
		PlayerPrefs.SetInt ("upPressed", 0);
		PlayerPrefs.SetFloat ("down", 0);
		PlayerPrefs.SetInt ("downPressed", 0);
		PlayerPrefs.SetInt ("comp", 0);
		PlayerPrefs.SetInt ("backss", 0);
		PlayerPrefs.SetInt ("launch", 0);
		cube3.nowreset=false;
		gamefinishScripts.comp = false;
		PlayerPrefs.SetInt ("Player1Time", 0);
		PlayerPrefs.SetInt ("Player2Time", 0);
		PlayerPrefs.SetInt ("Player3Time", 0);
		PlayerTimer._pos = 1;
		PlayerTimer._yourPos = 0;
		PlayerTimer._player1Pos = 0;
		PlayerTimer._player2Pos = 0;
		PlayerTimer._player3Pos = 0;
		PlayerTimer._yourTime = null;
		PlayerTimer._player1Time = null;
		PlayerTimer._player2Time = null;
		PlayerTimer._player3Time = null;
		baseTime = 180;
		_topSpeed = 80;
		_timeLeft = 0;
		PlayerTimer._damage = 0;
		timeOut = false;
		GameConstant._destroyObjectCount = 0;

	}
	public GameObject cameraBtn;
	/// <summary>
	/// Set when the countdown hits 0, and cleared by Reset.
	/// </summary>
	public static bool timeOut;
	public GameObject soundoffBtn;
	public GameObject soundonBtn;
	int lelo;
	int kjs;
	int x1;
	public GameObject mainmenu2;
	public GameObject moreGamePause;
	public GameObject Restart;
	public GameObject brk;
	/// <summary>
	/// Set to 0 or 1 and guards the one-time finish block.
	/// </summary>
	int finishShown;
	private GameObject firstCam;
	private GameObject secondCam;
	

	
	/// <summary>
	/// Holds baseTime as it was at the start of the race, and it does not change afterwards in this
	/// class.
	/// </summary>
	private float times;

	static Dictionary<string, int> bj;


	
	
}
