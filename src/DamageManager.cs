using UnityEngine;

/// <summary>
/// Hit points of a plane, base or ship. At 0 the object is destroyed; when the player fired the
/// blow, it counts as a kill worth Score.
/// </summary>
public class DamageManager : MonoBehaviour {

	public int HP = 100;
	public int Score;

	public void ApplyDamage(DamagePackage damage){
		if(HP <= 0){
			return;
		}
		HP -= damage.Damage;
		if(HP > 0){
			return;
		}
		if(damage.Owner && damage.Owner.tag == "Player" && gameObject.tag != "Player"){
			GameManager game = (GameManager)FindObjectOfType(typeof(GameManager));
			game.Killed++;
			game.Score += Score;
		}
		if(gameObject.tag == "Player"){
			// The player's own destruction is game over.
			GameUI menu = (GameUI)FindObjectOfType(typeof(GameUI));
			menu.Mode = 1;
		}
		Destroy(gameObject);
	}
}
