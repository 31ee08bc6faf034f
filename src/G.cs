using UnityEngine;

/// <summary>
/// The game's flags and values, shared by every scene.
/// </summary>
public static class G
{
	// The highest stage the game names.
	public const int MAXSTAGE=37;

	public static int stage;
	public static int itemSelect;
	public static int screenshotID;

	public static bool isJapanese;
	public static bool isTestMode;
	public static bool isAdmobShowing;
	public static bool isTapjoyShowing;
	public static bool isDestroyTitle;
	public static bool isGameStart;
	public static bool isBackPause;
	public static bool isPushHintAnswer;
	public static bool isShowHint;
	public static bool isShowAnswer;
	public static bool isHint;
	public static bool isExplain;
	public static bool isExplained;
	public static bool isResult;
	public static bool isContinue;

	// One line of Resources/text.txt a stage: Japanese hint, English hint, Japanese answer, English answer.
	public static string[] hintText=Column(0);
	public static string[] hintText2=Column(1);
	public static string[] answerText=Column(2);
	public static string[] answerText2=Column(3);

	static string[] Column(int n)
	{
		string[] lines=Resources.Load<TextAsset>("text").text.Replace("\r",string.Empty).Split('\n');
		string[] column=new string[MAXSTAGE+1];
		for(int i=0;i<=MAXSTAGE;i++)
		{
			column[i]=lines[i].Split('\t')[n];
		}
		return column;
	}
}
