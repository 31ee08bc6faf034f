/*
 * Shows the sprite for the selected item slot, then clears the selection.
 */
using UnityEngine;

public class PopupItemShow : MonoBehaviour
{

	/// <summary>
	/// Indexed by itemSelect; for example, slot 2 loads the sprite "common561".
	/// </summary>
	public int[] popItem=new int[]{0,608,561,631,630,624};
	void Start ()
	{
		GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>("common"+popItem[G.itemSelect]);
		// Reset after use so that the next popup starts with no item selected.
		G.itemSelect=0;
	}
}
