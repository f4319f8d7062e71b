using UnityEngine;

/// <summary>
/// Pickup point: when the player arrives, every waiting passenger starts walking.
/// </summary>
public class pickup : MonoBehaviour 
{
    /// <summary>
    /// Static flag read every frame by passangerwalk to start the passengers walking.
    /// </summary>
    public static bool pick;

	void OnTriggerEnter (Collider other) 
	{
		if (other.tag == "Player") 
		{
		 pick = true;
		}
	}
}
