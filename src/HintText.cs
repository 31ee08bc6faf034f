/*
 * Marks the hint as shown and stays hidden until the game starts. A hit clears the hint, pause and
 * lock flags and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintText : MonoBehaviour
{
	public GUISkin skin;
	void Start()
	{
		G.isShowHint=true;
		GetComponent<Renderer>().enabled = false;
	}
	
	void Update()
	{
		if(G.isGameStart)
		{
			GetComponent<Renderer>().enabled = true;
		}
	}

    void HitRoutine()
    {
		G.isShowHint=false;
		G.isBackPause=false;
		G.isPushHintAnswer=false;
		Destroy(gameObject);
    }
}
