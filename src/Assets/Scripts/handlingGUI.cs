/*
 * Shows the tagged car's saved handling level on a slider every frame and sells handling upgrades
 * for 500 money each, only for a purchased car.
 */
using UnityEngine;
using UnityEngine.UI;
public class handlingGUI : MonoBehaviour {
	private float level;
	private float tmpHandling;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		GameObject car = GameObject.FindGameObjectWithTag("car");
		if (PlayerPrefs.HasKey((car.name+"Handling"))) {
			level = PlayerPrefs.GetFloat(car.name+"Handling");
		}
		else{
			level = 0.25f;
		}
		gameObject.GetComponent<Slider>().value = level;
		
	}
	public void UpGradeSpeed(){
		if(PlayerPrefs.GetFloat("money") >= 500){
			GameObject car = GameObject.FindGameObjectWithTag("car");
			if(car.GetComponent<carProperties>()._isPurhased){
				PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money") - 500);

				tmpHandling = PlayerPrefs.GetFloat((car.name+"Handling"));
				// A missing or non-positive saved value restarts from 0.25, so the first upgrade
				// stores 0.2625, and each later one multiplies by 1.05 again.
				if(tmpHandling <= 0){
					tmpHandling = 0.25f;
				}
				tmpHandling *= 1.05f;
				PlayerPrefs.SetFloat((car.name+"Handling"),tmpHandling);
			}
		}
	}
}
