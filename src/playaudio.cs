using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the message clip once, 1.5 seconds after start.
/// </summary>
public class playaudio : MonoBehaviour 
{
    
    public AudioClip message;
    public AudioSource audioS;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(playaudio1());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	
	   IEnumerator playaudio1()
   {
   	yield return new WaitForSeconds(1.5f);
   	// Uses this object's AudioSource.
   	GetComponent<AudioSource>().PlayOneShot(message,1f);
   }
	
}
