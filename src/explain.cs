using UnityEngine;

public class explain : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	void HitRoutine()
	{
		// Releases the back pause and removes itself.
		G.isBackPause=false;
		Destroy(gameObject);
	}
}
