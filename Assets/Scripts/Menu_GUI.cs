/*
 * Runs the main menu's settings and quit dialogs with IMGUI and keeps two settings in PlayerPrefs:
 * a sensitivity slider value under "sonsitivity" and a simulation mode under "simulation". Start
 * loads both into hSbarValue and the auto/manual pair. While the settings panel is open, OnGUI
 * writes both back every frame. The static flags isAboutPress and isQuit open the two dialogs.
 */
using UnityEngine;
[System.Serializable]
public class Menu_GUI : MonoBehaviour 
{
	public GUIStyle aboutStyle,aboutHeading;
	public GUIStyle texQuit;
	public GUIStyle texNo;
	public GUIStyle thumbstyle;
	public GUIStyle backstyle;
	public GUIStyle thumbstyle1;
	public GUIStyle backstyle1;
	static public bool isQuit = false;
	static public bool isAbout = false;
	public GUITexture bg;
	public GUIStyle barImage;
	static public bool isAboutPress = false;
	Texture about;

	public Texture texQuitBG;
	public Texture bgTexture;
	float  SW = Screen.width;
	float  SH = Screen.height;
	int  hour ;
	int  min ;
	int  sec ;
	bool  isSave ;
	float hSbarValue ;
	public float x;
	public float y;
	public Texture bgSetting;
	public GUIStyle saveBtn;
	public GUIStyle headingStyle;
	public GUIStyle bodyStyle;
	public GUIStyle autoStyle;
	public GUIStyle manualStyle;
	public GameObject menu;
	bool  auto ;
	bool  manual ;
	public GUISkin skin;
	void  Start (){
		getValueFromDb();
	}
	void  Update (){
		if (Input.GetKeyDown(KeyCode.Escape)) {
		// Escape first backs out of the settings panel, and only quits from the plain menu.
		if(isAbout){
				isAbout = false;
				menu.SetActive(true);
				isAboutPress = false;
			}else
				Application.Quit();
		}
	}
	public void  setTime (  float  time  ){
		sec = (int)( time % 60);
		min = (int)( time / 60);
	}
	public void  getValueFromDb (){
		setWidth();
		// Writes half the scrollbar width as the default, then reads it back, so a missing
		// "sonsitivity" starts the slider midway. setWidth must run first because fixedWidth comes
		// from the screen size.
		PlayerPrefs.SetInt("defluat" , (int)(backstyle.fixedWidth/2));
		int  defluatValue = PlayerPrefs.GetInt("defluat" , (int)(backstyle.fixedWidth/2));
		hSbarValue = PlayerPrefs.GetInt("sonsitivity" , defluatValue);
		
		// Any stored value other than "False", including no value at all, selects manual mode.
		if (PlayerPrefs.GetString("simulation" , "True") == "False")
		{
			auto = true;
			manual = false;
		}else
		{
			auto = false;
			manual = true;
		}
		
	}
	public object setTimeFormate ( float  time  ){
		return (time<=9)?(object)("0"+ time):time;
	}
	
	public void  setWidth (){
		backstyle.fixedHeight = SH * 0.04f;
		backstyle.fixedWidth = SW*0.39f;
	}
	 
