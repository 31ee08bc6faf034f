using UnityEngine;
using System.Collections;

public class StageSelect : MonoBehaviour
{
	SpriteRenderer sr;
	public Sprite[] sp=new Sprite[2];

	void Start ()
	{
		//Buttonを光らせる。
		sr=GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// The normal sprite is reset every frame, which overrides the pressed sprite set in wait.
	/// </summary>
	void Update ()
	{
		sr.sprite=sp[0];
	}
	
	/// <summary>
	/// Skipped while a pop-up, the result screen or the continue screen is up.
	/// </summary>
	void HitRoutine()
	{
		if(G.isBackPause||G.isResult||G.isContinue)
		{
			return;
		}
		StartCoroutine(wait());
		// The scene loads straight away, so the flash has no time to show.
		Application.LoadLevel("Select");
	}
	
	IEnumerator wait()
	{
		sr.sprite=sp[1];
		yield return new WaitForSeconds(0.2f);
		sr.sprite=sp[0];
	}
}
