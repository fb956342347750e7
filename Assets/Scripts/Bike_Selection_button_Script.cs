/*
 * Scales a GUITexture button to the press size while the first touch (on Android) or the left
 * mouse button (in the Windows editor) is over it, and back to normal on release. Update maps each
 * input phase to a target size, and checkHitImage hit-tests the pointer to apply it.
 */
using UnityEngine;

public class Bike_Selection_button_Script : MonoBehaviour {
	bool playOnce;
	public Vector3 normal;
	public Vector3 press;
	/// <summary>
	/// Read once when the component is created, so the Android and editor branches are fixed for
	/// its lifetime.
	/// </summary>
	RuntimePlatform platform = Application.platform;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(platform == RuntimePlatform.Android){
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began )
				{
					playOnce = false;
					checkHitImage(Input.GetTouch(0).position,press);
				}
				if (Input.GetTouch(0).phase == TouchPhase.Moved )
				{
					checkHitImage(Input.GetTouch(0).position,press);
				}
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					// On release both branches of checkHitImage give normal.
					checkHitImage(Input.GetTouch(0).position,normal);
				}
			}
		}else if(platform == RuntimePlatform.WindowsEditor){
			if (Input.GetMouseButtonDown(0))
			{
				playOnce = false;
				checkHitImage(new Vector2(Input.mousePosition.x,Input.mousePosition.y),press);
			}
			if (Input.GetMouseButton(0))
			{
				checkHitImage(new Vector2(Input.mousePosition.x,Input.mousePosition.y),press);
			}
			if (Input.GetMouseButtonUp(0))
			{
				checkHitImage(new Vector2(Input.mousePosition.x,Input.mousePosition.y),normal);
			}	
		}
	}
	/// <summary>
	/// A point outside the texture always restores normal, so dragging off the button unpresses it.
	/// </summary>
	void checkHitImage(Vector2 position,Vector3 size){
		if(	transform.GetComponent<GUITexture>().HitTest(position)){
			transform.localScale = size;
		}
		else{
			transform.localScale = normal;
		}
	}
}
