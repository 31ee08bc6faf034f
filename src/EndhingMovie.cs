/*
 * Plays a slideshow. Each sprite stays up for its interval in seconds or until a hit skips it, and
 * after the last sprite the close object is activated.
 */
using UnityEngine;

public class EndhingMovie : MonoBehaviour
{
	
	public Sprite[] sprites;
	/// <summary>
	/// Indexed in step with sprites, so it needs at least as many entries as sprites.
	/// </summary>
	public float[] interval;
	public GameObject close;
	float time;
	SpriteRenderer sr;
	int cnt;
	int maxcnt;
	
	void Start () {
		sr=GetComponent<SpriteRenderer>();
		sr.sprite=sprites[0];
		maxcnt=sprites.Length;
		cnt=0;
	}
	
	void Update () {
		if(cnt>=maxcnt)
		{
			close.SetActive(true);
			return;
		}
		time+=Time.deltaTime;
		if(time>interval[cnt])
		{
			time=0;
			cnt++;
			// Stops before sprites[maxcnt] would be read; the next frame's check then activates
			// close.
			if(cnt>=maxcnt)
			{
				return;
			}
			sr.sprite=sprites[cnt];
		}
	}
	
	public void HitRoutine()
	{
		cnt++;
		if(cnt>=maxcnt)
		{
			return;
		}
		time=0;
		sr.sprite=sprites[cnt];
	}
	
}
