using UnityEngine;

/// <summary>
/// Turns its own object off on start.
/// </summary>
public class disablepath : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
	{

		
	}
}
