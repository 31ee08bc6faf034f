/*
 * Unless isAdmobShowing is set, a hit sets the result flag and loads the Loading scene.
 */
using UnityEngine;

public class ResultNext : MonoBehaviour
{
	void Start ()
	{
		
	}
	
	void Update ()
	{
		
	}
	
	void HitRoutine()
	{
		if(G.isAdmobShowing)
		{
			return;
		}
		G.isResult=true;
		Application.LoadLevel("Loading");
	}
}
