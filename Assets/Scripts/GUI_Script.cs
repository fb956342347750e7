/*
 * Draws the in-race overlay with IMGUI. While racing it shows a pause button. It also shows pause,
 * time-up and level-complete panels, driven by its own isPause and LapTimer's static gameover,
 * isLevelComp and totTime. Opening a panel hides the accelerator, brake and top-camera objects.
 * Each exit button sets Time.timeScale back to 1 before resuming or loading a scene. Restart and
 * Menu set loadingStatus, which draws a spinning loading icon last in OnGUI.
 */
using UnityEngine;
[System.Serializable]
public class GUI_Script : MonoBehaviour {
	/// <summary>
	/// These are captured once when the component is created, so unlike the rects that read
	/// Screen.width directly, they do not follow later size changes.
	/// </summary>
	float  SW = Screen.width;
	float  SH = Screen.height;
	public GUIStyle  texPause ;
	public Texture  texBGPause ;
	public Texture  texBGFailed ;
	public Texture  texBGComp ;
	public Texture  newImageBoard ;
	public GUIStyle  headtingText ;
	public GUIStyle  compText ;
	int  hour ;
	int  min ;
	int  sec ;
	public Texture2D  loading ;
	public Texture2D  track ;
	bool  loadingStatus ;
	bool  runOnce ;
	int  i ;
	public float  x ;
	public float  y ;
	public float  width ;
	public float  height ;
	/// <summary>
	/// This is static so LapTimer's HUD can hide itself while paused.
	/// </summary>
	static public bool isPause = false;
	public GUIStyle  texSoundOn ;
	public GUIStyle  texSoundOff ;
	public GameObject  acclerator ;
	public GameObject  brake ;
	public GameObject  topcamera ;
	static public bool gameoverads = false;
	static public bool levelcompleteads = false;
	public GUISkin myskin;
	void  Start (){
		// Static fields keep their values across Application.LoadLevel, so without this reset a
		// restarted race would open already paused or finished.
		isPause = false;
		gameoverads = false;
		levelcompleteads = false;
		loadingStatus = false;
		runOnce = false;
		// Sound defaults to on the first time. AICarScript reads this key to play or pause its
		// engine audio.
		if(PlayerPrefs.GetString("SoundOn") == string.Empty || PlayerPrefs.GetString("SoundOn") == null )
		{
			PlayerPrefs.SetString("SoundOn" , "True");
			PlayerPrefs.Save();
		}
	}
	
