/*
 * Each changecam1 call flips orbit and activates either the orbit camera or the car camera while
 * deactivating the other. The first call shows orbit.
 */
using UnityEngine;

public class changecam : MonoBehaviour 
{
public GameObject rcccam;
public GameObject orbitcam;

private bool orbit;

void Start () 
{
orbit = false;

}

void Update () 
    {
    }
    
public void changecam1()
    {
    
    orbit =! orbit;
    
       if(orbit)
       {
       orbitcam.SetActive(true);
       rcccam.SetActive(false);
       }
       
       else
       {
      orbitcam.SetActive(false);
      rcccam.SetActive(true);
       }
	}
    
  }
