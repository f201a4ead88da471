/*
 * Drives a level from the plane selector through play to its end screens, pressing keys, clicking
 * buttons, dealing hits and advancing time through the inherited Play helper. It then checks HUD
 * labels, which objects exist, Time.timeScale and saved PlayerPrefs. Each test starts from prefs
 * and a console buffer cleared by the base constructor, and Printed counts exact console lines
 * such as the ad messages.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest {
	[Fact]
	public void TimeStandsStillUntilTheDialogClosesAndTheChosenPlaneFlies() {
		Player.Open("Plane_Selector");
		Play("click Plane_SelectedScript Select_Plane 2", "click LevelSelection_Script Level_Selection2");
		// Between choosing a level and pressing StartGame the game is held at timeScale 0.
		Assert.Equal(0, Time.timeScale);
		Assert.True(On("Dialog"));
		Play("click GamePlayUIButtonManager StartGame");
		Assert.Equal(1, Time.timeScale);
		Assert.False(On("Dialog"));
		Assert.True(On("Player2") && !On("Player1"));
		Play("key Space");
		// One shot leaves Ammo at 2, matching the HUD's "2" after one shot in the next test.
		Assert.Equal(2, Get<WeaponController>("Player2").WeaponLists[0].Ammo);
	}

	[Fact]
	public void TheHudShowsTheGameAndTheButtonsSwitchWeaponAndView() {
		Fly(1);
		Play("key Space", "wait 0.04");
		Assert.Equal("enemies : 0", Label("lbl_kills"));
		Assert.Equal("Score :0", Label("lbl_score"));
		Assert.Equal("BAse :2", Label("lbl_base"));
		Assert.Equal("ARMOR 100", Label("lbl_playerArmor"));
		Assert.Equal("2", Label("lbl_noOfBullets"));
		Assert.Equal("icon_missile", Get<Image>("ImageWeapon").sprite.name);
		Assert.True(Get<RadarSystem>("Player1").enabled);
		Play("click GamePlayUIButtonManager ChangeWeapon", "wait 0.02");
		Assert.Equal("icon_gun", Get<Image>("ImageWeapon").sprite.name);
		Play("click GamePlayUIButtonManager ChangeCamera");
		Assert.True(On("CockpitCamera") && !On("ThirdCamera"));
		Assert.Equal(NavMode.Cockpit, Get<PlayerManager>("Player1").View);
	}

	[Fact]
	public void HitsLowerHpAndAKillByThePlayerCounts() {
		Fly(1);
		Play("hit Enemy 40");
		// A 40 hit leaves 60, so the enemy starts at 100 HP; the next 60 brings it to 0 and
		// removes it.
		Assert.Equal(60, Get<DamageManager>("Enemy").HP);
		Play("hit Enemy 60", "hit Base1 100", "wait 0.04");
		Assert.False(On("Enemy") || On("Base1"));
		Assert.Equal("enemies : 2", Label("lbl_kills"));
		// Two player kills, the enemy and one base, give the kill label 2 and drop the base count
		// from 2 to 1.
		Assert.Equal("Score :400", Label("lbl_score"));
		Assert.Equal("BAse :1", Label("lbl_base"));
	}

	[Fact]
	public void PauseFreezesTheGameUntilResumeAndHomeLeaves() {
		Fly(1, plane: 3);
		Play("key Escape", "wait 0.04");
		// Pausing with plane 3 shows the end-screen model of that same plane, stops time and turns
		// off its radar and controller.
		Assert.True(On("Paused") && On("EndPlane3") && !On("EndPlane1") && !On("GamePlay"));
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<RadarSystem>("Player3").enabled);
		Assert.False(Get<PlayerController>("Player3").Active);
		Play("click GamePlayUIButtonManager Resume", "wait 0.04");
		Assert.True(!On("Paused") && On("GamePlay"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Get<PlayerController>("Player3").Active);
		Play("hit Base1 100", "hit Base2 100", "wait 2");
		Assert.Equal(600 + 500, PlayerPrefs.GetInt("Score"));
		Play("click GamePlayUIButtonManager Home");
		Assert.Equal("Mainmenu", PlayerLoop.scene);
	}

	[Fact]
	public void OutOfBoundsCountsDownToGameOverAndComingBackResetsIt() {
		Fly(1);
		// Three seconds outside take the timer below 8, and leaving resets it to 10, so the
		// countdown starts from 10.
		Play("enter Boundaries_Script Player1", "wait 3");
		Assert.True(On("lbl_outofBoundary"));
		Assert.True(Timer_csharp.seconds < 8);
		Play("exit Boundaries_Script Player1", "wait 0.02");
		Assert.False(On("lbl_outofBoundary"));
		Assert.Equal(10, Timer_csharp.seconds);
		Play("enter Boundaries_Script Player1", "wait 9");
		// After 9 s outside the game still runs in Mode 0; by 11 s the countdown has run out, Mode
		// is 1 and GameOver shows.
		Assert.Equal(0, Get<GameUI>("GameUI").Mode);
		Play("wait 2");
		Assert.Equal(1, Get<GameUI>("GameUI").Mode);
		Assert.True(On("GameOver"));
	}

	[Fact]
	public void ThePlayersDestructionEndsTheGameAndAddsTheScoreOnce() {
		Fly(1);
		Play("hit Enemy 100", "hit Player1 100", "wait 0.9");
		// 0.9 s after the hit the player is gone but GameOver is not yet shown; the loop then
		// steps 0.02 s at a time until it is.
		Assert.False(On("Player1") || On("GameOver"));
		while (!On("GameOver")) Play("wait 0.02");
		Assert.Equal("eArning :100", Label("lbl_gameOverEaring"));
		Assert.Equal(100, PlayerPrefs.GetInt("Score"));
		Assert.False(On("GamePlay"));
		// Three more seconds must not add the earnings again: the score stays 100 and each ad is
		// printed exactly once.
		Play("wait 3");
		Assert.Equal(100, PlayerPrefs.GetInt("Score"));
		Assert.Equal(1, Printed("ads: interstitial shown"));
		Assert.Equal(1, Printed("ads: banner shown"));
	}

	[Fact]
	public void DestroyingEveryBaseCompletesTheMissionWithItsBonus() {
		Fly(2);
		// Level3 is cleared after Fly, so the check below shows that completing level 2 writes 1
		// to it.
		PlayerPrefs.SetInt("Level3", 0);
		Play("hit Base1 100", "hit Base2 100", "wait 2");
		Assert.True(On("MissionComplete") && !On("GamePlay"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level3"));
		Assert.Equal(600 + 1500, PlayerPrefs.GetInt("Score"));
		Assert.Equal("eArning :2100", Label("lbl_missionCompleteEaring"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Printed("ads: interstitial shown"));
	}

	[Fact]
	public void TheTutorialWalksThroughItsHintsThenEndsTheGame() {
		Fly(1);
		Play("click animFinger Help");
		Assert.Equal(1, Printed("the tap passed through animFinger"));
		// The finger hint leaves by itself after about 7 s; the camera and weapon hints wait for
		// their button, and the later hints each move on after 5 s.
		Play("wait 7.1");
		Assert.False(On("animFinger"));
		Assert.True(Get<Animator>("animChangeCam").enabled);
		Play("click GamePlayUIButtonManager ChangeCamera", "wait 1.1");
		Assert.False(On("animChangeCam"));
		Assert.True(Get<Animator>("animChangeWeapon").enabled);
		Play("click GamePlayUIButtonManager ChangeWeapon");
		Assert.False(On("animChangeWeapon"));
		Assert.True(Get<Animator>("animSpeedUp").enabled);
		Play("wait 5.1");
		Assert.True(!On("animSpeedUp") && Get<Animator>("animMiniMap").enabled);
		Play("wait 5");
		Assert.True(!On("animMiniMap") && Get<Animator>("animRadar").enabled);
		Play("wait 5");
		// After the last hint the game goes to Mode 1 and the player plane is removed within 3 s.
		Assert.Equal(1, Get<GameUI>("GameUI").Mode);
		Assert.True(On("Player1"));
		Play("wait 3");
		Assert.False(On("Player1"));
	}
}
