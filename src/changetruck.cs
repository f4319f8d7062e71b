/*
 * Shows one of four vehicle models according to the static trucknum, which Update reapplies every
 * frame. Two buttons step the choice forward or back with wraparound and a click sound.
 */
using UnityEngine;

public class changetruck : MonoBehaviour 
{
	public AudioClip impact;
	public AudioSource audio;

	public GameObject red;
	public GameObject blue;
	public GameObject pak;
	public GameObject london;
	
	/// <summary>
	/// This is static so the choice can be set from elsewhere. Any value outside 1 to 4, including
	/// the initial 0, leaves all four models as they are.
	/// </summary>
	public static int trucknum;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(trucknum == 1)
		{
			red.SetActive(true);
			blue.SetActive(false);
			pak.SetActive(false);
			london.SetActive(false);
		}
		
		else if (trucknum == 2)
		{
			red.SetActive(false);
			blue.SetActive(true);
			pak.SetActive(false);
			london.SetActive(false);
		}
		
		else if (trucknum == 3)
		{
			red.SetActive(false);
			blue.SetActive(false);
			pak.SetActive(true);
			london.SetActive(false);
		}
		
		else if (trucknum == 4)
		{
			red.SetActive(false);
			blue.SetActive(false);
			pak.SetActive(false);
			london.SetActive(true);
		}
	}
	
	public void changetruck1()
	{
		audio.PlayOneShot(impact,0.7F);
		// Example: 4 becomes 5 and wraps to 1, and from 0 the first press gives 1.
		trucknum = trucknum + 1;
		
		if(trucknum == 5)
		{
			trucknum = 1;
		}
	}
	
	public void changetruck2()
	{
		audio.PlayOneShot(impact,0.7F);
		trucknum = trucknum - 1;
		
		// Wraps backward from 1, or from no choice yet (0), to 4.
		if(trucknum < 1)
		{
			trucknum = 4;
		}
	}
}
