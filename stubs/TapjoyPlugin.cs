// Stand-in for the Tapjoy video-offer plug-in, not the real one: the component on the object named
// TapjoyPluginPrefab. It prints what it was asked.
using UnityEngine;

public class TapjoyPlugin : MonoBehaviour
{
	void GetShowOffers()
	{
		Debug.Log("Tapjoy: video offers shown");
	}
}
