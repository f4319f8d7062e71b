using UnityEngine;

/// <summary>
/// On start, turns on the assigned load object.
/// </summary>
public class boxload : MonoBehaviour {

	public GameObject loadtodisable;
	
	// Use this for initialization
	void Start () 
	{
		loadtodisable.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
