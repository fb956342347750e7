using System;

[Serializable]
public class CarSelectionGUI : global::UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture blueTexture;
    public UnityEngine.Texture choclateTexture;
    public UnityEngine.Texture cyanTexture;
    public UnityEngine.Texture greenTexture;
    public UnityEngine.Texture magendaTexture;
    public UnityEngine.Texture OrangeTexture;
    public UnityEngine.Texture pinkTexture;
    public UnityEngine.Texture redTexture;
    public UnityEngine.Texture yellowTexture;
    public UnityEngine.Texture colorBarTexture;
    public UnityEngine.GUIStyle backTexture;
    public UnityEngine.GUIStyle continueTexture;
    public UnityEngine.GUIStyle rightTexture;
    public UnityEngine.GUIStyle leftTexture;
    public UnityEngine.Texture selectTexture;
    public UnityEngine.Texture[] carParameters;
    public UnityEngine.GameObject ramp;
    public UnityEngine.GUIStyle emptyStyle;
    public UnityEngine.Material[] colors;
    public UnityEngine.GameObject[] body;
    private UnityEngine.Rect[] rects;
    public UnityEngine.GameObject[] cars;
    public UnityEngine.AudioClip buttonSound;
    public UnityEngine.AudioSource musicSource;
    public UnityEngine.AudioSource soundSource;
    
    public CarSelectionGUI()
    {
    }
    
    public virtual void Start()
    {
        emptyStyle = new global::UnityEngine.GUIStyle();
        // Swatch rectangles are computed once from the screen width at start. Resizing the screen
        // later leaves them at the old size.
        rects = new global::UnityEngine.Rect[9];
        // selectedCar persists in PlayerPrefs and is the only record of which car is shown. Every
        // lookup below reads it again instead of caching it, so a stored value outside 0..3 throws
        // here and again on every frame.
        cars[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].active = true;
        // Each car keeps its own colour under "car0".."car3". The stored value indexes colors and,
        // in OnGUI, rects, so colors needs at least nine entries to match the nine swatches. A
        // missing key falls back to colour 0.
        body[0].GetComponent<UnityEngine.Renderer>().material.color = colors[global::UnityEngine.PlayerPrefs.GetInt("car0", 0)].color;
        body[1].GetComponent<UnityEngine.Renderer>().material.color = colors[global::UnityEngine.PlayerPrefs.GetInt("car1", 0)].color;
        body[2].GetComponent<UnityEngine.Renderer>().material.color = colors[global::UnityEngine.PlayerPrefs.GetInt("car2", 0)].color;
        body[3].GetComponent<UnityEngine.Renderer>().material.color = colors[global::UnityEngine.PlayerPrefs.GetInt("car3", 0)].color;
        // Nine swatches in one row, each 0.1 of the screen width wide and spaced 0.11 apart from x
        // = 0.01. The last one ends at 0.89 + 0.1 = 0.99. Heights and y are scaled by width, not
        // height, so the row keeps its shape on any aspect ratio. For example, at 1280 px wide
        // each swatch is 128 × 81.92 px at y ≈ 6.03.
        rects[0] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.01f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        rects[1] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.12f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        rects[2] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.23f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        rects[3] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.34f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        rects[4] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.45f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        rects[5] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.56f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        rects[6] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.67f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        rects[7] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.78f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        rects[8] = new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.89f, global::UnityEngine.Screen.width * 0.066f / 14, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.064f);
        // A missing key reads as an empty string, so the default state is muted. Only the exact
        // string "True" unmutes.
        if (global::UnityEngine.PlayerPrefs.GetString("MusicOn") == "True")
        {
            musicSource.mute = false;
        }
        else
        {
            musicSource.mute = true;
        }
        // Same rule for effects. Button clicks play through soundSource, so they are silent unless
        // SoundOn is "True".
        if (global::UnityEngine.PlayerPrefs.GetString("SoundOn") == "True")
        {
            soundSource.mute = false;
        }
        else
        {
            soundSource.mute = true;
        }
    }
    
    public virtual void OnGUI()
    {
        // Background strip behind the swatches, full width and 0.076 of the width tall, which
        // covers the swatch row of height 0.064 starting at 0.0047.
        global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(((int)(0)), ((int)(0)), ((int)(global::UnityEngine.Screen.width)), global::UnityEngine.Screen.width * 0.076f), colorBarTexture);
        // Each swatch is a texture with an invisible button drawn over the same rect. emptyStyle
        // gives the button no visuals, so only the texture shows.
        global::UnityEngine.GUI.DrawTexture(rects[0], blueTexture);
        if (global::UnityEngine.GUI.Button(rects[0], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("blue")));
            // Tint the shown car, save the choice as that car's colour, and record it as
            // selectedColor. The index written must match the colors entry used, because Start and
            // the highlight read it back.
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[0])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 0);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 0);
            soundSource.PlayOneShot(buttonSound);
        }
        global::UnityEngine.GUI.DrawTexture(rects[1], choclateTexture);
        if (global::UnityEngine.GUI.Button(rects[1], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("choclate")));
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[1])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 1);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 1);
            soundSource.PlayOneShot(buttonSound);
        }
        global::UnityEngine.GUI.DrawTexture(rects[2], cyanTexture);
        if (global::UnityEngine.GUI.Button(rects[2], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("cyan")));
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[2])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 2);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 2);
            soundSource.PlayOneShot(buttonSound);
        }
        global::UnityEngine.GUI.DrawTexture(rects[3], greenTexture);
        if (global::UnityEngine.GUI.Button(rects[3], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("green")));
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[3])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 3);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 3);
            soundSource.PlayOneShot(buttonSound);
        }
        global::UnityEngine.GUI.DrawTexture(rects[4], magendaTexture);
        if (global::UnityEngine.GUI.Button(rects[4], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("magenda")));
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[4])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 4);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 4);
            soundSource.PlayOneShot(buttonSound);
        }
        global::UnityEngine.GUI.DrawTexture(rects[5], OrangeTexture);
        if (global::UnityEngine.GUI.Button(rects[5], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("orange")));
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[5])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 5);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 5);
            soundSource.PlayOneShot(buttonSound);
        }
        global::UnityEngine.GUI.DrawTexture(rects[6], pinkTexture);
        if (global::UnityEngine.GUI.Button(rects[6], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("pink")));
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[6])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 6);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 6);
            soundSource.PlayOneShot(buttonSound);
        }
        global::UnityEngine.GUI.DrawTexture(rects[7], redTexture);
        if (global::UnityEngine.GUI.Button(rects[7], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("red")));
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[7])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 7);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 7);
            soundSource.PlayOneShot(buttonSound);
        }
        global::UnityEngine.GUI.DrawTexture(rects[8], yellowTexture);
        if (global::UnityEngine.GUI.Button(rects[8], string.Empty, emptyStyle))
        {
            global::UnityEngine.Debug.Log(((object)("yellow")));
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[8])).color;
            global::UnityEngine.PlayerPrefs.SetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 8);
            global::UnityEngine.PlayerPrefs.SetInt("selectedColor", 8);
            soundSource.PlayOneShot(buttonSound);
        }
        // Back and continue buttons sit at 0.8 of the screen height. Their height is scaled by
        // width, like the swatches.
        if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.01f, global::UnityEngine.Screen.height * 0.8f, global::UnityEngine.Screen.width * 0.25f, global::UnityEngine.Screen.width * 0.065f), string.Empty, backTexture))
        {
            global::UnityEngine.Debug.Log(((object)("press")));
            soundSource.PlayOneShot(buttonSound);
            // Scene 0 is the menu. The click sound is started just before the load, so it may be
            // cut off when the scene switches.
            global::UnityEngine.Application.LoadLevelAsync(0);
        }
        if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(global::UnityEngine.Screen.width - (global::UnityEngine.Screen.width * 0.26f), global::UnityEngine.Screen.height * 0.8f, global::UnityEngine.Screen.width * 0.25f, global::UnityEngine.Screen.width * 0.065f), string.Empty, continueTexture))
        {
            global::UnityEngine.Debug.Log(((object)("press")));
            soundSource.PlayOneShot(buttonSound);
            // Scene 2 is the race. Escape in Update loads the same scene.
            global::UnityEngine.Application.LoadLevelAsync(2);
        }
        if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.05f, global::UnityEngine.Screen.height * 0.55f, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.07f), string.Empty, leftTexture))
        {
            soundSource.PlayOneShot(buttonSound);
            global::UnityEngine.Debug.Log(((object)("press")));
            // Hide the current car before selectedCar changes. Reading it afterwards would hide
            // the wrong car and leave two cars active.
            cars[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].active = false;
            // Left steps forward, 0→1→2→3→0. The wrap is hard-coded at 3, so cars, body and
            // carParameters each need exactly four entries, and a saved selectedCar above 3 would
            // step past the array ends.
            if (global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0) == 3)
            {
                global::UnityEngine.PlayerPrefs.SetInt("selectedCar", 0);
            }
            else
            {
                global::UnityEngine.PlayerPrefs.SetInt("selectedCar", ((int)(global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0) + 1)));
            }
            cars[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].active = true;
        }
        if (global::UnityEngine.GUI.Button(new global::UnityEngine.Rect(global::UnityEngine.Screen.width * 0.85f, global::UnityEngine.Screen.height * 0.55f, global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.07f), string.Empty, rightTexture))
        {
            global::UnityEngine.Debug.Log(((object)("press")));
            soundSource.PlayOneShot(buttonSound);
            cars[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].active = false;
            // Right steps backward, 0→3→2→1→0, the mirror of the left button's order.
            if (global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0) == 0)
            {
                global::UnityEngine.PlayerPrefs.SetInt("selectedCar", 3);
            }
            else
            {
                global::UnityEngine.PlayerPrefs.SetInt("selectedCar", ((int)(global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0) - 1)));
            }
            // Unlike the left button, this branch reapplies the saved colour of the newly shown
            // car before activating it. Start has already painted all four bodies, so this matters
            // only if a body's colour was changed elsewhere.
            body[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<UnityEngine.Renderer>().material.color = ((global::UnityEngine.Material)(colors[global::UnityEngine.PlayerPrefs.GetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 0)])).color;
            cars[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)].active = true;
        }
        // Highlights the swatch of the shown car's saved colour index, read from "car"+selectedCar
        // with 0 as default. That saved index doubles as an index into rects, so it must stay
        // within 0..8 or this draw throws every frame.
        global::UnityEngine.GUI.DrawTexture(rects[global::UnityEngine.PlayerPrefs.GetInt("car" + global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0), 0)], selectTexture);
        // Stats image for the shown car, selected by the same selectedCar index, placed just below
        // the colour bar.
        global::UnityEngine.GUI.DrawTexture(new global::UnityEngine.Rect(((int)(0)), global::UnityEngine.Screen.width * 0.1f, global::UnityEngine.Screen.width * 0.3f, global::UnityEngine.Screen.width * 0.2f), ((global::UnityEngine.Texture)(carParameters[global::UnityEngine.PlayerPrefs.GetInt("selectedCar", 0)])));
    }
    
    public virtual void Update()
    {
        // Escape skips straight to scene 2, with no sound and no save beyond what PlayerPrefs
        // already holds.
        if (global::UnityEngine.Input.GetKeyDown(global::UnityEngine.KeyCode.Escape))
        {
            global::UnityEngine.Application.LoadLevelAsync(2);
        }
    }
}
