using UnityEngine;
using System.Collections;

/// <summary>
/// One weapon of a plane: its magazine and its reload.
/// </summary>
[System.Serializable]
public class WeaponLauncher {
	public int Ammo;
	public int AmmoMax;
	public float ReloadTime;
	/// <summary>
	/// 1 when a reload starts, down to 0 when the magazine is full again.
	/// </summary>
	public float ReloadingProcess;
	public bool InfinityAmmo;
}

/// <summary>
/// The weapons a plane carries and the one that fires.
/// </summary>
public class WeaponController : MonoBehaviour {

	public WeaponLauncher[] WeaponLists;
	public int CurrentWeapon;

	/// <summary>
	/// Fires the current weapon. Without InfinityAmmo it spends a round, and an empty magazine
	/// reloads over ReloadTime seconds.
	/// </summary>
	public void LaunchWeapon(){
		WeaponLauncher weapon = WeaponLists[CurrentWeapon];
		if(weapon.InfinityAmmo || weapon.Ammo <= 0){
			return;
		}
		weapon.Ammo--;
		if(weapon.Ammo <= 0){
			StartCoroutine(Reload(weapon));
		}
	}

	public void SwitchWeapon(){
		CurrentWeapon = (CurrentWeapon + 1) % WeaponLists.Length;
	}

	IEnumerator Reload(WeaponLauncher weapon){
		weapon.ReloadingProcess = 1;
		while(weapon.ReloadingProcess > 0){
			yield return null;
			weapon.ReloadingProcess -= Time.deltaTime / weapon.ReloadTime;
		}
		weapon.ReloadingProcess = 0;
		weapon.Ammo = weapon.AmmoMax;
	}
}
