using UnityEngine;

public class ButtonLoadGame : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	
	/// <summary>
	/// Ignored while an ad is showing; keeps the current stage.
	/// </summary>
	public void HitRoutine()
	{
		if(G.isAdmobShowing)
		{
			return;
		}
		G.isDestroyTitle=true;
		Application.LoadLevel("Select");
	}
}
