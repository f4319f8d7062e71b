using UnityEngine;

/// <summary>
/// Resets the truck choice to the first model.
/// </summary>
public class redtruck : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		changetruck.trucknum = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
