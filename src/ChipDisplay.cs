/*
 * Shows the user's chip count while the game runs and blank text otherwise. A negative count
 * leaves the previous text in place.
 */
using UnityEngine;

public class ChipDisplay : MonoBehaviour
{
	TextMesh tm;
	void Start ()
	{
		tm=GetComponent<TextMesh>();
	}
	
	void Update ()
	{
		if(G.isGameStart)
		{			
			if(SylaRiaFramework.User.chip>=0)
			{
				tm.text=""+SylaRiaFramework.User.chip;
			}
		}
		else
		{
			tm.text="";
		}
		
	}
}
