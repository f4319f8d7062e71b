using UnityEngine;

/// <summary>
/// Loops the walk animation.
/// </summary>
public class playanimation : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Called every frame; Play on an already playing clip has no visible effect.
		GetComponent<Animation>().Play("maleWalk");
	}
}
