using UnityEngine;

public class SpalshScreen : MonoBehaviour {
	   public GameObject logo;
    
    
	
	// Use this for initialization
	void Start () {
        // Goes to the menu after two seconds unless a click loads it sooner.
        Invoke("loadMenuLevel", 2f);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }
	
	void loadMenuLevel () {
        Application.LoadLevelAsync("Menu");
	}

    void Update()
    {
        // A click loads the menu once, in place of the delayed load.
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            CancelInvoke("loadMenuLevel");
            loadMenuLevel();
        }
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
