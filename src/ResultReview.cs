/*
 * Unless isAdmobShowing is set, a hit opens the review URL bound on the server.
 */
using UnityEngine;

public class ResultReview : MonoBehaviour
{
	void HitRoutine()
	{
		if(G.isAdmobShowing)
		{
			return;
		}
	   Application.OpenURL(SylaRiaFramework.Server.GetBind("reviewURL"));
	}
	
}
