/*
 * Starts the ad SDK and, on request, shows an interstitial and adds 12250 to saved money, then
 * ignores requests for 15 seconds counted down in Update.
 */
using UnityEngine;

public class freeCash : MonoBehaviour {

	private float timeDelay;
	// Use this for initialization
	void Start () {
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		Debug.Log ("reklam_heyzap");
	}
	
	// Update is called once per frame
	void Update () {
		if (timeDelay > 0) {
			timeDelay -= Time.deltaTime;  
		}
	}

	public void ShowAd() {
		if (timeDelay <=0) {
			HZInterstitialAd.show("default");
			float money = PlayerPrefs.GetFloat("money") + 12250;
			PlayerPrefs.SetFloat("money",money);
			timeDelay = 15;
		}
	}
}
