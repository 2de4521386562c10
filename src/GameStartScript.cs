/*
 * Runs the level's start and win screens. Shortly after load it shows a panel with the number of
 * objects to shoot and pauses the game. The yes button unpauses and returns to the main screen.
 * CalledCongratulationPanel compares GameConstant._destroyObjectCount with the level's target and,
 * on a match, sets GameConstant.gameFinish and shows the congratulation text on the same panel.
 * Pausing is done through Time.timeScale, so the one button handler resumes play after either
 * panel.
 */
using UnityEngine;


public class GameStartScript : MonoBehaviour {
	public GameObject _mainScreenPanel;
	public GameObject _gameStartPanel;
	public GameObject _yesBtn;
	public UILabel _gameStartTxt;
	public UILabel _congratulationTxt;
	// Use this for initialization
	void Start () {
		UIEventListener.Get(_yesBtn).onClick += OnBtnClk;
	   GameConstant.gameFinish = false;
		// Invoke runs on scaled time, so this delay has to be scheduled while timeScale is still
		// nonzero; GameStartPanel itself then sets it to 0.
		Invoke("GameStartPanel",1.5f);

	}

    private void GameStartPanel(){
		_gameStartPanel.SetActive(true);
		 _mainScreenPanel.SetActive(false);
		 _congratulationTxt.gameObject.SetActive(false);	    /////destroyobject in level1 is 5
			 // Levels up to 5 share a target of 5, and levels 6 to 9 need as many objects as the
			 // level number. Any higher level leaves the label text as it was.
			 if(GameConstant.levelNo<=5){
		 _gameStartTxt.text =  "You Havae to  Shot 5 Objects";
			 }
	    else if(GameConstant.levelNo==6){
		 _gameStartTxt.text =  "You Havae to  Shot 6 Objects";
		}
		else if(GameConstant.levelNo==7){
		 _gameStartTxt.text =  "You Havae to  Shot 7 Objects";
		}
		else if(GameConstant.levelNo==8){
		 _gameStartTxt.text =  "You Havae to  Shot 8 Objects";
		}
		else if(GameConstant.levelNo==9){
		 _gameStartTxt.text =  "You Havae to  Shot 9 Objects";
		}
		// Freezing scaled time pauses gameplay until OnBtnClk sets it back to 1.
		Time.timeScale = 0.0f;
	}


  internal	void CalledCongratulationPanel(){
    Debug.Log("CalledCongratulationPanel is called now .......");
      // The count must equal the target exactly: level 3 needs _destroyObjectCount == 5, while
      // level 8 needs 8. A call made with any other count does nothing.
      if(GameConstant.levelNo<=5){
		if(GameConstant._destroyObjectCount==5){
			Debug.Log("Congratulation soldier ");
			GameConstant.gameFinish = true;
			// This 2.5 second delay is also in scaled time, so it can only fire while the game is
			// unpaused.
			Invoke("CongratulationPopUp",2.5f);
		}
	   
      }
	  else if(GameConstant.levelNo==6){
		 if(GameConstant._destroyObjectCount==6){
			GameConstant.gameFinish = true;
			Debug.Log("Congratulation soldier ");
			Invoke("CongratulationPopUp",2.5f);
		}
	   
      }
	  else if(GameConstant.levelNo==7){
		 if(GameConstant._destroyObjectCount==7){
			Debug.Log("Congratulation soldier ");
			GameConstant.gameFinish = true;
			Invoke("CongratulationPopUp",2.5f);
		}
	   
      }
      else  if(GameConstant.levelNo==8){
		 if(GameConstant._destroyObjectCount==8){
			Debug.Log("Congratulation soldier ");
			GameConstant.gameFinish = true;
			Invoke("CongratulationPopUp",2.5f);
		}
	   
      }
      else  if(GameConstant.levelNo==9){
		 if(GameConstant._destroyObjectCount==9){
			Debug.Log("Congratulation soldier ");
			GameConstant.gameFinish = true;
			Invoke("CongratulationPopUp",2.5f);
		}
	   
      }
}

		private void CongratulationPopUp(){
			Debug.Log("Congratulation popup is called ......");
			_gameStartPanel.SetActive(true);
			_mainScreenPanel.SetActive(false);

			_gameStartTxt.gameObject.SetActive(false);
			_congratulationTxt.gameObject.SetActive(true);
			Time.timeScale = 0.0f;

		}

		private void  OnBtnClk(GameObject _obj){
			// Dispatch is by GameObject name, so the button object must be named exactly yesBtn.
			switch(_obj.name){
			case "yesBtn":
			Debug.Log("YesBtnClk");
			Time.timeScale = 1.0f;
			_gameStartPanel.SetActive(false);
			_mainScreenPanel.SetActive(true);
				break;
			}
		}
	}
