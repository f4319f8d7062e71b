using UnityEngine;
using System.Collections;

/// <summary>
/// Minimap toggle; the map is hidden 1.5 seconds after start.
/// </summary>
public class hidemap : MonoBehaviour 
{
	private GameObject map;
	
	private bool mapstate;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(hideminimap());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	public void hidemap1()
	{
		// A press before the map is found does nothing.
		if(map == null) return;
		
		// mapstate starts false and the map starts hidden, so the first press shows it.
		if(mapstate)
		{
			map.SetActive (false);
			mapstate =! mapstate;
		}
		
		else
		{
			map.SetActive(true);
			mapstate =! mapstate;
		}
	}
	
	
	
	/// <summary>
	/// The delay lets the object tagged "map" exist before the lookup; a press before then does
	/// nothing.
	/// </summary>
	IEnumerator hideminimap()
	{
		yield return new WaitForSeconds(1.5f);
		map = GameObject.FindGameObjectWithTag("map");
		map.SetActive(false);
	}
}
