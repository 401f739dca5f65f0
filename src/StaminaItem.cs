using UnityEngine;

public class StaminaItem : Item {

	public int stamina = 30;	// 回復量

	protected override void onCollisionPlayer(PlayerControl player)
	{
		// addStamina keeps it within the maximum.
		player.addStamina(stamina);
	}
}
