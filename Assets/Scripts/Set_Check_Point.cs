/*
 * Adds the name of each CheckPoint-tagged trigger entered to a comma-separated PlayerPrefs list,
 * once per name, and shows a completion message.
 */
using UnityEngine;
using System.Collections;

public class Set_Check_Point : MonoBehaviour {
	public GUIText guitext;
	string key = "Check_Point";
	
	void OnTriggerEnter(Collider other) {
		Debug.Log("Tomas: ");
		if(other.gameObject.tag == "CheckPoint") {
			string Temp = PlayerPrefs.GetString(key);
			string[] Comp = Temp.Split(',');
			System.Collections.ArrayList List = new System.Collections.ArrayList(Comp);
			
			// An empty store starts the list without a leading comma.
			if(Temp == string.Empty || Temp == null)
			{
				Temp =  other.gameObject.name;
			}
			else
			{
				// Whole entries are compared, so "CP1" does not match "CP10".
				if(!List.Contains(other.gameObject.name)){
					Temp = Temp+','+other.gameObject.name;
				}
			}
			PlayerPrefs.SetString(key, Temp);
			guitext.text = other.gameObject.name+" Completed";
		}
		
	}
}
