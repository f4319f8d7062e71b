/*
 * Ends a mission once no enemies remain. Enemy objects add to the static totalenemy and other
 * scripts zero it. Update shows the count and, after endcheck's 5 s grace, hides HUD parts, plays
 * the message once and starts missionend. missionend shows the level-complete panel after 5 s and
 * freezes time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;    

public class levelndscript : MonoBehaviour
{
	public  AudioClip message;	
	public AudioSource audioS;
	     
	private bool end;
	private  int time1;
	
	public static int killedenemy;
	public static int totalenemy;

	public Text enemyleft;
	public GameObject levelcomplete;
	public GameObject ROOTUI;
	public GameObject MINIMAP;
	public GameObject CANVASmaterial;
	
	void Start () 
	{
	    Time.timeScale = 1;
		StartCoroutine(endcheck());

	}
	
	
	void Update () 
	{   
		 enemyleft.text = "Enemy " + totalenemy;
	    
	    
	   // The time1 gate keeps a count that is still 0 at scene start, before enemies register,
	   // from ending the mission.
	   if(totalenemy <= 0 && time1 == 5)
		{
			CANVASmaterial.SetActive(false);
			MINIMAP.SetActive(false);

		   if(!end)
			{
				audioS.PlayOneShot(message,1);
				end = true;
			}
		   	
		   StartCoroutine(missionend());
		}
	    
	    
	    
	}
	
	
	

   IEnumerator missionend()
   {
   	yield return new WaitForSeconds(5);
    levelcomplete.SetActive(true);    
    ROOTUI.SetActive(false);
    Time.timeScale = 0;
   }
   
   IEnumerator endcheck()
   {
   yield return new WaitForSeconds(5);
   time1 = 5;
   }
	
	
	
	
}
