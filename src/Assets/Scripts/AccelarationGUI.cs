/*
 * Slowly turns the object tagged car and shows its saved speed level on a slider every frame. It
 * also sells speed upgrades for 500 money each, but only for a purchased car. Money is seeded with
 * 5000 on first start.
 */
using UnityEngine;
using UnityEngine.UI;
public class AccelarationGUI : MonoBehaviour {
	private float level;
	private float tmpSpeed;

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("money")) {
			PlayerPrefs.SetFloat("money",5000);
		}
	}
	
	// Update is called once per frame
	void Update () {
		GameObject car = GameObject.FindGameObjectWithTag("car");
		car.transform.Rotate(Vector3.up * Time.deltaTime * -10f);

		if (PlayerPrefs.HasKey((car.name+"Speed"))) {
			level = PlayerPrefs.GetFloat(car.name+"Speed");
		}
		else{
			level = 0.5f;
		}
		gameObject.GetComponent<Slider>().value = level;

	}
	public void UpGradeSpeed(){
		if(PlayerPrefs.GetFloat("money") >= 500){
			GameObject car = GameObject.FindGameObjectWithTag("car");
			if(car.GetComponent<carProperties>()._isPurhased){
				PlayerPrefs.SetFloat("money",PlayerPrefs.GetFloat("money") - 500);

				tmpSpeed = PlayerPrefs.GetFloat((car.name+"Speed"));
				// An unset speed reads as 0, so it restarts from 0.5, and the first upgrade stores
				// 0.525.
				if(tmpSpeed <= 0){
					tmpSpeed = 0.5f;
				}
				tmpSpeed *= 1.05f;
				PlayerPrefs.SetFloat((car.name+"Speed"),tmpSpeed);
			}
		}
	}
}
