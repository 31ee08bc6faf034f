// Each job of shared/JOBS.md through the game's scripts as the host joins them: lines typed at the
// start, then the output and the flags read back.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization=true)]

/// <summary>
/// Every test gets a fresh instance, so the constructor rebuilds the shared static state: the
/// scene, G, the server record and the console. Because that state is static, the assembly
/// attribute above turns off parallel runs.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Debug.Log and Host write to Console, so once Console is pointed here, this collects every
	/// printed line until Play drains it.
	/// </summary>
	readonly StringWriter output=new StringWriter();

	public JobTests()
	{
		// Engine.frames and Time.time are not reset. Times in a test therefore count from wherever
		// the previous test left the clock.
		Engine.Reset();
		// Only non-constant value fields go back to 0 or false. MAXSTAGE is literal and stays, and
		// the hint and answer arrays keep their contents, including any entry a test overwrote.
		foreach(FieldInfo f in typeof(G).GetFields())
		{
			if(!f.IsLiteral&&f.FieldType.IsValueType)
			{
				f.SetValue(null,Activator.CreateInstance(f.FieldType));
			}
		}
		// User.chip is not set here. Host.Start's frame starts ServerManager.Renew, which stops at
		// its first yield, and the next frame copies these 10 chips to the client.
		SylaRiaFramework.Server.chip=10;
		SylaRiaFramework.Server.binds["admode"]="1";
		SylaRiaFramework.Server.lastShareReward=default(DateTime);
		// persistentDataPath creates the folder if needed. Deleting the file means no test sees a
		// file left behind by an earlier one.
		File.Delete(Application.persistentDataPath+"/review_lockfile.txt");
		// The redirect comes before Host.Start so that anything printed while the managers are
		// built is captured too.
		Console.SetOut(output);
		Host.Start();
	}

	/// <summary>
	/// Unlike Host.Main, this lets a failing line's exception fail the test. It returns only the
	/// output since the previous call, then clears it.
	/// </summary>
	string Play(params string[] lines)
	{
		foreach(string line in lines)
		{
			Host.Run(line);
		}
		string text=output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	static GameObject Find(string name)
	{
		// Unlike Host.Find, this also returns inactive objects, and it gives null instead of
		// throwing, so absence can be asserted.
		return Engine.scene.Find(o=>o.name==name);
	}

	[Fact]
	public void NewGameStartsAtStageZeroUnlessAnAdShows()
	{
		// With no position given the object sits at 0,0, and its default 1×1 box holds the tap
		// point, which is the object's own position.
		Assert.Equal("", Play("new NewGame ButtonNewGame,BoxCollider2D", "set G.stage 5", "set G.isAdmobShowing true", "tap NewGame"));
		Assert.Equal("LoadLevel Loading\n", Play("set G.isAdmobShowing false", "tap NewGame"));
		Assert.Equal(0, G.stage);
	}

	[Fact]
	public void LoadGameKeepsTheStage()
	{
		Assert.Equal("LoadLevel Select\n", Play("new Load ButtonLoadGame,BoxCollider2D", "set G.stage 5", "tap Load"));
		Assert.Equal(5, G.stage);
	}

	[Fact]
	public void LanguageButtonsDimTheOtherOne()
	{
		// The buttons are 2 apart, more than the half-width of 0.5, so a tap at either one hits
		// only that button.
		Play("new Jp SpriteRenderer,ButtonJapanese,BoxCollider2D 0 0", "new En SpriteRenderer,ButtonEnglish,BoxCollider2D 2 0", "tap Jp");
		Assert.True(G.isJapanese);
		Assert.Equal(0.3f, Find("En").GetComponent<SpriteRenderer>().color.a);
		Play("tap En");
		Assert.False(G.isJapanese);
		Assert.Equal(0.3f, Find("Jp").GetComponent<SpriteRenderer>().color.a);
	}

	[Fact]
	public void OtherAppsOpenTheAppListUnlessAPopupIsUp()
	{
		string open="OpenURL http://apps.example/app_link/app_list1.php\n";
		Play("new Other SpriteRenderer,OtherApps,BoxCollider2D 0 0", "set Other.OtherApps.sp glow0,glow1", "new Apps ButtonOtherApps,BoxCollider2D 2 0",
			"new Good GoodApps,BoxCollider2D 4 0", "new In InDooors,BoxCollider2D 6 0");
		Assert.Equal("", Play("set G.isBackPause true", "tap Other", "tap In"));
		Assert.Equal(open+open+open, Play("set G.isBackPause false", "tap Other", "tap Apps", "tap Good"));
		Assert.Equal("glow1", Find("Other").GetComponent<SpriteRenderer>().sprite.name);
		SylaRiaFramework.Server.binds["admode"]="0";
		// A wait of 0.2 s is Round(0.2/(1/30)), which is 6 frames.
		Assert.Equal(open, Play("wait 0.2", "tap In"));
		Assert.Equal("glow0", Find("Other").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void StageSelectLoadsSelectUnlessTheResultIsUp()
	{
		Play("new Select SpriteRenderer,StageSelect,BoxCollider2D", "set Select.StageSelect.sp a,b");
		Assert.Equal("", Play("set G.isResult true", "tap Select"));
		Assert.Equal("LoadLevel Select\n", Play("set G.isResult false", "tap Select"));
	}

	[Fact]
	public void HintOffersTheReviewOnceThenOpensHintSelection()
	{
		// The dialog backdrop sits at z -50 and its close button at -51. That makes DialogClose
		// the front-most collider at its point.
		Play("new Hint SpriteRenderer,Hint,BoxCollider2D 0 0", "set Hint.Hint.sp a,b", "tap Hint");
		Assert.Equal(-11, Find("SelectHint(Clone)").transform.position.z);
		Assert.True(G.isBackPause);
		Assert.Equal("Write a review and get 10 coins.", Find("Dialog").GetComponent<TextMesh>().text);
		Assert.Equal("OpenURL http://review.example/app\n", Play("tap DialogClose"));
		// A wait of 1 s is 30 frames, enough for the calls that add chips and renew the copy.
		Play("wait 1");
		Assert.Equal(20, SylaRiaFramework.User.chip);
		Assert.Equal("10Coin Get", Find("Dialog").GetComponent<TextMesh>().text);
		Play("tap DialogClose", "set G.isBackPause false", "tap Hint");
		// A second tap after the dialog is closed opens no review dialog.
		Assert.Null(Find("Dialog"));
	}

	[Fact]
	public void BuyingAHintTakesTwoChipsOnce()
	{
		// Popup/Buy makes Buy a child of Popup. At z -12 it is in front of the popup, and
		// destroying Popup also removes Buy. The second tap must not take chips again: 10 - 2 = 8.
		Play("new Popup SpriteRenderer 0 0 -11", "new Popup/Buy Hint2,BoxCollider2D 0 0 -12", "tap Buy", "tap Buy");
		Assert.Equal(8, SylaRiaFramework.User.chip);
		Assert.Equal(-11, Find("ShowHint(Clone)").transform.position.z);
		Assert.Null(Find("Popup"));
		// With 1 chip, Server.SubChip refuses the take of 2, and TestServer.Res becomes 1. The
		// client copy still becomes 1.
		SylaRiaFramework.Server.chip=1;
		Play("set G.isPushHintAnswer false", "new Popup2 SpriteRenderer 0 0 -11", "new Popup2/Buy2 Hint2,BoxCollider2D 0 0 -12", "tap Buy2", "wait 0.1");
		Assert.NotNull(Find("SelectFreeAndroid(Clone)"));
		Assert.Equal(1, SylaRiaFramework.User.chip);
	}

	[Fact]
	public void BuyingTheAnswerTakesTenChips()
	{
		// The 0.1 s wait is 3 frames, so the SubChip coroutine resumes after its yield; 10 - 10
		// leaves 0.
		Play("new Popup SpriteRenderer 0 0 -11", "new Popup/Buy Answer,BoxCollider2D 0 0 -12", "tap Buy", "wait 0.1");
		Assert.Equal(0, SylaRiaFramework.User.chip);
		Assert.Equal(-40, Find("ShowAnswer(Clone)").transform.position.z);
		Play("set G.isPushHintAnswer false", "new Popup2 SpriteRenderer 0 0 -11", "new Popup2/Buy2 Answer,BoxCollider2D 0 0 -12", "tap Buy2", "wait 0.1");
		Assert.Equal(-40, Find("SelectFreeAndroid(Clone)").transform.position.z);
	}

	[Fact]
	public void HintTextShowsTheStagesHintAndCloses()
	{
		// The same page is built twice, once for each language. Text resolves by its short name
		// through Host.Type.
		string[] page={"new ShowHint SpriteRenderer 0 0 -11", "new ShowHint/HintText Text,Renderer,HintText 0 2 -12", "new ShowHint/Close HintClose,BoxCollider2D 0 -2 -12", "wait 0.1"};
		Play("set G.stage 12", "set G.isJapanese true");
		Play(page);
		Assert.Equal("ステージ12のヒント", Find("HintText").GetComponent<UnityEngine.UI.Text>().text);
		Play("set G.isBackPause true", "tap Close");
		Assert.False(G.isShowHint||G.isBackPause||G.isPushHintAnswer);
		Assert.Null(Find("ShowHint"));
		// The C# literal holds one backslash, and the expected text has none.
		G.hintText2[37]="Look \\under the bed.";
		Play("set G.stage 37", "set G.isJapanese false");
		Play(page);
		Assert.Equal("Look under the bed.", Find("HintText").GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void AnswerPageShowsTheStagesAnswerAndPicture()
	{
		// AnsPage.ans is given the Picture object by name, through Host.Value's GameObject case.
		Play("set G.stage 37", "new ShowAnswer SpriteRenderer 0 0 -40", "new ShowAnswer/AnswerText Text 0 2 -41", "new ShowAnswer/Close AnsClose,BoxCollider2D 0 -2 -41",
			"new ShowAnswer/Picture SpriteRenderer 3 0 -41", "new ShowAnswer/Page AnsPage 3 0 -41", "set Page.AnsPage.ans Picture", "wait 0.1");
		Assert.Equal("Answer for stage 37", Find("AnswerText").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("stage37", Find("Picture").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(G.isShowAnswer&&G.isHint);
		Play("tap Close");
		Assert.False(G.isShowAnswer);
		Assert.Null(Find("ShowAnswer"));
	}

	[Fact]
	public void BackFromTheFreeChipPageRenewsAndReopensHintSelection()
	{
		// Only the server record changes here. The 30 can reach User.chip only through a renewal
		// caused by the tap.
		SylaRiaFramework.Server.chip=30;
		Play("new Free SpriteRenderer 0 0 -40", "new Free/Back AdClose,BoxCollider2D 0 0 -41", "tap Back", "wait 0.1");
		Assert.Equal(30, SylaRiaFramework.User.chip);
		Assert.NotNull(Find("SelectHint(Clone)"));
		Assert.Null(Find("Free"));
		SylaRiaFramework.Server.chip=40;
		Play("new Free2 SpriteRenderer 0 0 -40", "new Free2/Back2 DialogClose,BoxCollider2D 0 0 -41", "tap Back2", "wait 0.1");
		Assert.Equal(40, SylaRiaFramework.User.chip);
		Assert.Null(Find("Free2"));
	}

	[Fact]
	public void RenewingChipsAsksFirst()
	{
		// The 0.1 s wait lets the first renewal finish at 10 before the server's value moves to
		// 25.
		Play("new Renew PopupHint,BoxCollider2D", "wait 0.1");
		SylaRiaFramework.Server.chip=25;
		Play("tap Renew");
		// The decide button is labelled "no" here. Tapping it must leave the copy at 10, while
		// cancel, labelled "yes", renews it to 25.
		Assert.Equal("no", Find("DialogDecide").GetComponent<TextMesh>().text);
		Play("tap DialogDecide", "wait 0.1");
		Assert.Equal(10, SylaRiaFramework.User.chip);
		Play("tap Renew");
		Assert.Equal("yes", Find("DialogCancel").GetComponent<TextMesh>().text);
		Play("tap DialogCancel", "wait 0.1");
		Assert.Equal(25, SylaRiaFramework.User.chip);
	}

	[Fact]
	public void OfferWallShowsTheIndicatorForThreeSeconds()
	{
		// The indicator sits at 100,100, so taps near 0,0 never reach its box.
		Play("new Indicator IndicatorBG,BoxCollider2D 100 100", "new Wall AdWall,BoxCollider2D 0 0", "set Wall.AdWall.indicator Indicator",
			"new Movie AdMovie,BoxCollider2D 3 0", "new Page SpriteRenderer,BGAdPage 6 0", "set Page.BGAdPage.window test,live");
		// The second tap on Wall prints nothing, which gives two lines for three taps.
		Assert.Equal("CAReward: offer wall opened\nTapjoy: video offers shown\n", Play("tap Wall", "tap Wall", "tap Movie"));
		Assert.Equal("live", Find("Page").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(-10, Find("Indicator(Clone)").transform.position.z);
		// 3 s is 90 frames. A delayed Destroy fires once Time.time reaches its due time within
		// 0.001.
		Play("wait 3");
		Assert.Null(Find("Indicator(Clone)"));
		Assert.False(G.isTapjoyShowing);
		// In test mode both buttons are expected to be gone within 3 frames.
		Play("set G.isTestMode true", "new Wall2 AdWall,BoxCollider2D", "new Movie2 AdMovie,BoxCollider2D", "wait 0.1");
		Assert.Null(Find("Wall2")??Find("Movie2"));
	}

	[Fact]
	public void ItemButtonsSelectAndClearTheirItem()
	{
		for(int n=1;n<=5;n++)
		{
			// For n = 1 the component is ButtonItem; for n = 3 it is ButtonItem3. x runs 2, 4, …,
			// 10.
			Play("new Item"+n+" SpriteRenderer,ButtonItem"+(n>1?""+n:"")+",BoxCollider2D "+2*n+" 0");
		}
		Play("wait 0.1");
		Assert.False(Find("Item1").GetComponent<Renderer>().enabled);
		Play("set G.isGameStart true", "wait 0.1");
		Assert.True(Find("Item1").GetComponent<Renderer>().enabled);
		for(int n=1;n<=5;n++)
		{
			// Resources.Load names a clip by its path, and AudioSource.Play logs that name.
			Assert.Equal("Play Sounds/se46\n", Play("tap Item"+n));
			Assert.Equal(n, G.itemSelect);
		}
		Play("tap Item5");
		Assert.Equal(0, G.itemSelect);
		Assert.Equal("", Play("set G.isBackPause true", "tap Item2"));
		// The name matches what Instantiate would give a clone. The child close button at -21 is
		// in front of the popup at -20.
		Play("set G.itemSelect 2", "new PopupItem(Clone) SpriteRenderer,PopupItemShow 0 0 -20", "new PopupItem(Clone)/Close PopupItemClose,BoxCollider2D 0 0 -21", "wait 0.1");
		Assert.Equal("common561", Find("PopupItem(Clone)").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0, G.itemSelect);
		Play("tap Close");
		Assert.Null(Find("PopupItem(Clone)"));
	}

	[Fact]
	public void ChipsShowOnceTheGameHasStarted()
	{
		Play("new Chips TextMesh,ChipDisplay", "wait 0.1");
		Assert.Equal("", Find("Chips").GetComponent<TextMesh>().text);
		Play("set G.isGameStart true", "wait 0.1");
		Assert.Equal("10", Find("Chips").GetComponent<TextMesh>().text);
	}

	[Fact]
	public void ExplanationPagesLeadToTheExplainedFlag()
	{
		// Page2 sits far away at 100,100. The tap on Page1 is expected to replace Page1 with a
		// Page2 clone showing the English sprite, since G.isJapanese was reset to false.
		Play("new Page2 SpriteRenderer,exp2,BoxCollider2D 100 100", "set Page2.exp2.sprite ja2,en2", "new Page1 SpriteRenderer,exp1,BoxCollider2D 0 0 -9",
			"set Page1.exp1.sprite ja1,en1", "set Page1.exp1.exp Page2", "tap Page1");
		Assert.Null(Find("Page1"));
		Assert.Equal("en2", Find("Page2(Clone)").GetComponent<SpriteRenderer>().sprite.name);
		Play("tap Page2(Clone)");
		Assert.True(G.isExplained);
		Play("set G.isExplained false", "set G.stage 1", "new ExPage(Clone) SpriteRenderer 0 0 -9", "new ExPage(Clone)/Close AnsCloseEx,BoxCollider2D 0 0 -10",
			"set Close.AnsCloseEx.exp Page2", "tap Close");
		Assert.False(G.isExplained);
		Assert.Null(Find("ExPage(Clone)"));
		Assert.Equal(-9.5f, Find("Page2(Clone)").transform.position.z);
		Play("set G.isBackPause true", "new Explain explain,BoxCollider2D 0 0 -20", "tap Explain");
		Assert.False(G.isBackPause);
	}

	[Fact]
	public void BackdropsStopTapsToWhatLiesBehind()
	{
		// TouchManager picks the lowest z, so the filter at -5 takes the tap over Behind at 0.
		Play("new Behind ButtonNewGame,BoxCollider2D 0 0", "new Filter BackFilter,BoxCollider2D 0 0 -5");
		Assert.Equal("", Play("tap Behind"));
		// OverlapPointAll skips a disabled collider, so Behind becomes the front-most hit. Output
		// must still stay empty while the indicator object is active.
		Play("off Filter", "new Indicator IndicatorBG,BoxCollider2D 0 0 -10", "set Indicator.BoxCollider2D.enabled false");
		Assert.Equal("", Play("tap Behind"));
		// The dialog's 1000×1000 backdrop at -50 covers Behind. It has no HitRoutine, and
		// DontRequireReceiver keeps that silent.
		Play("off Indicator", "new Renew PopupHint,BoxCollider2D 5 0", "tap Renew");
		Assert.Equal("", Play("tap Behind"));
		// DialogButton destroys the dialog at the end of this frame, so the next tap reaches
		// Behind.
		Play("tap DialogDecide");
		Assert.Equal("LoadLevel Loading\n", Play("tap Behind"));
	}

	[Fact]
	public void ResultButtonsWaitForTheAd()
	{
		Play("new Next ResultNext,BoxCollider2D 0 0", "new Review ResultReview,BoxCollider2D 2 0");
		Assert.Equal("", Play("set G.isAdmobShowing true", "tap Next", "tap Review"));
		Assert.Equal("LoadLevel Loading\nOpenURL http://review.example/app\n", Play("set G.isAdmobShowing false", "tap Next", "tap Review"));
		Assert.True(G.isResult);
	}

	[Fact]
	public void SharingGivesTenChipsOnceADay()
	{
		// Stage 40 is above MAXSTAGE, and the expected text names stage 37.
		Play("new Share ResultShare,BoxCollider2D", "set G.stage 40", "set G.isContinue true", "set G.screenshotID 3");
		Assert.Equal("Intent: share \"I reached stage 37! http://share.example/app\" link http://share.example/app image "+Application.persistentDataPath+"/common3.png\n",
			Play("tap Share"));
		// 0.6 s is 18 frames.
		Play("wait 0.6");
		Assert.Equal(20, SylaRiaFramework.User.chip);
		Assert.Equal("10coin get.", Find("Dialog").GetComponent<TextMesh>().text);
		Play("tap DialogClose", "set G.stage 5", "set G.isContinue false");
		// The reward was given today, so LimitCallShare now answers false. No dialog appears and
		// the chips stay at 20.
		Assert.Contains("\"I cleared stage 5! ", Play("tap Share", "wait 0.6"));
		Assert.Null(Find("Dialog"));
		Assert.Equal(20, SylaRiaFramework.User.chip);
	}

	[Fact]
	public void TitleAndRetryButtons()
	{
		Play("new Close StageCompleteClose,BoxCollider2D 0 0", "new Title ToTitle,BoxCollider2D 2 0", "new Retry Continue,BoxCollider2D 4 0", "set G.stage 5");
		Assert.Equal("LoadLevel Title\nLoadLevel Title\nLoadLevel Loading\n", Play("tap Close", "tap Title", "tap Retry"));
		Assert.Equal(4, G.stage);
		Assert.Equal("Play Sounds/se22\n", Play("set G.stage 37", "new Back SpriteRenderer,ContinueRandom", "set Back.ContinueRandom.bg b0,b1,b2,b3", "wait 0.1"));
		Assert.Equal("b2", Find("Back").GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void EndingPlaysItsFramesThenShowsClose()
	{
		// Each frame lasts 1 s. A wait of 1.1 s is 33 frames, past the first interval, so e1
		// shows.
		Play("new EndClose SpriteRenderer 5 5", "off EndClose", "new Movie SpriteRenderer,EndhingMovie,BoxCollider2D", "set Movie.EndhingMovie.sprites e0,e1,e2",
			"set Movie.EndhingMovie.interval 1,1,1", "set Movie.EndhingMovie.close EndClose", "wait 1.1");
		Assert.Equal("e1", Find("Movie").GetComponent<SpriteRenderer>().sprite.name);
		Play("tap Movie");
		Assert.Equal("e2", Find("Movie").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Find("EndClose").activeInHierarchy);
		Play("tap Movie", "wait 0.1");
		Assert.True(Find("EndClose").activeInHierarchy);
	}

	[Fact]
	public void TheStartReportsALineItCannotFollowAndGoesOn()
	{
		// The reset drops the constructor's Manager, because Main builds its own with Start.
		Engine.Reset();
		Console.SetIn(new StringReader("jump\ntap Nothing\nnew X Jump\nprint G.nothing\nprint X.Text.text\nprint G.MAXSTAGE\n"));
		Host.Main();
		Assert.Equal("line 1: unknown command jump\nline 2: unknown object Nothing\nline 3: unknown component Jump\nline 4: unknown field G.nothing\n"
			+"line 5: unknown object X\nG.MAXSTAGE = 37\n", output.ToString());
	}
}
