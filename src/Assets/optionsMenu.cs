using UnityEngine;

public class optionsMenu : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    // fade in animation
    public void fadeIn()
    {
        // The Animator needs a bool parameter named "in"; true drives the fade-in.
        GetComponent<Animator>().SetBool("in",true);
    }

    // fade out animation
    public void fadeOut()
    {
        GetComponent<Animator>().SetBool("in", false);
    }

}
