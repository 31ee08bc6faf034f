/*
 * Shows the sprite matching the selected language. A hit destroys this object and marks the
 * explanation as done.
 */
using UnityEngine;

public class exp2 : MonoBehaviour
{
	public Sprite[] sprite=new Sprite[2];
	// Use this for initialization
	void Start ()
	{
		GetComponent<SpriteRenderer>().sprite=sprite[G.isJapanese?0:1];
	}

	void Update ()
	{
	
	}

	void HitRoutine()
	{
		Destroy(gameObject);
		G.isExplained=true;
	}
}
