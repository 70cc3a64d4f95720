using Heyzap;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void MainMenuStartsAdsAndOpensLevelSelectionOrMenu()
	{
		var menu = Add<playgame>();
		Engine.Frame();
		Assert.NotNull(HeyzapAds.publisherId);
		Assert.Equal("top", HZBannerAd.position);
		menu.SendMessage("OnMouseDown");
		Assert.Equal("level_selection", Application.loadedLevelName);
		menu.OnMouseDown2();
		Assert.Equal(1, HZInterstitialAd.shown);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectStoresTheLevelAndOpensLoading()
	{
		var select = Add<level_selection>();
		select.levelname = "level3";
		select.SendMessage("OnMouseDown");
		Assert.Equal("level3", PlayerPrefs.GetString("leveltoloadz"));
		Assert.Equal("loading", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingOpensTheStoredLevel()
	{
		PlayerPrefs.SetString("leveltoloadz", "level2");
		HZBannerAd.ShowWithOptions(new HZBannerShowOptions { Position = "top" });
		Add<loadingscript>();
		Engine.Frame();
		Assert.Null(HZBannerAd.position);
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void SaucerSlowsTimeThenShowsRobotsThenOpensTheLevel()
	{
		PlayerPrefs.SetString("leveltoloadz", "level4");
		var saucer = Add<sauccerScript>();
		saucer.canvas = Obj();
		saucer.robots = Obj();
		Engine.Frame();
		Assert.Equal(0.3f, Time.timeScale);
		Engine.Run(5.8f); // 1.76 s of scaled time
		Assert.False(saucer.robots.activeSelf);
		Engine.Run(0.3f);
		Assert.True(saucer.canvas.activeSelf && saucer.robots.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Engine.Run(3.9f - Time.time - 0.1f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("level4", Application.loadedLevelName);
	}

	[Fact]
	public void StoryAcceptSwapsImagesAfterASecondAndRejectOpensMenu()
	{
		var story = Add<startScript>();
		story.image1 = Obj(true);
		story.image2 = Obj();
		story.accept();
		Engine.Run(0.9f);
		Assert.True(story.image1.activeSelf);
		Engine.Run(0.2f);
		Assert.False(story.image1.activeSelf);
		Assert.True(story.image2.activeSelf);
		story.reject();
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void ExitToMenuShowsDialogAdsAndOpensMenuEitherWay()
	{
		var exit = Add<backtomain>();
		exit.exitGUI = Obj();
		Engine.Frame();
		exit.back();
		Assert.True(exit.exitGUI.activeSelf);
		exit.no();
		Assert.False(exit.exitGUI.activeSelf);
		Assert.Equal(1, HZInterstitialAd.shown);
		exit.yes();
		Assert.Equal(1, HZIncentivizedAd.shown);
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Application.LoadLevel("level1");
		exit.yes(); // the rewarded ad was used up
		Assert.Equal(1, HZIncentivizedAd.shown);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeOpensTheQuitDialogWhichClosesOrQuits()
	{
		var open = Add<quitdialogueopen>();
		open.exitdialoguebox = Obj();
		AudioListener.pause = true;
		Engine.Frame();
		Assert.False(open.exitdialoguebox.activeSelf);
		Assert.False(AudioListener.pause);
		Input.keys.Add(KeyCode.Escape);
		Engine.Frame();
		Assert.True(open.exitdialoguebox.activeSelf);
		var close = Add<close_dialogue>();
		close.dialogbox = open.exitdialoguebox;
		close.SendMessage("OnMouseDown");
		Assert.False(open.exitdialoguebox.activeSelf);
		Add<quitgame>().exitgame();
		Assert.True(Application.quit);
	}

	[Fact]
	public void PauseStopsTimeAndAudioAndResumeRestoresThem()
	{
		var pause = Add<Pause>();
		pause.pausemenu = Obj();
		var resume = Add<resume>();
		resume.pausemenu = pause.pausemenu;
		resume.levelname = "level5";
		pause.SendMessage("OnMouseDown");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause && pause.pausemenu.activeSelf);
		resume.SendMessage("OnMouseDown");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause || pause.pausemenu.activeSelf);
		Assert.Equal(1, HZInterstitialAd.shown);
		resume.nextlevel();
		Assert.Equal("level5", PlayerPrefs.GetString("savedlevel"));
		Assert.Equal("level5", Application.loadedLevelName);
	}

	[Fact]
	public void RestartRestoresTimeAndAudioAndReopensTheLevel()
	{
		Application.LoadLevel("level2");
		Time.timeScale = 0;
		AudioListener.pause = true;
		Add<restartlevel>().SendMessage("OnMouseDown");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void SoundStoresTheChoicePausesAudioAndSwapsIcons()
	{
		var sound = Add<sound>();
		sound.musicon = Obj(true);
		sound.musicoff = Obj();
		sound.soundoff();
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.True(AudioListener.pause && sound.musicoff.activeSelf);
		Assert.False(sound.musicon.activeSelf);
		sound.soundon();
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.False(AudioListener.pause || sound.musicoff.activeSelf);
		Assert.True(sound.musicon.activeSelf);
	}

	[Fact]
	public void StoreLinksOpenTheirPages()
	{
		Add<feedback>().SendMessage("OnMouseDown");
		Assert.Contains("store/apps/details?id=", Application.openedURL);
		Add<moreapps>().SendMessage("OnMouseDown");
		Assert.Contains("store/apps/developer?id=", Application.openedURL);
	}

	[Fact]
	public void LoseScreenShowsAnInterstitial()
	{
		Add<chartboostlose>();
		Engine.Frame();
		Assert.Equal(1, HZInterstitialAd.shown);
	}
}
