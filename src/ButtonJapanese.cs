/*
 * A hit switches the language to Japanese. Each frame the button dims itself to 30% opacity while
 * English is selected.
 */
using UnityEngine;

public class ButtonJapanese : MonoBehaviour
{
	// Update is called once per frame
	void Update () {
		if(G.isJapanese)
		{
			GetComponent<SpriteRenderer>().color=new Color(1,1,1,1f);
		}
		else
		{
			GetComponent<SpriteRenderer>().color=new Color(1,1,1,0.3f);
		}
	}
	
	void HitRoutine()
	{
		G.isJapanese=true;
	}
}
