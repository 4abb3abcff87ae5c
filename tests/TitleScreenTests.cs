/*
 * Tests for the title screen and the ad scripts: each one builds objects in a scene, advances
 * frames, then checks active UI objects, saved preferences, the loaded level name or the recorded
 * ad clients.
 */
using System.Linq;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit runs tests in one collection one after another, never in parallel.
/// </summary>
[Collection("Engine")]
public class TitleScreenTests : SceneTest {

	[Fact]
	public void MainMenuShowsOnlyOnceSplashTimeHasPassed () {
		// With splashTime 2, the splash is still showing after four frames and the menu has
		// replaced it by six.
		Program.TitleScreen().splashTime = 2;
		Frames(4);
		Assert.True(Named("SplashImage").activeSelf);
		Assert.False(Named("MainMenuImage").activeSelf);
		Frames(2);
		Assert.False(Named("SplashImage").activeSelf);
		Assert.True(Named("MainMenuImage").activeSelf);
	}

	[Fact]
	public void ConfirmNameTurnsDownThreeCharactersAndTakesFour () {
		AllInOne titleScreen = Program.TitleScreen();
		Frames(1);
		titleScreen.PlayGame();
		titleScreen.CharacterField("abc");
		titleScreen.ConfirmName();
		Frames(1);
		Assert.True(Named("CharacterPanel").activeSelf);
		// A null level name means the rejected three-letter name started no level load.
		Assert.Null(Application.loadedLevelName);
		titleScreen.CharacterField("abcd");
		titleScreen.ConfirmName();
		Frames(1);
		Assert.Equal("abcd", PlayerPrefs.GetString("charName"));
		Assert.Equal("talkieOne", Application.loadedLevelName);
	}

	[Fact]
	public void VolumeControlIsRestoredByTheNextStart () {
		AllInOne titleScreen = Program.TitleScreen();
		Frames(1);
		Assert.Equal(1, titleScreen.audio.volume);
		Assert.Equal(1, titleScreen.slider.value);
		titleScreen.VolumeControl(0.25f);
		// Every scene object is destroyed first, so the second title screen must get 0.25 from
		// state that outlives the first.
		foreach (GameObject gameObject in Engine.scene.ToArray()) {
			Object.Destroy(gameObject);
		}
		AllInOne next = Program.TitleScreen();
		Frames(1);
		Assert.Equal(0.25f, next.audio.volume);
		Assert.Equal(0.25f, next.slider.value);
	}

	[Fact]
	public void JustBannerShowsASmartBannerAtTheBottom () {
		justBanner script = With<justBanner>();
		Frames(1);
		// Single also fails the test unless exactly one ad client was made.
		AdNetworkClient banner = AdNetworkClient.made.Single();
		Assert.Same(AdSize.SmartBanner, banner.adSize);
		Assert.Equal(AdPosition.Bottom, banner.position);
		Assert.True(banner.loaded && banner.shown);
		Object.Destroy(script.gameObject);
		// Destroying the script's object must also tear down its banner.
		Assert.False(banner.created || banner.shown);
	}

	[Fact]
	public void LoadIntShowsItsInterstitialOnceLoaded () {
		With<loadInt>();
		Frames(1);
		AdNetworkClient interstitial = AdNetworkClient.made.Single();
		Assert.True(interstitial.loaded && interstitial.shown);
	}

	[Fact]
	public void TheIntLoadsItsInterstitialAndNeverShowsIt () {
		With<theInt>();
		Frames(3);
		AdNetworkClient interstitial = AdNetworkClient.made.Single();
		Assert.True(interstitial.loaded);
		Assert.False(interstitial.shown);
	}
}
