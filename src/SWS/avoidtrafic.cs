/*
 * Pauses the linked car's splineMove while an object tagged "Player" is inside this trigger and
 * resumes it on exit, with walk mirroring the state.
 */
using UnityEngine;

namespace SWS
{
public class avoidtrafic : MonoBehaviour 
{
  
 public GameObject car;
 
 public bool walk;
 
 void Start () 
 {
 walk = true;
 	
 }
  
	
	void Update () {
		
		
	}
 
 public void stop1()
 {
 walk = false;
 	car.GetComponent<splineMove>().Pause (0f);

 }
 
 
  public void play1()
 {
 	car.GetComponent<splineMove>().Resume ();
 }
 
 
 void OnTriggerEnter (Collider other)
 {
 	
 	if(other.tag == "Player")
 	{
  stop1();
 	}
 }	
 
  void OnTriggerExit (Collider other)
 {
 	if(other.tag == "Player")
 	{
 		walk = true;
	 play1();
	}
 }
 
	
}

}
