/*
 * Checks the main menu and the plane and level selector: which panels show, which buttons load
 * which scene, and which choices are written to PlayerPrefs. Prefs are cleared only in the base
 * constructor, so opening a scene again within one test shows whether a choice was read back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest {
	[Fact]
	public void OpeningTheMenuAsksForABannerAndShowsTheEarnings() {
		Player.Open("Mainmenu");
		Assert.Equal(1, Printed("ads: banner shown"));
		// Prefs start empty, so the 1000 in Score and on the CAsh label comes from the menu
		// itself; touch control is the default.
		Assert.Equal(1000, PlayerPrefs.GetInt("Score"));
		Assert.Equal("CAsh :1000", Label("lbl_earning"));
		Assert.True(On("Menu") && !On("Setting") && !On("Controls"));
		Assert.True(Mainmeu.touchController && !Mainmeu.tiltController);
	}

	[Fact]
	public void PanelsSwitch() {
		Player.Open("Mainmenu");
		Play("click Mainmeu Setting");
		Assert.True(!On("Menu") && On("Setting") && !On("Controls"));
		Play("click Mainmeu Controls");
		Assert.True(!On("Menu") && !On("Setting") && On("Controls"));
		Play("click Mainmeu Back");
		Assert.True(On("Menu") && !On("Setting") && !On("Controls"));
	}

	[Fact]
	public void TheChosenControlsAreSavedForTheNextStart() {
		Player.Open("Mainmenu");
		Play("click Mainmeu Tilt");
		// Tilt stores 1 under Touch and Touch stores 0; the reopened menu picks its controller
		// from that key.
		Assert.Equal(1, PlayerPrefs.GetInt("Touch"));
		Player.Open("Mainmenu");
		Assert.True(Mainmeu.tiltController && !Mainmeu.touchController);
		Play("click Mainmeu Touch");
		Assert.Equal(0, PlayerPrefs.GetInt("Touch"));
		Player.Open("Mainmenu");
		Assert.True(Mainmeu.touchController);
	}

	[Fact]
	public void ResetPutsBothSlidersBackTo2() {
		Player.Open("Mainmenu");
		Play("click Mainmeu Controls", "click Mainmeu ResetControls");
		Assert.Equal(2, Get<Slider>("TiltSlider").value);
		Assert.Equal(2, Get<Slider>("TouchSlider").value);
		// The reset values are saved too, and the raw prefs table holds them as the text "2".
		Assert.Equal("2", PlayerPrefs.All["tiltValue"]);
		Assert.Equal("2", PlayerPrefs.All["touchValue"]);
	}

	[Fact]
	public void MoreGamesAndShareOpenTheirLink() {
		Player.Open("Mainmenu");
		Play("click Mainmeu MoreGames", "click Mainmeu ShareGames");
		// Both buttons open a link, so the same printed line is expected twice.
		Assert.Equal(2, Printed("open url \"\""));
	}

	[Fact]
	public void SoundTogglesAndStaysToggled() {
		Player.Open("Mainmenu");
		Play("click ToggleVolume toggleVolume");
		Assert.Equal(1, PlayerPrefs.GetInt("isVolumeOff"));
		Assert.Equal(0, AudioListener.volume);
		Player.Open("Mainmenu");
		// Muting outlasts a reopen: volume stays 0 and the button shows the off sprite until it is
		// toggled back.
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("volumeOff", Get<Image>("ToggleVolume").sprite.name);
		Play("click ToggleVolume toggleVolume");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("volumeOn", Get<Image>("ToggleVolume").sprite.name);
	}

	[Fact]
	public void HelpShowsAndHides() {
		Player.Open("Mainmenu");
		Assert.False(On("HelpPanel"));
		Play("click soundscript Help");
		Assert.True(On("HelpPanel"));
		Play("click soundscript BackHelp");
		Assert.False(On("HelpPanel"));
	}

	[Fact]
	public void PlayLoadsThePlaneSelector() {
		Player.Open("Mainmenu");
		Play("click Mainmeu Play");
		Assert.Equal("Plane_Selector", PlayerLoop.scene);
	}

	[Fact]
	public void AChosenPlaneIsSavedAndShownAgain() {
		Player.Open("Plane_Selector");
		Play("click Plane_SelectedScript Select_Plane 2");
		Assert.Equal(2, PlayerPrefs.GetInt("Plane_Selected"));
		Player.Open("Plane_Selector");
		Assert.True(!On("Plane1") && On("Plane2") && !On("Plane3"));
		Assert.True(!On("Camera1") && On("Camera2") && !On("Camera3"));
		// A choice of 4 changes nothing, and plane 2 and its camera stay shown.
		Play("click Plane_SelectedScript Select_Plane 4");
		Assert.True(On("Plane2") && On("Camera2"));
	}

	[Fact]
	public void EveryLevelIsOpenAndALevelLoadsWithTheSpinner() {
		Player.Open("Plane_Selector");
		// With cleared prefs, levels 2 to 8 are all unlocked.
		for (int n = 2; n <= 8; n++) Assert.True(On("Unlocked" + n) && !On("Locked" + n));
		Play("click LevelSelection_Script Level_Selection3");
		// The Level_Selection3 button saves 2, one less than its number, shows the large spinner
		// once and loads Fighter3.
		Assert.Equal(2, PlayerPrefs.GetInt("SelectLevel"));
		Assert.Equal(1, Printed("activity indicator InversedLarge"));
		Assert.Equal("Fighter3", PlayerLoop.scene);
		Player.Open("Plane_Selector");
		Play("click LevelSelection_Script Back");
		Assert.Equal("Mainmenu", PlayerLoop.scene);
	}
}
