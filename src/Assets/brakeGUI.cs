using UnityEngine;
using UnityEngine.UI;

public class brakeGUI : MonoBehaviour {

    private float level;
    private float tmpBrake;

    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        //displays state of upgrade
        GameObject carVar = GameObject.FindGameObjectWithTag("car");
        // The key is per car name, so each car keeps its own brake level.
        if (PlayerPrefs.HasKey(carVar.name + "Brake"))
        {
            level = PlayerPrefs.GetFloat(carVar.name + "Brake");
        }
        else
            level = 0.2f;

        GetComponent<Slider>().value = level;
	}

    //function used to increase brake after button press
    public void UpGradeSpeed()
    {
        //if user has enough money
        if (PlayerPrefs.GetFloat("money") >= 500)
        {
           
            //find car game object and get the skin the player currently has selected
            GameObject carVar = GameObject.FindGameObjectWithTag("car");

            //if they have bought the selected skin
            if (carVar.GetComponent<carProperties>()._isPurhased)
            {
                //update the level of brake and update the player preferences
                PlayerPrefs.SetFloat("money", PlayerPrefs.GetFloat("money") - 500);
                tmpBrake = PlayerPrefs.GetFloat(carVar.name + "Brake");

                // GetFloat returns 0 when no key is saved, so a car's first upgrade starts from
                // the same 0.2 default Update shows.
                if (tmpBrake <= 0)
                    tmpBrake = 0.2f;

                // Each purchase compounds by 5 percent, so 0.2 becomes 0.21, then 0.2205.
                tmpBrake = tmpBrake * (1.05f);
                PlayerPrefs.SetFloat(carVar.name + "Brake", tmpBrake);
            }
           
        }
    }


}
