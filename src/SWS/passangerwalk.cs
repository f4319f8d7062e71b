/*
 * Keeps a passenger idle until the static pickup.pick flag turns true, then enables its Animator
 * and splineMove each frame. Start clears that shared flag and, after 0.2 s, assigns the first
 * PathManager found.
 */
using UnityEngine;
using System.Collections;


namespace SWS
{

public class passangerwalk : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	  pickup.pick = false;
	  StartCoroutine(chosepath());
	 }
	
	// Update is called once per frame
	void Update () 
	{
	
	  if(pickup.pick)
	  {
	  	gameObject.GetComponent<Animator>().enabled = true;
	  	gameObject.GetComponent<splineMove>().enabled = true;
	  }
	}
	
	
	  IEnumerator chosepath()
   {
   	yield return new WaitForSeconds(0.2f);
    gameObject.GetComponent<splineMove>().pathContainer = FindObjectOfType(typeof(PathManager)) as PathManager; 
   }
}

}
