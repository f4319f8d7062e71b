using UnityEngine;

/// <summary>
/// Restores sound on scene start unless the player muted it.
/// </summary>
public class resumevolume : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		if(!sceneManager.mute)
		{
			AudioListener.volume = 1;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
