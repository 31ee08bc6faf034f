using UnityEngine;

public class GoodApps : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Both branches open the same address, so test mode makes no difference here.
	/// </summary>
	void HitRoutine()
	{
		if(G.isTestMode)
		{
			Application.OpenURL("http://apps.example/app_link/app_list1.php");
		}
		else
		{
			Application.OpenURL("http://apps.example/app_link/app_list1.php");
		}
	}
}
