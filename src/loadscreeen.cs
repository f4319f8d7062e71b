/*
 * Loads the scene named "playarea 2" as soon as this object starts.
 */
using UnityEngine;

public class loadscreeen : MonoBehaviour 
{

	void Start () 
	{
		Application.LoadLevel("playarea 2");
	}
	

	void Update () 
	{
	
	}
}
