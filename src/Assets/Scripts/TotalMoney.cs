using UnityEngine;
using UnityEngine.UI;

public class TotalMoney : MonoBehaviour {
	private float money;
	// Use this for initialization
	void Start () {

	}
	// Update is called once per frame
	void Update () {
		money = PlayerPrefs.GetFloat("money");
		// "0$" rounds to a whole number and appends a dollar sign.
		GetComponent<Text>().text = money.ToString("0$");
	}
}
