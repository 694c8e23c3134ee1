/*
 * xUnit tests that launch the game through GameRun, drive its menus with click, wait and back
 * commands, and check the printed screen, the stored int preferences and the static singletons and
 * states the scripts leave behind. Most tests seed preferences with GameRun.Returning, which the
 * first-launch test leaves out so that the language picker opens first. Calling Start again
 * relaunches on the same data folder, which is how persistence across launches is checked. The
 * tests share static state, so they depend on the assembly-wide setting in GameRun that turns off
 * parallel runs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void LanguageConfirmedInSettingsIsKeptAndBackWithoutOkRestoresIt()
	{
		var game = new GameRun(GameRun.Returning());
		game.Run("wait 1", "click settings", "click languagebtn", "click langbtn7", "click btnok", "click settingbackbtn");
		Assert.Contains("mainmenu/btnworktxt: Мастерская", game.Screen);
		Assert.Equal(6, game.Pref("LanguageNumber"));

		// The relaunch reads back the stored 6. Tapping langbtn2 already writes 3, but leaving
		// settings without OK puts 6 back and keeps the confirmed labels.
		game.Start();
		game.Run("wait 1", "click settings", "click languagebtn", "click langbtn2");
		Assert.Equal(3, game.Pref("LanguageNumber"));
		game.Run("click settingbackbtn");
		Assert.Contains("mainmenu/btnworktxt: Мастерская", game.Screen);
		Assert.Equal(6, game.Pref("LanguageNumber"));
	}

	[Fact]
	public void FirstLaunchPickRedrawsTheLabelsAndOkStartsTheTutorialInThatLanguage()
	{
		var game = new GameRun();
		game.Run("wait 1", "click langbtn12");
		Assert.Contains("language/txtlanguage: Bahasa", game.Screen);
		game.Run("click btnok", "wait 5");
		Assert.StartsWith("scene: InGame", game.Screen);
		Assert.Contains("txtplayandescape: Main dan kabur!", game.Screen);
		Assert.Equal(1, game.Pref("sectuto"));
	}

	[Fact]
	public void LanguagePickedInGameIsUsedWhenPlayResumes()
	{
		var game = new GameRun(GameRun.Returning());
		game.Run("wait 1", "click play", "wait 5", "click pause", "click ingamelanguage", "click langbtn1", "click ingamebtnok");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(2, game.Pref("LanguageNumber"));
		game.Run("click pause");
		Assert.Contains("pausetext: Pause", game.Screen);
		Assert.Equal("Boutique", ParseJSON.instance.Shop);
	}

	[Fact]
	public void SettingsTabsCreditsMissionsAndExitScreens()
	{
		var game = new GameRun(GameRun.Returning());
		game.Run("wait 1", "click settings", "click btnPrivacy");
		Assert.Contains("Privacy/txtprivatepolicy", game.Screen);
		Assert.DoesNotContain("General/txtfx", game.Screen);
		game.Run("click btnCredit", "click credit");
		Assert.Contains("credit/CreditBody", game.Screen);
		game.Run("click back");
		Assert.Contains("setting/Credits/CreditsText", game.Screen);
		game.Run("click settingbackbtn", "click missionbutton");
		Assert.Contains("mission/mission1text: Score 500 points in one run", game.Screen);
		Assert.Contains("mission/mission1: 0/500", game.Screen);
		game.Run("click missionback");
		Assert.Contains("Ads: interstitial interstitial shown", game.Run("click exit"));
		Assert.Contains("exit/exitmsg: Do you really want to quit?", game.Screen);
		game.Run("click no");
		Assert.Contains("mainmenu/PlayButton", game.Screen);
		game.Run("click exit", "click yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void BackKeyOnTheMenuOpensTheExitPopupAndClosesItAgain()
	{
		var game = new GameRun(GameRun.Returning(("TutorialStrip", 2)));
		game.Run("wait 1", "back");
		Assert.Equal(GAME_STATE.EXIT, GameStates.currentState);
		game.Run("back");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
		game.Run("click settings", "back");
		Assert.Equal(GAME_STATE.MAIN_MENU, GameStates.currentState);
	}

	[Fact]
	public void SoundAndMusicToggleSwapTheirButtonsAndAreKept()
	{
		var game = new GameRun(GameRun.Returning());
		game.Run("wait 1", "click settings", "click sound", "click music");
		Assert.True(MySound.SharedInstance.effects.mute);
		Assert.True(BGSound.SharedInstance.music.mute);
		Assert.Same(SoundButton.SharedInstance.offSprite, SoundButton.SharedInstance.GetComponent<Image>().sprite);
		Assert.Same(MusicButton.SharedInstance.offSprite, MusicButton.SharedInstance.GetComponent<Image>().sprite);

		game.Start();
		game.Run("wait 1");
		Assert.True(MySound.SharedInstance.effects.mute);
		Assert.False(BGSound.SharedInstance.music.isPlaying);
		Assert.Same(SoundButton.SharedInstance.offSprite, SoundButton.SharedInstance.GetComponent<Image>().sprite);
		game.Run("click settings", "click sound", "click music");
		Assert.False(MySound.SharedInstance.effects.mute);
		Assert.True(BGSound.SharedInstance.music.isPlaying);
		Assert.Same(SoundButton.SharedInstance.onSprite, SoundButton.SharedInstance.GetComponent<Image>().sprite);
	}

	[Fact]
	public void SoundAndMusicTurnedOffOnThePauseScreenStayOff()
	{
		var game = new GameRun(GameRun.Returning());
		game.Run("wait 1", "click play", "wait 5", "click pause", "click sound1", "click music1", "click resume");
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(0, game.Pref(PlayersPrefData.soundStatus));
		Assert.Equal(0, game.Pref(PlayersPrefData.musicStatus));
		game.Start();
		game.Run("wait 1");
		Assert.True(MySound.SharedInstance.effects.mute);
		Assert.False(BGSound.SharedInstance.music.isPlaying);
	}

	[Fact]
	public void InvertedControlsToggleIsKeptAndLogged()
	{
		var game = new GameRun(GameRun.Returning());
		string printed = game.Run("wait 1", "click settings", "click buttontoggle");
		Assert.Contains("Analytics: event \"control changed\"", printed);
		Assert.Equal(1, game.Pref(PlayersPrefData.isInversed));
		Assert.Same(ReverseControls.SharedInstance.onSprite, ReverseControls.SharedInstance.GetComponent<Image>().sprite);
		game.Start();
		Assert.True(GameManager.SharedInstance.isInversed);
	}

	[Fact]
	public void LinksPrintTheAddressOpened()
	{
		var game = new GameRun(GameRun.Returning());
		string printed = game.Run("wait 1", "click settings", "click btnPrivacy", "click btnprivatepolicy");
		Assert.Contains("Opening address: http://www.quadarex.example/privacy-policy/", printed);
	}

	[Fact]
	public void FpsLabelShowsTheFrameRate()
	{
		var game = new GameRun(GameRun.Returning());
		game.Run("wait 1");
		Assert.Contains("Canvas(Clone)/fps: 50", game.Screen);
	}
}
