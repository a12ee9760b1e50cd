using UnityEngine;
using UnityEngine.UI;


public class upgradeleveldisplay : MonoBehaviour
{
    public Slider upGradeSlider;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // A slider value of 0.21 shows as "21"; the "0" format rounds to a whole number.
        GetComponent<Text>().text = (upGradeSlider.value*100).ToString("0");
	}
}
