/*
 * A hit destroys the item popup, found by its clone name.
 */
using UnityEngine;

public class PopupItemClose : MonoBehaviour
{
	
	void HitRoutine()
	{
		Destroy(GameObject.Find("PopupItem(Clone)"));
	}
}
