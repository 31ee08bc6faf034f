/*
 * Enables its 2D box collider on start. Its hit and push handlers are empty.
 */
using UnityEngine;

public class IndicatorBG : MonoBehaviour {

	void Start () {
		GetComponent<BoxCollider2D>().enabled=true;
	}

	void Update () {
	
	}

	public void PushButton()
	{

	}

	public void HitRoutine()
	{
	}
}
