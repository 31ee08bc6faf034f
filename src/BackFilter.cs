/*
 * The HitRoutine is empty, so a hit on this object does nothing.
 */
using UnityEngine;

public class BackFilter : MonoBehaviour {
	
	void HitRoutine()
	{
	}
}
