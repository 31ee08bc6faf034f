/*
 * Shares the result. It picks the server's continue or clear template, fills in the stage, and
 * shares the message with the screenshot saved for screenshotID. Half a second later it asks
 * ServerManager whether a share reward is still allowed.
 */
using UnityEngine;
using System.Collections;

public class ResultShare : MonoBehaviour
{
	public GameObject indicator;
	GameObject clone;
	
	IEnumerator DelayPointAdd()
	{
		
		yield return new WaitForSeconds(0.5f);
		
		
		// Only a true result from the limit check grants the 10 chips.
		StartCoroutine(ServerManager.ins.limitCallShare((bool resLimitCallShare)=>{
			if(resLimitCallShare){
	        	DialogManager.Instance.AddChip(10,"10coin get.");
			}

		}));
		
	}
	
	
	
	void HitRoutine()
	{
		string strs=string.Empty;
		if(G.isJapanese)
		{
			DialogManager.Instance.SetLabel("YES","NO","CLOSE");
			strs=SylaRiaFramework.Server.GetBind("sharedialogmes");
		}
		else
		{
			DialogManager.Instance.SetLabel("YES","NO","CLOSE");

			strs=SylaRiaFramework.Server.GetBind("sharedialogmes");
		}
		
		// Caps the stage that is shown; for example, a G.stage of MAXSTAGE+1 is shared as
		// MAXSTAGE.
		int t = G.stage;
		if(t > G.MAXSTAGE){
			t=G.MAXSTAGE;
		}

		string msg1 = SylaRiaFramework.Server.GetBind("continueShare");
		string msg2 = SylaRiaFramework.Server.GetBind("clearShare");
		string msg = string.Empty;
		if(G.isContinue){
			// Every "%stage" in the template is replaced by the capped stage number.
			msg = msg1.Replace("%stage",string.Empty+t);
		}else{
			msg = msg2.Replace("%stage",string.Empty+t);
		}
    	// The screenshot path under persistentDataPath is passed twice: once plain, and once
    	// behind a msg/image scheme prefix.
    	Intent.Share(msg, SylaRiaFramework.Server.GetBind("shareURL"), Application.persistentDataPath + "/common" + G.screenshotID + ".png", SylaRiaFramework.Server.GetBind("shareURL"),"line://msg/image/"+ Application.persistentDataPath + "/common" + G.screenshotID + ".png");
		StartCoroutine(DelayPointAdd());
	}
}
