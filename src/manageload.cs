/*
 * Hides uperbox and uperbarel when the scene starts, and nothing here shows them again.
 */
using UnityEngine;

public class manageload : MonoBehaviour 
{
	public GameObject uperbox;
	public GameObject uperbarel;
	
	void Start () 
	{
		uperbox.SetActive(false);
		uperbarel.SetActive(false);

	}
	
	
	void Update () 
	{
	
	}
}
