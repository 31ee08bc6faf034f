/*
 * A hit shows an indicator for three seconds and opens the reward wall. A shared showing flag
 * stays set for that whole time, so repeated hits are ignored until it clears.
 */
using UnityEngine;
using System.Collections;

public class AdWall : MonoBehaviour {


	public GameObject indicator;
	GameObject clone;
    

	void Start () {
		if(G.isTestMode)
		{
			Destroy(gameObject);
		}
	    

	}

	void HitRoutine()
	{
		if(G.isTapjoyShowing)
		{
			return;
		}
        if (G.isTestMode){
            return;
        }
        
		StartCoroutine(wait());
	}

	IEnumerator wait()
	{
		// Set before the wall opens so that HitRoutine rejects further hits until the flag is
		// cleared three seconds later.
		G.isTapjoyShowing=true;
		clone=Instantiate(indicator ,new Vector3(0,0,-10) , Quaternion.identity) as GameObject;
		Destroy(clone , 3);
		CAReward.OpenWall();
		yield return new WaitForSeconds(3f);
		G.isTapjoyShowing=false;
	}
}
