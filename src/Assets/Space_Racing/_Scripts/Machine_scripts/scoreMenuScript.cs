using UnityEngine;

public class scoreMenuScript : MonoBehaviour {
	private bool animate;
	public UnityEngine.UI.Text ScoreText;
	private float shownScore;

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
			// Each frame the shown score closes about 3×deltaTime of the gap. Once a crash is
			// seen, animate stays true.
			shownScore = Mathf.Lerp(shownScore,playerControl.score,Time.deltaTime*3f);
			ScoreText.text = Mathf.CeilToInt(shownScore).ToString();
		}
	}
}
