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
        // GetKey is true every frame while held, so loading can be requested repeatedly.
        if (Input.GetKey(KeyCode.Mouse0))
        {
            loadMenuLevel();
        }
        if (Input.GetKey(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
