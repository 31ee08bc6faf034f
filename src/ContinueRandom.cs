using UnityEngine;

public class ContinueRandom : MonoBehaviour
{
	public Sprite[] bg;

	// Use this for initialization
	void Start () {
		// Picks one of four backgrounds and sounds; the last stage always uses index 2.
		int s = Random.Range(0,4);
		if(G.stage==G.MAXSTAGE){
			s=2;
		}

		SoundManager.Instance.StopSE();
		// Sound index se[s] is paired with background bg[s], so bg needs four entries.
		int[] se = new int[] {34,38,22,36};
		SoundManager.Instance.PlaySE(se[s]);
		GetComponent<SpriteRenderer>().sprite = bg[s];
	}

}
