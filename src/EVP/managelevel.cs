/*
 * Places the player's vehicle at the start of the chosen mission and aims the car camera at it.
 * Start launches startgame, which waits 0.1 s, finds the object tagged "bus" and dispatches on the
 * static sceneManager.level to one of level1 to level15. sceneManager.level is set by the menu
 * before this scene loads. Each level method activates that level's content object and moves the
 * vehicle to a spawn pose, and the camera is then snapped to the vehicle and given it as its
 * target. A level value outside 1 to 15 activates nothing and leaves the vehicle where the scene
 * placed it.
 */
using UnityEngine;
using System.Collections;


namespace EVP    
{

	public class managelevel : MonoBehaviour 
	{
	
	/// <summary>
	/// Per-level content roots. Only the chosen one is switched on here, and none is switched off.
	/// </summary>
	public GameObject L1;
	public GameObject L2;
	public GameObject L3;
	public GameObject L4;
	public GameObject L5;
	public GameObject L6;
	public GameObject L7;
	public GameObject L8;
	public GameObject L9;
	public GameObject L10;
	public GameObject L11;
	public GameObject L12;
	public GameObject L13;
	public GameObject L14;
	public GameObject L15;
	/// <summary>
	/// startgame overwrites this with the tag lookup, so any value set in the Inspector is replaced
	/// once the coroutine runs.
	/// </summary>
	public GameObject player;
	public GameObject camera1;
	

	/// <summary>
	/// Spawn markers for levels 1 to 12: level N copies the position and rotation of refN. Levels
	/// 13 to 15 use coordinates written in code instead.
	/// </summary>
	public GameObject ref1;
	public GameObject ref2;
	public GameObject ref3;
	public GameObject ref4;
	public GameObject ref5;
	public GameObject ref6;
	
	public GameObject ref7;
	public GameObject ref8;
	public GameObject ref9;
	public GameObject ref10;
	
	public GameObject ref11;
	public GameObject ref12;
	
	public bool c;
	
	public AudioClip impact;
	public AudioSource audioSrc;




		void Start () 
		{
		StartCoroutine(startgame());
		}
		
		


		void Update () 
		{
		}
		
		




    IEnumerator startgame()
	{
		// The wait moves the lookup past the first frame, so an object tagged "bus" created during
		// scene start can be found. With no match, player is null and the following calls throw.
		yield return new WaitForSeconds(0.1f);

		player = GameObject.FindGameObjectWithTag("bus");

		// Example: after sceneManager.mission7 sets level to 7, this chain reaches level7, which
		// activates L7 and places the vehicle at ref7.
		if(sceneManager.level == 1)
		{
			level1();
		}
		
		else if(sceneManager.level == 2)
		{
			level2();
		}
		
		else if(sceneManager.level == 3)
		{
			level3();
		}

		else if(sceneManager.level == 4)
		{
			level4();
		}

		else if(sceneManager.level == 5)
		{
			level5();
		}

		else if(sceneManager.level == 6)
		{
			level6();
		}
		
		else if(sceneManager.level == 7)
		{
			level7();
		}

		else if(sceneManager.level == 8)
		{
			level8();
		}

		else if(sceneManager.level == 9)
		{
			level9();
		}

		else if(sceneManager.level == 10)
		{
			level10();
		}
		
		else if(sceneManager.level == 11)
		{
			level11();
		}
		else if(sceneManager.level == 12)
		{
			level12();
		}
		else if(sceneManager.level == 13)
		{
			level13();
		}
		else if(sceneManager.level == 14)
		{
			level14();
		}
		else if(sceneManager.level == 15)
		{
			level15();
		}

	    
	    // This runs after placement so the camera starts at the spawn pose rather than where the
	    // vehicle was. It requires camera1 to carry an RCCCarCamera component.
	    camera1.transform.position = player.transform.position;
		camera1.transform.rotation = player.transform.rotation;
		camera1.GetComponent<RCCCarCamera>().playerCar = player.transform;


}

	public void level1()
	{

     L1.SetActive(true);
	 Debug.Log("1 is called");
	 player.transform.position = ref1.transform.position;
	 player.transform.rotation = ref1.transform.rotation;
		}

	public void level2()
	{
     L2.SetActive(true);
	 player.transform.position = ref2.transform.position;
	 player.transform.rotation = ref2.transform.rotation;
		}

public void level3()
	{
     L3.SetActive(true);
	 player.transform.position = ref3.transform.position;
	 player.transform.rotation = ref3.transform.rotation;
		}

public void level4()
	{
     L4.SetActive(true);
	 player.transform.position = ref4.transform.position;
	 player.transform.rotation = ref4.transform.rotation;
		}

public void level5()
	{
     L5.SetActive(true);
	 player.transform.position = ref5.transform.position;
	 player.transform.rotation = ref5.transform.rotation;
		}

public void level6()
	{
     L6.SetActive(true);
	 player.transform.position = ref6.transform.position;
	 player.transform.rotation = ref6.transform.rotation;
		}
		
public void level7()
	{
     L7.SetActive(true);
	 player.transform.position = ref7.transform.position;
	 player.transform.rotation = ref7.transform.rotation;
		}

public void level8()
	{
     L8.SetActive(true);
	 player.transform.position = ref8.transform.position;
	 player.transform.rotation = ref8.transform.rotation;
		}

public void level9()
	{
     L9.SetActive(true);
	 player.transform.position = ref9.transform.position;
	 player.transform.rotation = ref9.transform.rotation;
		}

public void level10()
	{
     L10.SetActive(true);
	 player.transform.position = ref10.transform.position;
	 player.transform.rotation = ref10.transform.rotation;
		}
		
public void level11()
	{
     L11.SetActive(true);
	 player.transform.position = ref11.transform.position;
	 player.transform.rotation = ref11.transform.rotation;
		}
public void level12()
	{
     L12.SetActive(true);
	 player.transform.position = ref12.transform.position;
	 player.transform.rotation = ref12.transform.rotation;
		}
public void level13()
	{
     L13.SetActive(true);
	 // Levels 13 to 15 take fixed world coordinates and a yaw-only rotation rather than a marker,
	 // so moving their spawn means editing these numbers.
	 player.transform.position = new Vector3(319.38f,9.420263f,170.06f);
	 player.transform.rotation = Quaternion.Euler(0f, 346f, 0f);
		}

    public void level14()
	{
     L14.SetActive(true);
	 player.transform.position = new Vector3(415.13f,9.420263f,171.943f);
	 player.transform.rotation = Quaternion.Euler(0f, 273.84f, 0f);
		}

	public void level15()
	{
     L15.SetActive(true);
	 player.transform.position = new Vector3(400.21f,9.420263f,216.605f);
	 player.transform.rotation = Quaternion.Euler(0f, 273.84f, 0f);
		}

	
}
	
}
