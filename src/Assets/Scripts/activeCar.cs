using UnityEngine;


public class activeCar : MonoBehaviour {
	private GameObject[] cars; 
	// Use this for initialization
	void Awake () {
		// Only the car whose name matches the saved currentCar stays active.
		cars = GameObject.FindGameObjectsWithTag("Player"); 
		foreach (GameObject car in cars) {
			if(car.name == PlayerPrefs.GetString("currentCar")){
				car.SetActive(true);
			}
			else{
				car.SetActive(false);
			}
		}
	}

	// Update is called once per frame
	void Update () {

	}

}
