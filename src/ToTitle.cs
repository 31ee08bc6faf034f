using UnityEngine;

public class ToTitle : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Returns to the Title scene.
	/// </summary>
	void HitRoutine()
	{
		Application.LoadLevel("Title");
	}
}
