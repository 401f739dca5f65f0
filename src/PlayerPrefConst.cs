/*
 * Key strings shared by the shown PlayerPrefs reads and writes of the high score and the
 * checkpoint position.
 */
using UnityEngine;

public class PlayerPrefConst {
	// KEYはdefineする！
	public const string KEY_PLAYER_HI_POINT = "KEY_PLAYER_HI_POINT";
	public const string KEY_PLAYER_HI_POINT_FROM_ZERO = "KEY_PLAYER_HI_POINT_FROM_ZERO";
	public const string KEY_PLAYER_CHECKPOINT_Y = "KEY_PLAYER_CHECKPOINT_Y";
	public const string KEY_PLAYER_CHECKPOINT_X = "KEY_PLAYER_CHECKPOINT_X";
}
