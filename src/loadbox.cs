/*
 * Loads cargo when an object tagged "Player" enters: it shows the fade, then after 1.5 s freezes
 * the car's physics and controller and activates the load. Three seconds later it returns control,
 * hides the fade and disables this trigger so the sequence happens once.
 */
using UnityEngine;
using System.Collections;


public class loadbox : MonoBehaviour
{
	
	public GameObject load;
    public GameObject fade;
	public GameObject car;
    
	
 
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	    
	    
	}
	
	
	void OnTriggerEnter (Collider other) 
	{
		if (other.tag == "Player") 
		{

			car = GameObject.FindGameObjectWithTag("Player");
			fade.SetActive(true);
			StartCoroutine(loadluggage());
		}
		
	}
    
    
    IEnumerator loadluggage()
    {
    yield return new WaitForSeconds(1.5f);
	car.gameObject.GetComponent<Rigidbody>().isKinematic = true; 
	car.gameObject.GetComponent<RCCCarControllerV2>().enabled = false; 
	load.SetActive(true);

    yield return new WaitForSeconds(1f);
	yield return new WaitForSeconds(2f);
	
	
	car.gameObject.GetComponent<RCCCarControllerV2>().enabled = true;
	car.gameObject.GetComponent<Rigidbody>().isKinematic = false; 
    fade.SetActive(false);
    
    gameObject.SetActive(false);
   
    }
}
