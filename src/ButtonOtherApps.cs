using UnityEngine;

public class ButtonOtherApps : MonoBehaviour
{
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Opens the fixed list of other apps.
	/// </summary>
	public void HitRoutine()
	{
		Application.OpenURL("http://apps.example/app_link/app_list1.php");
	}
}
