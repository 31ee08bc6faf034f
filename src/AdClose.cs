/*
 * Closes its parent popup: clears the hint/answer lock, waits for ServerManager.Renew to finish,
 * then spawns the SelectHint prefab and destroys the parent.
 */
using UnityEngine;
using System.Collections;

public class AdClose : MonoBehaviour
{
	void HitRoutine()
	{
		G.isPushHintAnswer=false;
		StartCoroutine(wait());
	}

	IEnumerator wait()
	{
		yield return StartCoroutine(ServerManager.ins.Renew());
		Instantiate(Resources.Load("Prefabs/SelectHint") ,new Vector3(0,0,-11) , Quaternion.identity);
		Destroy(transform.parent.gameObject );
	}
}
