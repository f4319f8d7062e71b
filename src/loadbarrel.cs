using UnityEngine;

/// <summary>
/// Has no behaviour.
/// </summary>
public class loadbarrel : MonoBehaviour 
{
	public GameObject loadtodisable;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
