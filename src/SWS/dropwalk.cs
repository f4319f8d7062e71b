using UnityEngine;

namespace SWS
{
/// <summary>
/// Passenger drop-off walk: waits for the drop flag, then starts moving.
/// </summary>
public class dropwalk : MonoBehaviour 
{

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	  if(drop.drop1)
	  {
	  	gameObject.GetComponent<Animator>().enabled = true;
	  	gameObject.GetComponent<splineMove>().enabled = true;
	  }
	}
}

}
