/*
 * When the scene starts, this initialises AdMob. In the Game or mainMenu scene it then requests an
 * interstitial and starts a coroutine that shows the ad once it is ready. Entering Game also
 * removes the banner.
 */
using UnityEngine;
using System.Collections;

public class admobReklam : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        AdMob.init("YOUR_ADMOB_PUBLISHER_ID", "YOUR_ADMOB_PUBLISHER_ID");

        AdMob.init("YOUR_ADMOB_PUBLISHER_ID", "YOUR_ADMOB_PUBLISHER_ID");
        if (Application.loadedLevelName == "Game")
        {
            AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            StartCoroutine(ReklamGetir());
            AdMob.destroyBanner();
            Debug.Log("oyungecıs");


        }

        AdMob.init("YOUR_ADMOB_PUBLISHER_ID", "YOUR_ADMOB_PUBLISHER_ID");
        if (Application.loadedLevelName == "mainMenu")
        {
            AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            StartCoroutine(ReklamGetir());
            Debug.Log("menugecıs");
        }
    }


IEnumerator ReklamGetir() {

        bool wait = true;

        AdMob.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID", "YOUR_ADMOB_INTERSTITIAL_UNIT_ID");

        // Readiness is checked once per second. The loop ends only when an ad is ready, so display
        // follows at once. An ad that never loads keeps this polling indefinitely.
        while(wait) {
            wait = !AdMob.isInterstitalReady();
            yield return new WaitForSeconds(1.0f);
        }

        if(!wait){
            AdMob.displayInterstital();
        }
    }

}
