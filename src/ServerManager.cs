using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Asks the game's server for the user's chips and whether a share reward is still allowed.
/// </summary>
public class ServerManager : MonoBehaviour
{
	public static ServerManager ins;

	void Awake ()
	{
		ins=this;
	}

	void Start ()
	{
		StartCoroutine(Renew());
	}

	/// <summary>
	/// One server call, then the client's copy of the chips is the server's.
	/// </summary>
	public IEnumerator Renew()
	{
		yield return null;
		SylaRiaFramework.User.chip=SylaRiaFramework.Server.chip;
	}

	/// <summary>
	/// One server call, then the callback learns whether the server still allows a share reward.
	/// </summary>
	public IEnumerator limitCallShare(Action<bool> callback)
	{
		yield return null;
		callback(SylaRiaFramework.Server.LimitCallShare());
	}
}
