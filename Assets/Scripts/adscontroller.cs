using UnityEngine;

public class adscontroller : MonoBehaviour {
	/// <summary>
	/// Static, so the pause interstitial shows once per run until something resets it.
	/// </summary>
	public static bool booladshandler = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(GUI_Script.isPause && booladshandler){
			AdsManager.SharedObject().ShowHeyzapInterstitial();
			booladshandler = false;
		}
		// These checks show an ad on every frame their flag stays set.
		if(GUI_Script.gameoverads){
			AdsManager.SharedObject().ShowUnityADS();
		}
		if(GUI_Script.levelcompleteads){
			AdsManager.SharedObject().ShowAdmobInterstitial();
		}
	}
}
