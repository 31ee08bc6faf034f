/*
 * Spends 10 chips through TestServer. Once a result arrives, it opens the matching popup from list
 * and removes its parent.
 */
using UnityEngine;
using System.Collections;

public class Answer : MonoBehaviour
{
	string[] list=new string[]{"ShowAnswer" , "SelectFree" , "SelectPurchase" , "SelectPurchaseF" , "SelectFreeAndroid"};

	void HitRoutine()
	{
		if(G.isPushHintAnswer)
		{
			return;
		}
		// Set before the coroutine starts so that a second hit during the wait is ignored;
		// AnsClose and HintClose clear it again.
		G.isPushHintAnswer=true;
		StartCoroutine(wait());
	}

	IEnumerator wait()
	{
		
		yield return StartCoroutine(TestServer.ins.SubChip(10));
		
		// 選択されるまで待つ。
		while(TestServer.ins.Res==0)
		{
		    yield return null;
		}     
		
		int popup=0;
		// A Res of 1 picks list[4] (SelectFreeAndroid). Any other nonzero Res keeps popup at 0 and
		// opens ShowAnswer.
		if(TestServer.ins.Res==1)
		{	
	        popup=4;
		}

	    Instantiate(Resources.Load("Prefabs/"+list[popup]) ,new Vector3(0,0,-40) , Quaternion.identity);
        Destroy(transform.parent.gameObject  );
	}
}
