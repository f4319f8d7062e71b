/*
 * Provides the menu and navigation actions wired to UI buttons. Each missionN shows the loading
 * panel, requests a scene load and stores N in the static level, which managelevel and
 * playarealockmanager read in the new scene. Odd levels up to 11 share one scene, even levels up
 * to 12 another, and 13 to 15 a third. The other methods reset the enemy count before leaving a
 * level, toggle the global listener volume with the static mute flag, show or hide settings, open
 * store pages and quit.
 */
using UnityEngine;
using admob;

public class sceneManager : MonoBehaviour 
{

	public GameObject loading;
	public GameObject setting;
	
	/// <summary>
	/// This is static so it survives the scene change. Setting it after LoadLevel still works
	/// because the load completes later, not inside the call.
	/// </summary>
	public static int level;
	/// <summary>
	/// resumevolume reads this, so a new scene restores volume only when the player has not muted.
	/// </summary>
	public static bool mute;
	
	void Start () 
	{
		AudioListener.volume = 1;
		
	}
	
	
	void Update () 
	{
	
	}
	
	public void mission1()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene 1");
		level = 1;
	}

 	public void mission2()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene");
		level = 2;
	}

  public void mission3()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene 1");
		level = 3;
	}

	public void mission4()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene");
		level = 4;
	}

	public void mission5()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene 1");
		level = 5;
	}

	public void mission6()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene");
		level = 6;
	}


	public void mission7()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene 1");
		level = 7;
	}

	public void mission8()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene");
		level = 8;
	}

	public void mission9()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene 1");
		level = 9;
	}


 	public void mission10()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene");
		level = 10;
	}

	public void mission11()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene 1");
		level = 11;
	}

	public void mission12()
	{
		loading.SetActive(true);	
		Application.LoadLevel("scene");
		level = 12;
	}

	public void mission13()
	{
		loading.SetActive(true);	
		Application.LoadLevel("NewDemo");
		level = 13;
	}

	public void mission14()
	{
		loading.SetActive(true);	
		Application.LoadLevel("NewDemo");
		level = 14;
	}

	public void mission15()
	{
		loading.SetActive(true);	
		Application.LoadLevel("NewDemo");
		level = 15;
	}
	
	public void BUSSselection()
	{
	// totalenemy is static and survives scene loads, so it is cleared here to keep this level's
	// count out of the next scene.
	levelndscript.totalenemy = 0;
	loading.SetActive(true);
	Application.LoadLevel("busselection");
	}
	
	public void sceneselection()
	{
	  levelndscript.totalenemy = 0;
	  Application.LoadLevel("selection_scene");
	  admob.Admob.Instance().showNativeBannerRelative(new admob.AdSize(280,250), admob.AdPosition.BOTTOM_RIGHT,0 ,"YOUR_ADMOB_NATIVE_LARGE_ID","Nativelarge_RIGHT");
	  }
	
	public void Gotomainmenu()
	{
		Application.LoadLevel("mainmenu");
	}
	
	public void playagain()
	{
		levelndscript.totalenemy = 0;
		// This reloads the current scene index. level keeps its value, so the same mission is set
		// up again.
		Application.LoadLevel(Application.loadedLevel);
	}
	
	public void soundon()
	{
		// AudioListener.volume is global, so this affects every scene until another script changes
		// it.
		AudioListener.volume = 1;
		mute = false;
	}
	
	
	public void soundoff()
	{
		AudioListener.volume = 0;
		mute = true;
	}
	
	public void settings()
	{
		setting.SetActive(true);
	}
	
    public void backsettings()
	{
		setting.SetActive(false);
	}

    public void moreapps()
	{
       Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
	}

    public void rateus()
	{
       Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.taxi.mountain.cars.extreme.offroad.apps");
	}
	
	public void Quitapp()
	{
		Application.Quit();
	}
}
