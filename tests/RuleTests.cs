/*
 * Checks rules beyond the basic flow: weapon reload and switching, who is credited with a kill,
 * and the extra target the last levels need.
 */
using UnityEngine;
using Xunit;

public class RuleTests : GameTest {
	[Fact]
	public void AnEmptyMagazineReloadsOverItsTimeAndTheGunNeverRunsDry() {
		Fly(1);
		Play("key Space", "key Space", "key Space", "key Space", "wait 1");
		// Four presses empty the three-round magazine; one second into the reload the label reads
		// about half, and by 2.1 s it is full.
		Assert.Matches("^Reloading(4[5-9]|5[0-5])%$", Label("lbl_noOfBullets"));
		Play("wait 1.1");
		Assert.Equal("3", Label("lbl_noOfBullets"));
		Play("click GamePlayUIButtonManager ChangeWeapon", "key Space");
		var gun = Get<WeaponController>("Player1").WeaponLists[1];
		Assert.Equal(0, gun.Ammo);
		Assert.Equal(0, gun.ReloadingProcess);
		Play("click GamePlayUIButtonManager ChangeWeapon");
		Assert.Equal(0, Get<WeaponController>("Player1").CurrentWeapon);
	}

	[Fact]
	public void AHitByAnotherThanThePlayerKillsButDoesNotCount() {
		Fly(1);
		Play("hit Base1 100 Enemy", "wait 0.04");
		Assert.False(On("Base1"));
		Assert.Equal("enemies : 0", Label("lbl_kills"));
		Assert.Equal("BAse :1", Label("lbl_base"));
	}

	[Fact]
	public void TheLastLevelsNeedTheShipsGoneAsWellAsTheBases() {
		Fly(7);
		Play("hit Base1 100", "hit Base2 100", "wait 2");
		Assert.Equal(0, Get<GameUI>("GameUI").Mode);
		// On level 7 the bases alone leave Mode at 0 until USS_Wasp is destroyed too.
		Play("hit USS_Wasp 100", "wait 2");
		Assert.True(On("MissionComplete"));
		Assert.Equal(600 + 500 + 3500, PlayerPrefs.GetInt("Score"));
	}
}
