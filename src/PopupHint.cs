/*
 * Unless paused or on the result or continue screen, a hit opens a select dialog asking whether to
 * renew coins.
 */
using UnityEngine;

public class PopupHint : MonoBehaviour
{
	void HitRoutine()
	{
		if(G.isBackPause||G.isResult||G.isContinue)
		{
			return;
		}
		Wait();
	}
	
	void Wait()
	{
		int selected = 0;
		DialogManager.Instance.SetLabel("no","yes","close");
		// The callback starts ServerManager.Renew only when isRes is false; a true result only
		// records the choice locally.
		DialogManager.Instance.ShowSelectDialog("Is renewal of an coin carried out?\nコインを更新しますか？",(bool isRes)=>{
			if(isRes){
				selected = 1;
			}else{
				selected = 2;
				StartCoroutine(ServerManager.ins.Renew());
			}
		});
	}
}
