using UnityEngine;

public class scoreMenuScript : MonoBehaviour {
	private bool animate;
	public UnityEngine.UI.Text ScoreText;
	private float temp;

	// Use this for initialization
	void Start () {
		animate=false;
	}
	
	// Update is called once per frame
	void Update () {
		if(playerControl.crash){
			animate=true;
		}

		if(animate){
			temp = Mathf.Lerp(temp,playerControl.score,Time.deltaTime*3f);
			ScoreText.text = Mathf.CeilToInt(temp).ToString();
		}
	}
}
