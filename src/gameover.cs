/*
 * Ends the run when an object tagged "Player" enters this trigger. It shows two native banners and
 * one interstitial, scales the object named "over" to full size, mutes audio and freezes time.
 * Start finds that object by name and initialises the ad SDKs so ads can load before the trigger
 * fires.
 */
using UnityEngine;
using admob;
using UnityEngine.Advertisements;
using Heyzap;

public class gameover : MonoBehaviour 
{
	public GameObject over1;

	// Use this for initialization
	void Start () 
	{
		over1 = GameObject.Find("over");

		 admob.Admob.Instance().initAdmob("YOUR_ADMOB_AD_UNIT_ID","YOUR_ADMOB_AD_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
     }
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerEnter (Collider other) 
	{
	 if(other.tag == "Player")
	 {
	 	 admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.BOTTOM_LEFT,0 ,"YOUR_ADMOB_GAMEOVER_NATIVE_LARGE_ID","Nativelarge_RIGHT");
         admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_RIGHT,0 ,"YOUR_ADMOB_GAMEOVER_NATIVE_SMALL_ID","Nativesmall_right");
	 
            // The first source reporting availability is shown, and the last branch is asked to
            // show without a check.
            if(HZInterstitialAd.isAvailable())
                {
                    HZInterstitialAd.Show();
                }
                 else if (Advertisement.IsReady()) 
                {
                	 Advertisement.Show();
                }
                else 
                {
                   AppLovin.ShowInterstitial();
                }

        Debug.Log("game is over");
	 	// The panel is revealed by scale rather than activation, so it must stay active for
	 	// GameObject.Find to locate it in Start.
	 	over1.transform.localScale = new Vector3(1,1,1);
	 	AudioListener.volume = 0;
	 	Time.timeScale = 0;
	 }
	}
}
