/*
 * Draws the immediate-mode main menu and keeps its choices in PlayerPrefs. Start loads the saved
 * sensitivity and drive mode through getValueFromDb, normalizes the MusicOn and SoundOn keys to
 * "True" or "False", and sets the listener volume. Update routes the Escape key, and OnGUI draws
 * whichever of the quit panel, main buttons, help view or settings view the flags select. The
 * settings view writes sensitivity and simulation mode back on every pass while it is open.
 */
using UnityEngine;

public class Nullable
{
    /// <summary>
    /// Lets a Nullable be tested directly in an if: a null reference gives false and any instance
    /// gives true.
    /// </summary>
    public static implicit operator bool(Nullable o)
    {
        return o == null ? false : true;
    }
}

public class Mainmeu : MonoBehaviour
{
    public GUISkin skin;
    public Texture Logo;
    public Texture texQuit;
    bool setting;
    public Texture strip;
    public GameObject bgmusic;
    public static bool playBtnAdShow = true;
    public static bool isAbout;
    public static bool isAboutPress;
    public Texture bgSetting;
    public Texture saveBtn;
    public GUIStyle bodyStyle;
    public GUIStyle autoStyle;
    public GUIStyle manualStyle;
    public GUIStyle thumbstyle;
    public GUIStyle backstyle;
    public GUIStyle thumbstyle1;
    public GUIStyle backstyle1;
    public GUIStyle barImage;
    float hSbarValue;
    public bool mainButtons = true;
    /// <summary>
    /// Square with a side of 25.6% of screen height, anchored at the bottom-left corner and
    /// computed once when the component is created.
    /// </summary>
    private Rect rectTryMe = new Rect(0, Screen.height - (Screen.height * 0.256f), (Screen.height * 0.256f), (Screen.height * 0.256f));
    /// <summary>
    /// Static, so its value survives loading another scene and is shared by every Mainmeu.
    /// </summary>
    public static bool isQuit;
    private bool auto, manual;
    public static int skybox;
    public static int directionallight;

