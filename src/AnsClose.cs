/*
 * On start, fills the answer text for the current stage in the selected language. A hit clears the
 * answer, pause and lock flags and destroys the parent panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnsClose : MonoBehaviour
{
	void Start ()
	{
		G.isShowAnswer=true;
		G.isHint=true;
		
		if(G.isJapanese)
		{
			// Backslashes are stripped from the stored text, and G.stage indexes the array
			// directly, so it must be within the array's bounds.
			GameObject.Find("AnswerText").GetComponent<Text>().text=G.answerText[G.stage].Replace("\\",string.Empty);	
		}
		else
		{
			GameObject.Find("AnswerText").GetComponent<Text>().text=G.answerText2[G.stage].Replace("\\",string.Empty);	
		}

	}

	void HitRoutine()
	{
		G.isBackPause=false;
		G.isShowAnswer=false;
		G.isPushHintAnswer=false;
		Destroy(transform.parent.gameObject  );
	}
}
