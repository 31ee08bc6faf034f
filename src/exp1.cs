/*
 * Shows the Japanese or English page sprite. A hit replaces this object with the exp prefab at
 * depth -9.5.
 */
using UnityEngine;

public class exp1 : MonoBehaviour
{
	public GameObject exp;
	public Sprite[] sprite=new Sprite[2];

	void Start ()
	{
		GetComponent<SpriteRenderer>().sprite=sprite[G.isJapanese?0:1];
	}

	void Update ()
	{
	
	}

	void HitRoutine()
	{
        Instantiate(exp ,new Vector3(0,0,-9.5f) , Quaternion.identity);
		Destroy(gameObject);
	}
}