	void  OnGUI (){
		
		if (isPause == false && LapTimer.gameover == false && LapTimer.isLevelComp == false) {
			acclerator.SetActive(true);
			brake.SetActive(true);
			topcamera.SetActive(true);
			// A square button of side 0.11·SH, with its right edge 0.009·SH in from the screen
			// edge.
			if (GUI.Button (new Rect (SW-SH*0.119f, SH*0.02f, SH * 0.11f, SH * 0.11f), "", texPause)) {
				isPause = true;
				// Freezing timeScale stops physics and Invoke-driven timers. Every exit path below
				// sets it back to 1.
				Time.timeScale = 0;
				
				acclerator.SetActive(false);
				brake.SetActive(false);
				topcamera.SetActive(false);
			}
		}
		if (isPause) 
		{
			AudioListener.volume = 0;
			GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.17f, Screen.width*0.6f,Screen.height*0.65f), texBGPause);
			if (GUI.Button (new Rect (Screen.width * 0.415f, Screen.height * 0.5f, Screen.width*0.17f, Screen.height*0.2f), "", myskin.customStyles[14]))
			{
				AudioListener.volume = 1;
				loadingStatus = true;
				Time.timeScale = 1;
				Application.LoadLevel ("PlayGame");
			}
			if (GUI.Button (new Rect (Screen.width * 0.23f, Screen.height * 0.5f, Screen.width*0.17f, Screen.height*0.2f), "", myskin.customStyles[12]))
			{
				
				Time.timeScale = 1;
				isPause = false;
				AudioListener.volume = 1;
				 acclerator.SetActive(true);
				brake.SetActive(true);
				 topcamera.SetActive(true);
				 
			}
			if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.height * 0.5f, Screen.width*0.17f, Screen.height*0.2f), "", myskin.customStyles[13]))
			{
				Time.timeScale = 1;
				Application.LoadLevel ("Menu");
			}
			
		}
		// This is checked apart from isPause, so once time runs out the failed panel is drawn
		// every frame until a button loads a scene.
		if (LapTimer.gameover == true) {
			gameoverads = true;
				acclerator.SetActive(false);
				brake.SetActive(false);
				topcamera.SetActive(false);
			GUI.DrawTexture(new Rect(Screen.width * 0.2f, Screen.height * 0.17f, Screen.width*0.6f,Screen.height*0.65f), texBGFailed);

			if (GUI.Button (new Rect (Screen.width * 0.31f, Screen.height * 0.5f, Screen.width*0.17f, Screen.height*0.2f), "",myskin.customStyles[14]))
			{
				
				loadingStatus = true;
				Time.timeScale = 1;
				AudioListener.volume = 1;
				Application.LoadLevel ("PlayGame");
			}
			if (GUI.Button (new Rect (Screen.width * 0.51f, Screen.height * 0.5f, Screen.width*0.17f, Screen.height*0.2f), "", myskin.customStyles[13]))
			{
				
				Time.timeScale = 1;
				Application.LoadLevel ("Menu");
			}
			GUI.Label (new Rect (SW *0.36f, SH * 0.35f, Screen.width * 0.2f, Screen.height * 0.17f), "Your time is over ", myskin.customStyles[0]);
			
		}
		if (LapTimer.isLevelComp == true) 
		{
			levelcompleteads = true;
				acclerator.SetActive(false);
				brake.SetActive(false);
				topcamera.SetActive(false);
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.17f, Screen.width * 0.6f, Screen.height * 0.65f), texBGComp);
			// The stored best time is read under "time". A value of 0 means none is saved, and the
			// check below treats that as a record.
			int  top = PlayerPrefs.GetInt("time" , 0);
			// The record badge shows when totTime is at or below the stored value, or when nothing
			// is stored.
			if( LapTimer.totTime <= top || top == 0)
			{
				GUI.DrawTexture(new Rect(SW *0.45f, SH * 0.48f,  SW*0.13f , SH * 0.13f ), newImageBoard);
				GUI.Label (new Rect(SW * 0.35f, SH * 0.39f, 300,300),"CONGRATULATION",compText);
			}
			compText.fontSize = (int)( SW *0.035f);
			headtingText.fontSize = (int)( SW *0.035f);

			// setTime writes the shared min and sec fields, so each call must come right before
			// the label that formats them. hour is not set here and stays 0.
			setTime(top);
			GUI.Label (new Rect (SW * 0.6f, SH * 0.47f, 300, 300),"Best Time", headtingText);
			GUI.Label (new Rect (SW * 0.6f, SH * 0.53f, 300, 300),setTimeFormate(hour) + ":" + setTimeFormate(min) + ":" + setTimeFormate(sec), compText);
			setTime(LapTimer.totTime);
			GUI.Label (new Rect (SW * 0.25f, SH * 0.47f, 300, 300),"New Time", headtingText);
			GUI.Label (new Rect (SW * 0.25f, SH * 0.53f, 300, 300),setTimeFormate(hour) + ":" + setTimeFormate(min) + ":" + setTimeFormate(sec), compText);
			
			if (GUI.Button (new Rect (Screen.width * 0.31f, Screen.height * 0.5f, Screen.width*0.17f, Screen.height*0.2f), "",myskin.customStyles[14]))
			{
				
				
				loadingStatus = true;
				Time.timeScale = 1;
				AudioListener.volume = 1;
				Application.LoadLevel ("PlayGame");
			}
			if (GUI.Button (new Rect (Screen.width * 0.51f, Screen.height * 0.5f, Screen.width*0.17f, Screen.height*0.2f), "", myskin.customStyles[13]))
			{
				
				loadingStatus = true;
				Time.timeScale = 1;
				Application.LoadLevel ("Menu");
			}

		}

		// The pivot is the centre of the top-right square of side 0.1·width, at x = 0.95·width and
		// y = 0.05·width.
		float  centerx  =Screen.width- (Screen.width* 0.1f) +(Screen.width* 0.1f)/2;
		float  centery =Screen.width* 0.1f/2;
		if( loadingStatus)
		{
			// RotateAroundPivot changes GUI.matrix for the rest of this OnGUI call, which is why
			// the spinner is drawn last. i advances twice per call while loading, so the angle
			// grows by 20° per call.
			GUIUtility.RotateAroundPivot((i++)*10,new Vector2(centerx ,centery));
			GUI.DrawTexture(new Rect(Screen.width- Screen.width* 0.1f, 0, Screen.width* 0.1f,Screen.width* 0.1f),loading);
		}
		i++;
	}
	public void setTime (  float  time  ){
		// For 125 seconds this gives sec = 5 and min = 2. Minutes are not capped at 60.
		sec = (int)(time % 60);
		min = (int)(time /60);
	}
	public object setTimeFormate ( float time  ){
		// Pads single digits, so 7 becomes "07". Larger values return the number itself, so 12
		// stays 12.
		return (time<=9)?(object)("0" + time):time;		
	}
	void Update(){
		// Escape pauses the game exactly like the on-screen pause button.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			isPause = true;
			Time.timeScale = 0;
			acclerator.SetActive(false);
			brake.SetActive(false);
			topcamera.SetActive(false);
		}
	}
}
