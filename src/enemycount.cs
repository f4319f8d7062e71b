using UnityEngine;

/// <summary>
/// Each enemy adds itself to the shared count on start.
/// </summary>
public class enemycount : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// The count is static and outlives scene loads, which is why menu buttons reset it to 0
		// before loading.
		levelndscript.totalenemy = levelndscript.totalenemy + 1;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
