/*
 * Runs a car selection screen in Unity's immediate-mode GUI, where the player cycles through four
 * car objects and paints the shown one with one of nine colours. Start restores the saved car, the
 * saved colour of each body and the mute state of both audio sources, and computes the swatch
 * rectangles that OnGUI draws and hit-tests each frame. All choices live in PlayerPrefs:
 * "selectedCar" holds the car index, and "car0" to "car3" hold each car's colour index into
 * colors. Back loads scene 0, while Continue and the Escape key both load scene 2.
 */
using System;
using UnityEngine;

[Serializable]
public class CarSelectionGUI : MonoBehaviour
{
    public Texture blueTexture;
    public Texture choclateTexture;
    public Texture cyanTexture;
    public Texture greenTexture;
    public Texture magendaTexture;
    public Texture OrangeTexture;
    public Texture pinkTexture;
    public Texture redTexture;
    public Texture yellowTexture;
    public Texture colorBarTexture;
    public GUIStyle backTexture;
    public GUIStyle continueTexture;
    public GUIStyle rightTexture;
    public GUIStyle leftTexture;
    public Texture selectTexture;
    public Texture[] carParameters;
    public GameObject ramp;
    public GUIStyle emptyStyle;
    /// <summary>
    /// Indexed by the colour indices stored in PlayerPrefs, so it needs at least nine entries to
    /// match the nine swatches.
    /// </summary>
    public Material[] colors;
    /// <summary>
    /// Renderers whose material colour is set; Start reads entries 0 to 3, so four bodies are
    /// expected, in the same order as cars.
    /// </summary>
    public GameObject[] body;
    /// <summary>
    /// Swatch rectangles built once in Start, so they keep the screen width seen at start-up.
    /// </summary>
    private Rect[] rects;
    /// <summary>
    /// Only the car at the saved index is active; the arrow buttons wrap the index within 0 to 3.
    /// </summary>
    public GameObject[] cars;
    public AudioClip buttonSound;
    public AudioSource musicSource;
    public AudioSource soundSource;
    
