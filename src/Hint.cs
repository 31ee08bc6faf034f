/*
 * A hit opens the SelectHint popup and, when type is 0, shows the pressed sprite for half a
 * second. If the server's admode is "1" and no lock file exists yet, it writes the lock file and
 * shows a review dialog. That dialog's callback opens the review URL and grants the reviewPoint
 * chips one second later.
 */
using UnityEngine;
using System.Collections;

public class Hint : MonoBehaviour
{
	public int type;
	SpriteRenderer sr;
	public Sprite[] sp=new Sprite[2];
	public static int reviewPopup = 0;
	void Start ()
	{
		// sr is assigned only when type is 0, and wait() uses it, so HitRoutine starts wait() only
		// for that type.
		if(type==0)
		{
			sr=GetComponent<SpriteRenderer>();
			sr.sprite=sp[0];
		}
	}

	IEnumerator DelayPointAdd()
	{
		yield return new WaitForSeconds(1f);
		// reviewPoint must parse as an integer, or int.Parse throws inside the coroutine and no
		// chips are added.
		DialogManager.Instance.AddChip(int.Parse (SylaRiaFramework.Server.GetBind ("reviewPoint")),"10Coin Get");
	}

	void HitRoutine()
	{
		if(G.isBackPause)
		{
			return;
		}
		reviewPopup++;
		// The lock file is written before the dialog is shown, so the review offer appears at most
		// once per data directory.
		if(SylaRiaFramework.Server.GetBind("admode")=="1"&&!System.IO.File.Exists(Application.persistentDataPath + "/review_lockfile.txt")){
			System.IO.File.WriteAllText(Application.persistentDataPath + "/review_lockfile.txt","1");
			DialogManager.Instance.SetLabel("レビューに飛ぶ","レビューに飛ぶ","レビューに飛ぶ");
			DialogManager.Instance.ShowSubmitDialog(SylaRiaFramework.Server.GetBind ("reviewPointMes"), (bool isRes)=>{
				Application.OpenURL(SylaRiaFramework.Server.GetBind("reviewURL"));
				StartCoroutine(DelayPointAdd ());
			});
		}
		// Blocks other buttons while the hint popup is open; HintClose and HintText clear the
		// flag.
		G.isBackPause=true;
		G.isPushHintAnswer=false;
		Instantiate(Resources.Load("Prefabs/SelectHint") ,new Vector3(0,0,-11) , Quaternion.identity);
		if(type==0)
		{
			StartCoroutine(wait());
		}
	}
	
	IEnumerator wait()
	{
		sr.sprite=sp[1];
		yield return new WaitForSeconds(0.5f);
		sr.sprite=sp[0];
	}
}