    bool help;
    public Texture helptex;
    void Start()
    {
        getValueFromDb();
        AdsManager.SharedObject().ShowBanner();
        AdsManager.SharedObject().ShowAdmobInterstitial();

        // A missing key reads as an empty string, so on a first run music defaults to on.
        if (PlayerPrefs.GetString("MusicOn") == string.Empty)
        {
            PlayerPrefs.SetString("MusicOn", "True");
        }

        // Rewriting and saving the value stores anything other than "False" as "True". Music off
        // is applied here as volume 0.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {

            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
            AudioListener.volume = 0;

        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
            AudioListener.volume = 1;
        }
        // SoundOn gets the same normalization, but only the key is set; nothing here changes the
        // audio for it.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
            
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
           
        }


    }
  
    void Update()
    {
        // Escape backs out one level at a time. It closes help first, then settings. From the main
        // buttons it toggles the quit panel and requests a Unity Ads video, and when the main
        // buttons are off it only restores them.
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!help && !setting)
            {

                if (mainButtons)
                {
                    isQuit = !isQuit;
                    AdsManager.SharedObject().ShowUnityADS();
                    }
                else
                    mainButtons = true;
            }
            else if (help)
                help = !help;
            else if (setting)
                setting = !setting;
        }




    }

    /// <summary>
    /// Every rectangle is a fraction of Screen.width or Screen.height, so the layout scales with
    /// the display. The skin's customStyles must hold indices 0 to 11 and 15.
    /// </summary>
    public void OnGUI()
    {
        if (mainButtons)

        {
            if (skin)
                GUI.skin = skin;
            if (isQuit)
            {
                // The first button on the quit panel exits the application; the second only closes
                // the panel.
                GUI.DrawTexture(new Rect(Screen.width * 0.30f, Screen.height * 0.08f, Screen.width * 0.4f, Screen.height * 0.8f), texQuit);
                if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.4f, Screen.width * 0.17f, Screen.height * 0.15f), string.Empty, skin.customStyles[2])) { Application.Quit(); }
                if (GUI.Button(new Rect(Screen.width * 0.43f, Screen.height * 0.58f, Screen.width * 0.17f, Screen.height * 0.15f), string.Empty, skin.customStyles[3])) { isQuit = false; }

            }
            else
            {
                GUI.DrawTexture(new Rect(Screen.width * 0.00f, Screen.height * 0.81f, (float)Screen.width, Screen.height * 0.19f), strip);
                if (!setting && !help)
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.001f, Screen.height * 0.145f, Screen.width * 0.45f, Screen.height * 0.2f), Logo);
                    // These four buttons are sized by screen width in both dimensions, so they
                    // stay square; on a screen 1000 px wide each is 120 px.
                    if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.805f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, skin.customStyles[4])) { Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio"); }
                    if (GUI.Button(new Rect(Screen.width * 0.132f, Screen.height * 0.805f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, skin.customStyles[5])) { SocialNetworks.ShareURL("Off Road Driving Challenge", "https://play.google.com/store/apps/developer?id=Sample+Studio"); }
                    if (GUI.Button(new Rect(Screen.width * 0.254f, Screen.height * 0.805f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, skin.customStyles[6])) { setting = true; }
                    // Starts the activity indicator before the synchronous scene load, so the wait
                    // is visible.
                    if (GUI.Button(new Rect(Screen.width * 0.376f, Screen.height * 0.805f, Screen.width * 0.12f, Screen.width * 0.12f), string.Empty, skin.customStyles[7])) { Load(); Application.LoadLevel("PlayGame"); }



                    // The sound and music buttons pick their style from the stored key, so each
                    // icon shows the current state. A click flips the key and saves it at once.
                    if (PlayerPrefs.GetString("SoundOn") == "True")
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.72f, Screen.height * 0.84f, (Screen.height * 0.15f), Screen.height * 0.15f), string.Empty, skin.customStyles[8]))
                        {
                            PlayerPrefs.SetString("SoundOn", "False");
                            PlayerPrefs.Save();
                        }
                    }
                    else
                    if (GUI.Button(new Rect(Screen.width * 0.72f, Screen.height * 0.84f, (Screen.height * 0.15f), Screen.height * 0.15f), string.Empty, skin.customStyles[9]))
                    {
                        PlayerPrefs.SetString("SoundOn", "True");
                        PlayerPrefs.Save();
                    }

                    if (PlayerPrefs.GetString("MusicOn") == "True")
                    {
                        if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.84f, ((Screen.height * 0.15f)), Screen.height * 0.15f), string.Empty, skin.customStyles[10]))
                        {
                            // Turning music off pauses the listener here instead of zeroing the
                            // volume as Start does; turning it back on clears both the pause and
                            // the volume.
                            AudioListener.pause = true;
                            PlayerPrefs.SetString("MusicOn", "False");
                            PlayerPrefs.Save();
                        }
                    }
                    else
                    if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.84f, ((Screen.height * 0.15f)), Screen.height * 0.15f), string.Empty, skin.customStyles[11]))
                    {
                        AudioListener.pause = false;
                        AudioListener.volume = 1;
                        PlayerPrefs.SetString("MusicOn", "True");
                        PlayerPrefs.Save();
                    }
                }
                if (help)
                {
                    GUI.DrawTexture(new Rect(0, 0, (float)Screen.width, (float)Screen.height), helptex);
                    if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.78f, (Screen.width * 0.15f), Screen.height * 0.2f), string.Empty, skin.customStyles[15])) { help = false; }
                }

                if (setting)
                {
                    GUI.DrawTexture(new Rect(Screen.width * 0.16f, Screen.height * 0.132f, Screen.width * 0.7f, Screen.height * 0.7f), bgSetting);
                    // This button only closes settings, because the values below are already
                    // written to PlayerPrefs on every pass.
                    if (GUI.Button(new Rect(Screen.width * 0.2f, Screen.height * 0.17f, Screen.height * 0.38f, Screen.height * 0.13f), saveBtn, skin.customStyles[0])) { setting = false; }


                    // These buttons act as captions, and their click results are ignored.
                    GUI.Button(new Rect(Screen.width * 0.42f, Screen.height * 0.33f, Screen.width * 0.2f, Screen.height * 0.2f), "SIMULATION", skin.customStyles[0]);
                    GUI.Button(new Rect(Screen.width * 0.36f, Screen.height * 0.58f, Screen.width * 0.2f, Screen.height * 0.2f), "SENSOR SENSITIVITY", skin.customStyles[0]);

                    // Refreshes the track size from the current screen before the scrollbars use
                    // it as their range.
                    setWidth();

                    // Shifts the drawn track down by half its height; for example, a height of 40
                    // gives a bottom overflow of 20 and a top overflow of −20.
                    backstyle.overflow.bottom = (int)(backstyle.fixedHeight / 2f);
                    backstyle.overflow.top = (int)(-backstyle.fixedHeight / 2f);
                    barImage.overflow.bottom = (int)(backstyle.fixedHeight / 2f);
                    barImage.overflow.top = (int)(-backstyle.fixedHeight / 2f);
                    thumbstyle1.fixedHeight = Screen.height * 0.08f;
                    thumbstyle1.fixedWidth = Screen.height * 0.06f;
                    GUI.skin.horizontalScrollbarThumb = thumbstyle;

                    GUI.skin.horizontalSlider.overflow.top = (int)(-Screen.width * 0.11f);

                    GUI.skin.horizontalScrollbar = backstyle;
                    // Both scrollbars share hSbarValue, with a range from 0 to
                    // backstyle.fixedWidth and a thumb size of 0, so the later call's result is
                    // the one stored. The button between them draws a fill bar whose width in
                    // pixels equals the value.
                    hSbarValue = GUI.HorizontalScrollbar(new Rect(Screen.width * 0.32f, Screen.height * 0.7f, Screen.width * 0.43f, Screen.height * 0.09f), hSbarValue, 0, 0, backstyle.fixedWidth);
                    GUI.Button(new Rect(Screen.width * 0.316f, Screen.height * 0.7f, hSbarValue, Screen.height * 0.040f), string.Empty, barImage);

                    GUI.skin.horizontalScrollbarThumb = thumbstyle1;

                    GUI.skin.horizontalScrollbar = backstyle1;

                    hSbarValue = GUI.HorizontalScrollbar(new Rect(Screen.width * 0.30f, Screen.height * 0.70f, Screen.width * 0.43f, Screen.height * 0.09f), hSbarValue, 0, 0, backstyle.fixedWidth);
                    // The value is truncated to an int, so 195.7 is stored as 195.
                    PlayerPrefs.SetInt("sonsitivity", (int)hSbarValue);

                    // The toggles stay mutually exclusive: after the first, manual becomes !auto,
                    // and after the second, auto becomes !manual. Ticking auto therefore clears
                    // manual, and unticking manual sets auto.
                    auto = GUI.Toggle(new Rect(Screen.width * 0.40f, Screen.height * 0.48f, Screen.width * 0.04f, Screen.height * 0.06f), auto, string.Empty, autoStyle);
                    if (auto)
                        manual = !auto;
                    else
                        manual = true;

                    manual = GUI.Toggle(new Rect(Screen.width * 0.7f, Screen.height * 0.48f, Screen.width * 0.04f, Screen.height * 0.06f), manual, string.Empty, manualStyle);

                    if (manual)
                        auto = !manual;
                    else
                        auto = true;



                    GUI.Button(new Rect(Screen.width * 0.32f, Screen.height * 0.49f, Screen.width * 0.2f, Screen.height * 0.2f), "AUTO : ", skin.customStyles[1]);
                    GUI.Button(new Rect(Screen.width * 0.59f, Screen.height * 0.49f, Screen.width * 0.2f, Screen.height * 0.2f), "MANUAL : ", skin.customStyles[1]);
                    // Stored as "True" for manual and "False" for auto, which getValueFromDb reads
                    // back.
                    PlayerPrefs.SetString("simulation", "" + manual);

                }

                // Changes the shared skin's label style, so it also affects later labels drawn
                // with this skin.
                GUI.skin.label.alignment = TextAnchor.MiddleCenter;
            }
        }
    }
    /// <summary>
    /// Sizes the sensitivity track at 4% of screen height tall and 39% of screen width long; for
    /// example, 390 px on a screen 1000 px wide.
    /// </summary>
    private void setWidth()
    {
        backstyle.fixedHeight = (Screen.height * 0.04f);
        backstyle.fixedWidth = (Screen.width * 0.390f);
    }

    void getValueFromDb()
    {
        setWidth();

        // defluat is written just before it is read, so the fallback is always half the current
        // track width, such as 195 on a 1000 px screen. A saved sonsitivity takes precedence over
        // it.
        PlayerPrefs.SetInt("defluat", (int)(backstyle.fixedWidth / 2.0f));
        int defluat = PlayerPrefs.GetInt("defluat", (int)(backstyle.fixedWidth / 2.0f));
        hSbarValue = PlayerPrefs.GetInt("sonsitivity", defluat);

        // A missing simulation key defaults to manual; only "False" selects auto.
        if (PlayerPrefs.GetString("simulation", "True").Equals("False"))
        {

            auto = true;
            manual = false;
        }
        else
        {
            auto = false;
            manual = true;
        }

    }

    void Load()
    {
        // The large spinner is started but not stopped here; the scene load that follows replaces
        // this menu.
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
    }
}
