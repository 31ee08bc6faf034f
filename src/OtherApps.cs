/*
 * Unless paused or on the result or continue screen, a hit shows the pressed sprite for 0.2
 * seconds and opens a fixed app-list page.
 */
using UnityEngine;
using System.Collections;

public class OtherApps : MonoBehaviour
{
	SpriteRenderer sr;
	public Sprite[] sp=new Sprite[2];

	void Start ()
	{
		//Buttonを光らせる。
		sr=GetComponent<SpriteRenderer>();
	}

	void Update ()
	{
	
	}
	
	void HitRoutine()
	{
		if(G.isBackPause||G.isResult||G.isContinue)
		{
			return;
		}
		StartCoroutine(wait());
		Application.OpenURL("http://apps.example/app_link/app_list1.php");
	}
	
	IEnumerator wait()
	{
		// sp[1] is shown as the pressed look, and sp[0] is restored afterwards.
		sr.sprite=sp[1];
		yield return new WaitForSeconds(0.2f);
		sr.sprite=sp[0];
	}
}
