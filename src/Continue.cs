/*
 * A hit steps the stage back by one and loads the Loading scene.
 */
using UnityEngine;

public class Continue : MonoBehaviour
{
	void Start () {
	}
	
	void Update () {
		
	}
	
	void HitRoutine()
	{
		G.stage--;
		Application.LoadLevel("Loading");
	}
}
