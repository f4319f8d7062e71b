using UnityEngine;

/// <summary>
/// Turns camera drag off while racing and back on when braking.
/// </summary>
public class dragable : MonoBehaviour 
{
    public static bool racevar;

	// Use this for initialization
	void Start () 
	{
	 racevar = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	
	public void race()
	{
	   racevar = true;
	   CameraMove.canDrag = false;
	}
	
	public void brake()
	{
	   racevar = false;
	   CameraMove.canDrag = true;
	}
}
