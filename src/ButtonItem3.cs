/*
 * A hit toggles item slot 3: it selects the slot, or resets the selection to 0 if the slot is
 * already selected. Hidden until the game starts and ignored while paused.
 */
using UnityEngine;

public class ButtonItem3 : MonoBehaviour
{

	public GameObject pop;
	void Start () {
		GetComponent<Renderer>().enabled=false;
	}
	
	void Update ()
	{
		if(G.isGameStart)
		{
			GetComponent<Renderer>().enabled=true;
		}
	}
	
	void HitRoutine()
	{
		if(G.isBackPause)
		{
			return;
		}
		SoundManager.Instance.PlaySE(46);
		
		if(G.itemSelect!=3)
		{
			G.itemSelect=3;
		}
		else
		{
			G.itemSelect=0;
		}
		
	}
}
