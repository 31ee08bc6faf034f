/*
 * In test mode the object removes itself; otherwise a hit sends GetShowOffers to a scene object
 * found by name.
 */
using UnityEngine;

public class AdMovie : MonoBehaviour {

	void Start () {
		if(G.isTestMode)
		{
			Destroy(gameObject);
		}

	}

	void HitRoutine(){
        GameObject.Find("TapjoyPluginPrefab").SendMessage("GetShowOffers");
    }

}
