/*
 * Runs the passenger drop-off: when an object tagged "Player" enters, it hides the marker sprite
 * and runs camswitch. camswitch freezes the bus, swaps seated passengers for walking ones and
 * raises the static drop1 flag read by the walking scripts. About 5.9 s later it fades, restores
 * the car camera and physics, and zeroes levelndscript.totalenemy so the level-end check fires. It
 * then mutes audio, disables this object and shows an interstitial plus two native banners. Start
 * resets drop1 and initialises the ad SDKs.
 */
using UnityEngine;
using System.Collections;
using admob;
using UnityEngine.Advertisements;
using Heyzap;

public class drop : MonoBehaviour 
{
	public AudioClip impact;
	public AudioSource audio;

    public static bool drop1;

	public GameObject animatedcam;
	public GameObject rcccam;
	public GameObject fade;
	public GameObject passangers;
	public GameObject passangers1;
	public GameObject passangers2;
	public GameObject passangers3;
	
	public GameObject Gola;

	public GameObject seatedPasasangers;
	public GameObject seatedPasasangers1;
	public GameObject seatedPasasangers2;

	public GameObject p;

	void Start () 
	{
	  drop1 = false;
	  // This is found once by tag, so the object tagged "bus" must exist when this Start runs or
	  // camswitch fails on p.
	  p = GameObject.FindGameObjectWithTag("bus");
	  admob.Admob.Instance().initAdmob("YOUR_ADMOB_AD_UNIT_ID","YOUR_ADMOB_AD_UNIT_ID");
      admob.Admob.Instance().loadInterstitial();
     Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID");
        AppLovin.SetSdkKey("YOUR_APPLOVIN_SDK_KEY");
        AppLovin.InitializeSdk();
        AppLovin.PreloadInterstitial();
        HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
        HZInterstitialAd.Fetch();
     }
	 void Update () 
	{
	}
	
	
	void OnTriggerEnter (Collider other) 
	{
		
		if (other.tag == "Player") 
		{
		 Gola.GetComponent<SpriteRenderer>().enabled =false;
		 StartCoroutine(camswitch());
		}
	}
	
	
	IEnumerator camswitch()
	{
	
	
	yield return new WaitForSeconds(1);
	// Making the body kinematic stops physics from moving the vehicle while passengers get off. It
	// is released after the fade.
	p.GetComponent<Rigidbody>().isKinematic = true;
	audio.PlayOneShot(impact,0.7F);
	
	
    seatedPasasangers.SetActive(false);
    seatedPasasangers2.SetActive(false);
    seatedPasasangers1.SetActive(false);
    
	passangers.SetActive(true);
    passangers1.SetActive(true);
    passangers2.SetActive(true);
    passangers3.SetActive(true);
   
	drop1 = true;
	
	yield return new WaitForSeconds(5);
	
	
	yield return new WaitForSeconds(0.6f);
	fade.SetActive(true);
	yield return new WaitForSeconds(0.3f);
	
	rcccam.SetActive(true);
	rcccam.GetComponent<RCCCarCamera>().enabled =true;
	
	p.GetComponent<Rigidbody>().isKinematic = false;

   // Zeroing the shared count is what lets levelndscript's Update see no enemies left and end the
   // mission.
   levelndscript.totalenemy = 0;
   AudioListener.volume = 0;
    
    // The ad calls below still run, because the coroutine reaches its end without another yield.
    gameObject.SetActive(false);
    // The first ready source is shown. The last branch shows whatever that SDK has and then
    // requests another.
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
       admob.Admob.Instance().showInterstitial();
       admob.Admob.Instance().loadInterstitial();
    }
     admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.BOTTOM_LEFT,0 ,"YOUR_ADMOB_NATIVE_LARGE_ID","Nativelarge_RIGHT");
     admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,80), admob.AdPosition.TOP_RIGHT,0 ,"YOUR_ADMOB_NATIVE_SMALL_ID","Nativesmall_right");
	}
}