	void  OnGUI (){
		bool  b = true;
		int  i = PlayerPrefs.GetInt("time" , 0);
		
		headingStyle.fontSize= (int)(SW*0.03f);
		bodyStyle.fontSize= (int)(SW*0.02f);
		setTime(i);
		GUI.skin = skin;
		if (isAboutPress)
		{
			isAbout = true;
			GUI.DrawTexture (new Rect (SW *0.16f, SH *0.18f, SW *0.7f, SH *0.7f), bgSetting);
			if (GUI.Button (new Rect (SW *0.22f, (SH *-0.08f)+SH *0.3f, SW *0.1f, SH *0.1f), "", saveBtn))
			{
				isAbout = false;
				menu.SetActive(true);
				isAboutPress = false;
			}
			GUI.Button(new Rect(SW *0.42f, SH *0.33f, SW *0.2f, SH *0.2f), "SIMULATION", headingStyle);
			GUI.Button(new Rect(SW *0.42f, SH *0.53f, SW *0.2f, SH *0.2f), "SENSOR SENSITIVITY", headingStyle);
			setWidth();
			backstyle.overflow.bottom = (int)(backstyle.fixedHeight/2);
			backstyle.overflow.top = (int) (-backstyle.fixedHeight/2);
			barImage.overflow.bottom = (int)(backstyle.fixedHeight/2);
			barImage.overflow.top = (int) (-backstyle.fixedHeight/2);
			thumbstyle1.fixedHeight = SH*0.08f;
			thumbstyle1.fixedWidth = SW*0.06f;
			GUI.skin.horizontalScrollbarThumb = thumbstyle;
			GUI.skin.horizontalSlider.overflow.top = (int)(-SH*0.11f);
			GUI.skin.horizontalScrollbar = backstyle;
			// The first scrollbar draws the track. The button after it fills the track up to
			// hSbarValue pixels, and the second scrollbar at nearly the same spot draws the
			// visible thumb. Both span 0 to the track width with a zero-size thumb.
			hSbarValue = GUI.HorizontalScrollbar(new Rect((SW*0.32f),SH * 0.7f,SW*0.43f,SH*0.09f),hSbarValue,0.0f,0.0f,backstyle.fixedWidth);
			GUI.Button(new Rect(SW*0.316f, SH * 0.7f, hSbarValue, SH*0.04f), "", barImage);
			GUI.skin.horizontalScrollbarThumb = thumbstyle1;
			GUI.skin.horizontalScrollbar = backstyle1;
			hSbarValue = GUI.HorizontalScrollbar(new Rect((SW*0.3f),SH * 0.7f,SW*0.43f,SH*0.09f),hSbarValue,0.0f,0.0f,backstyle.fixedWidth);
			// Saved every frame while the panel is open, not only when it closes.
			PlayerPrefs.SetInt ("sonsitivity" ,(int) hSbarValue);
			auto = GUI.Toggle(new Rect(SW *0.4f, SH *0.48f, SW *0.04f, SH *0.06f), auto, "", autoStyle);
			// After both checks exactly one mode is on. Setting auto clears manual, clearing auto
			// forces manual on, and the manual toggle below does the reverse.
			if (auto == b)
							manual = !auto;
			else
							manual = true;
			manual = GUI.Toggle(new Rect(SW *0.7f, SH *0.48f, SW *0.04f, SH *0.06f), manual, "", manualStyle);
			if (manual == b)
							auto = !manual;
			else 
							auto = true;
			GUI.Button(new Rect(SW *0.23f, SH *0.41f, SW *0.2f, SH *0.2f), "AUTO : ", bodyStyle);
			GUI.Button(new Rect(SW *0.51f, SH *0.41f, SW *0.2f, SH *0.2f), "MANUAL : ", bodyStyle);
			
			
			// A bool prints as "True" or "False", which matches the comparison in getValueFromDb.
			PlayerPrefs.SetString("simulation" , ""+manual);
		}
		if(isQuit)
		{
			
			
			GUI.DrawTexture(new Rect(SW *0.2f, SH *0.2f, SW *0.6f, SH*0.4f), texQuitBG);
			// The background texture is shown only while a dialog is open; the check at the end
			// clears it otherwise.
			bg.texture = bgTexture;
			if (GUI.Button (new Rect (SW *0.27f, (SH *0.15f)+SH *0.3f, SW *0.2f, SH *0.09f), "", texQuit))
			{
				Application.Quit();
			}
			
			if (GUI.Button (new Rect (SW *0.52f, (SH *0.15f)+SH *0.3f, SW *0.2f, SH *0.09f), "", texNo))
			{
				isQuit = false;
			}
		}
		
		if (isQuit == false && isAboutPress == false)
		{
			bg.texture = null;
		}
	}
}
