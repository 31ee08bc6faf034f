/*
 * A hit switches the language to English. Each frame the button dims itself to 30% opacity while
 * Japanese is selected.
 */
using UnityEngine;

public class ButtonEnglish : MonoBehaviour
{
	// Update is called once per frame
	void Update () {
		if(G.isJapanese)
		{
			GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.3f);
		}
		else
		{
			GetComponent<SpriteRenderer>().color=new Color(1,1,1,1f);
		}
	}
	
	void HitRoutine()
	{
		G.isJapanese=false;
	}
}
