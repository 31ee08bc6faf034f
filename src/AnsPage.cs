/*
 * Sets the answer flags and shows the sprite loaded from Resources as "stage" plus the stage
 * number. For example, stage 3 loads "stage3".
 */
using UnityEngine;

/// <summary>
/// そのステージに対応したヒントを表示させる
/// </summary>
public class AnsPage : MonoBehaviour {

	public GameObject ans;

	void Start()
	{
		G.isShowAnswer=true;
		G.isHint=true;
		ans.GetComponent<SpriteRenderer> ().sprite=Resources.Load<Sprite> ("stage"+G.stage);
	}

	void Update () {
	
	}

	void HitRoutine()
	{

	}
}
