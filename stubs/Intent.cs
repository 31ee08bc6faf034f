// Stand-in for the Intent share-sheet plug-in, not the real one: it prints what it was asked to share.
public static class Intent
{
	public static void Share(string text, string url, string imagePath, string url2, string lineURL)
	{
		UnityEngine.Debug.Log("Intent: share \""+text+"\" link "+url+" image "+imagePath);
	}
}
