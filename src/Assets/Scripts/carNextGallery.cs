/*
 * Shows one car from the cars array at a time, starting from the saved carIndex, and stores the
 * shown car's name as currentCar whenever it is purchased.
 */
using UnityEngine;

public class carNextGallery : MonoBehaviour {
	public GameObject[] cars; 
	private  int index;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("carIndex")){
			index = PlayerPrefs.GetInt("carIndex");
		}
		else{
			index = 0;
		}

		for (int i = 0; i <= cars.Length-1; i++) {
			if(i == index){
				cars[i].SetActive(true);
			}
			else{
				cars[i].SetActive(false);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i <= cars.Length-1; i++) {
			if(i == index){
				cars[i].SetActive(true);
				if(cars[i].GetComponent<carProperties>()._isPurhased){
					PlayerPrefs.SetString("currentCar",cars[i].name);
				}
			}
			else{
				cars[i].SetActive(false);
			}
		}
	}
	public void change(int value){
		// Wraps at both ends: -1 from 0 goes to the last car, and stepping past the last goes back
		// to 0.
		index += value;
		if(index < 0){
			index = cars.Length - 1;
		}
		if(index >= cars.Length){
			index = 0;
		}
	}
}
