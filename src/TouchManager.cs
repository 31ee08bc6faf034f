using UnityEngine;

/// <summary>
/// Sends HitRoutine to the front-most collider under a tap, so a backdrop stops taps to what lies
/// behind it.
/// </summary>
public class TouchManager : MonoBehaviour
{
	void Update ()
	{
		if(!Input.GetMouseButtonDown(0))
		{
			return;
		}
		Collider2D front=null;
		foreach(Collider2D c in Physics2D.OverlapPointAll(Camera.main.ScreenToWorldPoint(Input.mousePosition)))
		{
			// The lowest z is nearest the camera.
			if(front==null||c.transform.position.z<front.transform.position.z)
			{
				front=c;
			}
		}
		if(front!=null)
		{
			front.gameObject.SendMessage("HitRoutine",SendMessageOptions.DontRequireReceiver);
		}
	}
}
