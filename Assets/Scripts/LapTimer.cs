/*
 * Runs the race start lights and the countdown clock, and shares state with GUI_Script through
 * static fields. Start resets the statics, sets 300 seconds and schedules the light sequence. When
 * the lights finish, countDownStart sets "start" to "1" in PlayerPrefs. Update sees that flag and
 * schedules startTimer, which lowers totTime once a second. Reaching zero sets gameover and
 * freezes time, while level completion cancels the ticking.
 */
using UnityEngine;
[System.Serializable]
public class LapTimer : MonoBehaviour
{
	public GUISkin guiSkin;
	
	public float  timer = -1;
	public float  minute;
	float  SW = Screen.width;
	float  SH = Screen.height;
	int  counter = -1;
	string time;
	int  hour ;
	int  min ;
	int  sec ;
	int  hour1 ;
	int  min1 ;
	int  sec1 ;
	
	public GUIStyle  blackBg ;
	
	public GUIStyle  redBg ;
	
	public GUIStyle  line ;
	
	static public bool isTimeUp = false;
	
	static public bool isLevelFailed = false;
	
	static public bool playOnce = false;
	
	static public bool isLevelComp = false;
	
	static public int  carSpeed ;
	
	/// <summary>
	/// Remaining race seconds, counted down by startTimer. GUI_Script compares this with the saved
	/// best time.
	/// </summary>
	static public int  totTime ;
	
	static public bool isGround = false;
	
	static public bool  gameover ;
	
	public GUIStyle  timerBg ;
	
	public Texture  signalTexture1 ;
	
	public Texture  signalTexture2 ;
	
	public Texture  signalTexture3 ;
	
	public Texture  signalTexture4 ;
	
	public int  oneI ;
	
	void  Start (){
		gameover = false;
		playOnce = false;
		totTime = 300;
		setMinHour();
		isTimeUp = true;
		isLevelFailed = false;
		isLevelComp = false;
		// After 2 s the light sequence ticks once per second. counter goes -1→5 over six ticks,
		// and the seventh tick clears the flags, starts the race clock and stops.
		Invoke("doFunctionality", 2.0f); 
	}
	void startTimer()
	{
		setTime(totTime);
		totTime--;	
	}
	void  setMinHour(){
		sec = (totTime%60);
		min = (totTime/60);
	}
	void  Update (){
		// Clearing the key at once makes the delayed startTime get scheduled only once per race.
		if(PlayerPrefs.GetString("start") == "1" )
		{
			Invoke("startTime" , 1.0f);
			PlayerPrefs.SetString("start", string.Empty);
		}
		
		// playOnce limits the CancelInvoke call to the first frame of completion.
		if(isLevelComp == true && playOnce == false)
		{
			playOnce = true;
			CancelInvoke("startTimer");
		}
		// Freezes the game when the clock runs out. GUI_Script then shows the failed panel, whose
		// buttons set timeScale back to 1.
		if(totTime <=0)
		{
			gameover = true;
			Time.timeScale = 0;
			AudioListener.volume = 0;
		}
	}
	void  doFunctionality (){
		InvokeRepeating("countDownStart",0.0f,1.0f);
	}
	void  ScreenSizeScaling (){
		blackBg.fontSize = (int)(SW*0.025f);
		blackBg.fixedHeight = SH*0.05f;
		redBg.fontSize = (int)(SW*0.025f);
		redBg.fixedHeight = SH*0.05f;
	}
	void  OnGUI (){
		ScreenSizeScaling (); 
		GUI.skin = guiSkin;
		if (isLevelFailed ==false)
			timerBg.fontSize = (int)( SW *0.035f);
		if (GUI_Script.isPause == false && gameover == false && isLevelComp ==false  ) {
				setTime(totTime);
			// The red caption is drawn over the left part of this wider black button. With totTime
			// 300 the value reads 00:05:00, since hour stays 0.
			GUI.Button(new Rect(SW*0.79f, SH*0.21f, SW*0.2f, SH*0.07f), setTimeFormate(hour) + ":" + setTimeFormate(min) + ":" + setTimeFormate(sec),blackBg);
				GUI.Button(new Rect(SW *0.79f, SH *0.21f,SW *0.1f, SH *0.07f), "Time: ", redBg);
				setTime1(PlayerPrefs.GetInt("time" , 0));
		GUI.Button(new Rect(SW*0.71f, SH*0.15f, SW*0.28f, SH*0.07f), setTimeFormate(hour1)+ ":" + setTimeFormate(min1) + ":" + setTimeFormate(sec1),blackBg);
			
			GUI.Button (new Rect (SW *0.71f, SH *0.15f, SW *0.17f, SH *0.07f), "Best Time: ", redBg);
	
			
			
			GUI.Button(new Rect(SW*0.75f, SH*0.27f, SW*0.24f, SH*0.07f), "KPH: " + carSpeed,blackBg);
			GUI.Button (new Rect (SW *0.75f, SH *0.27f, SW * 0.12f, SH *0.07f), "Speed: ", redBg);
		}
		if (counter == 1) 
			GUI.DrawTexture(new Rect(Screen.width *0.3f, Screen.height *0.15f, Screen.width*0.4f,Screen.width*0.4f),signalTexture1);
		if (counter == 2)	
			GUI.DrawTexture(new Rect(Screen.width *0.3f, Screen.height *0.15f, Screen.width*0.4f,Screen.width*0.4f), signalTexture2);
		if (counter == 3)
			GUI.DrawTexture(new Rect(Screen.width *0.3f, Screen.height *0.15f, Screen.width*0.4f,Screen.width*0.4f), signalTexture3);
		if (counter == 4)
		{
			
			// oneI grows by 4 per OnGUI call while counter is 4, so the last light moves about 2
			// pixels left and up and grows about 4 wider each call.
			float  centerx  =Screen.width* 0.45f - (((oneI++)/2));
			float  centery =Screen.height* 0.4f - ( ((oneI++)/2));
			GUI.DrawTexture(new Rect(centerx, centery , Screen.width*0.1f+(oneI++),Screen.height*0.1f+(oneI++)),signalTexture4);
		}  
	}
	void  startTime (){
		InvokeRepeating("startTimer",0.0f,1.0f);
	}
	public void  setTime ( float time  ){
		min = (int)(time /60); 
		sec = (int)(time % 60) ;
	}
	public void  setTime1(float time){
		sec1 = (int)(time % 60) ;
		min1 = (int)(time /60);
	}
	void countDownStart()
	{
		
		if(counter < 5)
		{
			// Resetting oneI on each tick makes the growing last light start from its base size.
			oneI = 0;
			counter++;
		}
		else
		{
			counter++;
			isTimeUp = false;
			isLevelFailed = false;
			// Hands off to Update through PlayerPrefs rather than by a direct call.
			PlayerPrefs.SetString("start", "1");
			CancelInvoke("countDownStart");
		}	
		
		
	}
	
	public object setTimeFormate ( float time  ){
		return (time<=9)?(object)("0" + time):time;		
	}
}
