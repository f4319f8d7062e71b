/*
 * Handles the pause button. pause toggles paused; on pausing it freezes time, mutes audio, and
 * shows the pause menu, an interstitial and two native banners. On resuming it removes the
 * banners, restores time and volume, and hides the menu. Start resets time scale and volume to 1
 * so a scene entered after a pause or game over runs normally, and it initialises the ad SDKs.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
using UnityEngine.Advertisements;
using Heyzap;

public class PauseScript : MonoBehaviour
{
    public GameObject pausemenu;

    public bool paused;

	void Start () 
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;
		 admob.Admob.Instance().initAdmob("YOUR_ADMOB_AD_UNIT_ID","YOUR_ADMOB_AD_UNIT_ID");
        admob.Admob.Instance().loadInterstitial();
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
		 paused = false;
	}
	
	
	void Update () 
	{
		
		
	}
	
	
	public void pause()
	{
		// The same button both pauses and resumes, so the UI must call pause exactly once per
		// press.
		paused = !paused;
		
		if(paused)
		{
			Time.timeScale = 0;
			AudioListener.volume = 0;
			
			pausemenu.SetActive(true);

			 // The first source reporting ready is shown. Otherwise the last one is asked to show
			 // without a check.
			 if (Advertisement.IsReady()) 
                {
                	 Advertisement.Show();
                }
                else if(AppLovin.IsPreloadedInterstitialVideo())
                {
                   AppLovin.ShowInterstitial();
                }
                else 
                {
                   HZInterstitialAd.Show();
                }

          admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.BOTTOM_LEFT,0 ,"YOUR_ADMOB_NATIVE_LARGE_ID","Nativelarge_RIGHT");
          admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_RIGHT,0 ,"YOUR_ADMOB_NATIVE_SMALL_ID","Nativesmall_right");    
		}
		
		else if(!paused)
		{
			// Banners are removed by the ids given when they were shown with
			// showNativeBannerRelative.
			admob.Admob.Instance().removeNativeBanner("Nativelarge_RIGHT");
			admob.Admob.Instance().removeNativeBanner("Nativelarge_left");
			admob.Admob.Instance().removeNativeBanner("Nativesmall_right");
			Time.timeScale = 1;
			AudioListener.volume = 1;
			pausemenu.SetActive(false);		
		}
	}
}
