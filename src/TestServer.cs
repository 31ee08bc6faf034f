using UnityEngine;
using System.Collections;

/// <summary>
/// Takes chips on the game's server for a hint or an answer.
/// </summary>
public class TestServer : MonoBehaviour
{
	public static TestServer ins;
	// 0 while the call runs, 1 when the user has too few chips, 2 when they were taken.
	public int Res;

	void Awake ()
	{
		ins=this;
	}

	public IEnumerator SubChip(int n)
	{
		Res=0;
		yield return null;
		Res=SylaRiaFramework.Server.SubChip(n)?2:1;
		SylaRiaFramework.User.chip=SylaRiaFramework.Server.chip;
	}
}