    public virtual void Start()
    {
        // Replaces any inspector value with a style that has no background, so swatch buttons draw
        // nothing over their textures.
        emptyStyle = new GUIStyle();
        rects = new Rect[9];
        // The saved index picks which car to show; a stored value outside the cars array throws
        // here.
        cars[PlayerPrefs.GetInt("selectedCar", 0)].active = true;
        // Each saved colour index, default 0, is applied to its body.
        body[0].GetComponent<Renderer>().material.color = colors[PlayerPrefs.GetInt("car0", 0)].color;
        body[1].GetComponent<Renderer>().material.color = colors[PlayerPrefs.GetInt("car1", 0)].color;
        body[2].GetComponent<Renderer>().material.color = colors[PlayerPrefs.GetInt("car2", 0)].color;
        body[3].GetComponent<Renderer>().material.color = colors[PlayerPrefs.GetInt("car3", 0)].color;
        // Swatches are 0.1 of the screen width wide and step by 0.11; with a width of 1000,
        // rects[3] is at x 340, y about 4.7, 100 by 64.
        rects[0] = new Rect(Screen.width * 0.01f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        rects[1] = new Rect(Screen.width * 0.12f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        rects[2] = new Rect(Screen.width * 0.23f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        rects[3] = new Rect(Screen.width * 0.34f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        rects[4] = new Rect(Screen.width * 0.45f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        rects[5] = new Rect(Screen.width * 0.56f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        rects[6] = new Rect(Screen.width * 0.67f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        rects[7] = new Rect(Screen.width * 0.78f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        rects[8] = new Rect(Screen.width * 0.89f, Screen.width * 0.066f / 14, Screen.width * 0.1f, Screen.width * 0.064f);
        // A missing key reads as an empty string, which does not equal "True", so the music starts
        // muted.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            musicSource.mute = false;
        }
        else
        {
            musicSource.mute = true;
        }
        // Same rule for the effects source: only the exact string "True" unmutes it.
        if (PlayerPrefs.GetString("SoundOn") == "True")
        {
            soundSource.mute = false;
        }
        else
        {
            soundSource.mute = true;
        }
    }
    
    /// <summary>
    /// Draws the colour bar, nine swatch buttons, the navigation buttons, the highlight on the
    /// current colour and the stat image of the selected car, in that order.
    /// </summary>
    public virtual void OnGUI()
    {
        // The bar is 0.076 of the width tall, a little taller than the swatches, which end at
        // 0.066/14 + 0.064 of the width.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.width * 0.076f), colorBarTexture);
        // The texture is drawn first and an invisible button with the same rectangle is laid over
        // it, so the picture itself acts as the button.
        GUI.DrawTexture(rects[0], blueTexture);
        if (GUI.Button(rects[0], string.Empty, emptyStyle))
        {
            Debug.Log("blue");
            // Recolours the body of the currently selected car right away.
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[0].color;
            // Stores the colour per car under "car" plus the index, so each car keeps its own
            // colour; picking swatch 0 on car 2 writes car2 = 0.
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 0);
            // Also stored under one shared key holding the last picked colour.
            PlayerPrefs.SetInt("selectedColor", 0);
            soundSource.PlayOneShot(buttonSound);
        }
        GUI.DrawTexture(rects[1], choclateTexture);
        if (GUI.Button(rects[1], string.Empty, emptyStyle))
        {
            Debug.Log("choclate");
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[1].color;
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 1);
            PlayerPrefs.SetInt("selectedColor", 1);
            soundSource.PlayOneShot(buttonSound);
        }
        GUI.DrawTexture(rects[2], cyanTexture);
        if (GUI.Button(rects[2], string.Empty, emptyStyle))
        {
            Debug.Log("cyan");
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[2].color;
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 2);
            PlayerPrefs.SetInt("selectedColor", 2);
            soundSource.PlayOneShot(buttonSound);
        }
        GUI.DrawTexture(rects[3], greenTexture);
        if (GUI.Button(rects[3], string.Empty, emptyStyle))
        {
            Debug.Log("green");
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[3].color;
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 3);
            PlayerPrefs.SetInt("selectedColor", 3);
            soundSource.PlayOneShot(buttonSound);
        }
        GUI.DrawTexture(rects[4], magendaTexture);
        if (GUI.Button(rects[4], string.Empty, emptyStyle))
        {
            Debug.Log("magenda");
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[4].color;
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 4);
            PlayerPrefs.SetInt("selectedColor", 4);
            soundSource.PlayOneShot(buttonSound);
        }
        GUI.DrawTexture(rects[5], OrangeTexture);
        if (GUI.Button(rects[5], string.Empty, emptyStyle))
        {
            Debug.Log("orange");
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[5].color;
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 5);
            PlayerPrefs.SetInt("selectedColor", 5);
            soundSource.PlayOneShot(buttonSound);
        }
        GUI.DrawTexture(rects[6], pinkTexture);
        if (GUI.Button(rects[6], string.Empty, emptyStyle))
        {
            Debug.Log("pink");
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[6].color;
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 6);
            PlayerPrefs.SetInt("selectedColor", 6);
            soundSource.PlayOneShot(buttonSound);
        }
        GUI.DrawTexture(rects[7], redTexture);
        if (GUI.Button(rects[7], string.Empty, emptyStyle))
        {
            Debug.Log("red");
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[7].color;
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 7);
            PlayerPrefs.SetInt("selectedColor", 7);
            soundSource.PlayOneShot(buttonSound);
        }
        GUI.DrawTexture(rects[8], yellowTexture);
        if (GUI.Button(rects[8], string.Empty, emptyStyle))
        {
            Debug.Log("yellow");
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[8].color;
            PlayerPrefs.SetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 8);
            PlayerPrefs.SetInt("selectedColor", 8);
            soundSource.PlayOneShot(buttonSound);
        }
        // Button positions mix width for size and height for vertical placement, so on very wide
        // or tall screens they may overlap other elements.
        if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.8f, Screen.width * 0.25f, Screen.width * 0.065f), string.Empty, backTexture))
        {
            Debug.Log("press");
            soundSource.PlayOneShot(buttonSound);
            // Scene 0 is loaded asynchronously; the GUI keeps drawing until the load finishes.
            Application.LoadLevelAsync(0);
        }
        if (GUI.Button(new Rect(Screen.width - (Screen.width * 0.26f), Screen.height * 0.8f, Screen.width * 0.25f, Screen.width * 0.065f), string.Empty, continueTexture))
        {
            Debug.Log("press");
            soundSource.PlayOneShot(buttonSound);
            Application.LoadLevelAsync(2);
        }
        // Steps the index up: 0 to 1, 1 to 2, 2 to 3, and 3 wraps to 0.
        if (GUI.Button(new Rect(Screen.width * 0.05f, Screen.height * 0.55f, Screen.width * 0.1f, Screen.width * 0.07f), string.Empty, leftTexture))
        {
            soundSource.PlayOneShot(buttonSound);
            Debug.Log("press");
            // The old car is hidden before the index changes, so only one car stays active.
            cars[PlayerPrefs.GetInt("selectedCar", 0)].active = false;
            if (PlayerPrefs.GetInt("selectedCar", 0) == 3)
            {
                PlayerPrefs.SetInt("selectedCar", 0);
            }
            else
            {
                PlayerPrefs.SetInt("selectedCar", PlayerPrefs.GetInt("selectedCar", 0) + 1);
            }
            cars[PlayerPrefs.GetInt("selectedCar", 0)].active = true;
        }
        // Steps the index down, with 0 wrapping to 3.
        if (GUI.Button(new Rect(Screen.width * 0.85f, Screen.height * 0.55f, Screen.width * 0.1f, Screen.width * 0.07f), string.Empty, rightTexture))
        {
            Debug.Log("press");
            soundSource.PlayOneShot(buttonSound);
            cars[PlayerPrefs.GetInt("selectedCar", 0)].active = false;
            if (PlayerPrefs.GetInt("selectedCar", 0) == 0)
            {
                PlayerPrefs.SetInt("selectedCar", 3);
            }
            else
            {
                PlayerPrefs.SetInt("selectedCar", PlayerPrefs.GetInt("selectedCar", 0) - 1);
            }
            // Reapplies the new car's stored colour to its body before the car is shown.
            body[PlayerPrefs.GetInt("selectedCar", 0)].GetComponent<Renderer>().material.color = colors[PlayerPrefs.GetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 0)].color;
            cars[PlayerPrefs.GetInt("selectedCar", 0)].active = true;
        }
        // Drawn after the swatch buttons so the selection marker sits on top of the swatch of the
        // selected car's saved colour; a saved value above 8 throws here.
        GUI.DrawTexture(rects[PlayerPrefs.GetInt("car" + PlayerPrefs.GetInt("selectedCar", 0), 0)], selectTexture);
        // Shows the stat image for the selected car, so carParameters needs one entry per car.
        GUI.DrawTexture(new Rect(0, Screen.width * 0.1f, Screen.width * 0.3f, Screen.width * 0.2f), carParameters[PlayerPrefs.GetInt("selectedCar", 0)]);
    }
    
    public virtual void Update()
    {
        // Escape loads scene 2, the same scene as Continue.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevelAsync(2);
        }
    }
}
