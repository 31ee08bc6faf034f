using UnityEngine;

/// <summary>
/// Plays the sound effects, each loaded by its number from Resources.
/// </summary>
public class SoundManager : MonoBehaviour
{
	public static SoundManager Instance;
	AudioSource se;

	void Awake ()
	{
		Instance=this;
		se=gameObject.AddComponent<AudioSource>();
	}

	public void PlaySE(int n)
	{
		se.clip=Resources.Load<AudioClip>("Sounds/se"+n);
		se.Play();
	}

	public void StopSE()
	{
		se.Stop();
	}
}
