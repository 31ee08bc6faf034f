// Stand-in for the CAReward offer-wall plug-in, not the real one: it prints what it was asked.
public static class CAReward
{
	public static void OpenWall()
	{
		UnityEngine.Debug.Log("CAReward: offer wall opened");
	}
}
