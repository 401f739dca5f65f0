using UnityEngine;

/// <summary>
/// One instance for the whole run, kept across scene loads: where the next stage1 starts.
/// </summary>
public class StageStartInfo {
	public static readonly StageStartInfo Instance = new StageStartInfo();

	public bool isStartCheckPoint = false;

	/// <summary>
	/// CheckPointが保存した位置
	/// </summary>
	public Vector3 startPoint()
	{
		return new Vector3(PlayerPrefs.GetInt(PlayerPrefConst.KEY_PLAYER_CHECKPOINT_X),
		                   PlayerPrefs.GetInt(PlayerPrefConst.KEY_PLAYER_CHECKPOINT_Y), 0);
	}
}
