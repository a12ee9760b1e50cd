/*
 * Binds a toggle to the saved "use" value: checked on start if it equals useButtons, and saving
 * useButtons each frame while on.
 */
using UnityEngine;
using UnityEngine.UI;
public class contol : MonoBehaviour {
	public int useButtons;
	void Start () {
		if(PlayerPrefs.HasKey("use")){
			if(PlayerPrefs.GetInt("use") == useButtons){
				GetComponent<Toggle>().isOn = true;
			}
			else{
				GetComponent<Toggle>().isOn = false;
			}
		}
	}
	void Update(){
		if(GetComponent<Toggle>().isOn){
			PlayerPrefs.SetInt("use",useButtons);
		}
	}
}
