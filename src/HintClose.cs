/*
 * On start, fills the hint text for the current stage in the selected language. A hit clears the
 * hint, pause and lock flags and destroys the parent panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintClose : MonoBehaviour
{
	void Start ()
	{
		G.isShowHint=true;
		
		if(G.isJapanese)
		{
			// Backslashes are stripped from the stored text, and G.stage indexes the array
			// directly, so it must be within the array's bounds.
			GameObject.Find("HintText").GetComponent<Text>().text=G.hintText[G.stage].Replace("\\",string.Empty);	
		}
		else
		{
			GameObject.Find("HintText").GetComponent<Text>().text=G.hintText2[G.stage].Replace("\\",string.Empty);
		}

	}

	void Update ()
	{
	
	}

	void HitRoutine()
	{
		G.isShowHint=false;
		G.isBackPause=false;
		G.isPushHintAnswer=false;
		Destroy(transform.parent.gameObject  );
	}
}
