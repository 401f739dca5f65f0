using UnityEngine;

public class PlayerControl : MonoBehaviour {
	/// <summary>
	/// playerLevel is 100, which falls to the default case, so base speeds apply unless it is set
	/// to 1 to 3.
	/// </summary>
	private int playerLevel = 100;
	public float jumpSpeed = 3.2f;
	public float horizontalSpeed = 20f;
	public int hp = 1;
	private int staminaMax = 100;
	private int stamina = 100;
	private float staminaDownTime = 0.5f;
	private float lastStaminaMinasTime;
	public GameObject gameOverView;
	private float freezeTime;
	private Vector3 gameOverPoint;
	public GameResult gameResult;
	GAME_STATE gameState;

	public enum GAME_STATE
	{
		GAME_STATE_PLAYING,						// プレイ中
		GAME_STATE_GAME_OVER_ANIMATION,			// ゲームオーバーアニメーション中
		GAME_STATE_GAME_OVER_ANIMATION_END,		// ゲームオーバーアニメーション完了
	}
	

	// Use this for initialization
	void Start () {
		StageStartInfo info = StageStartInfo.Instance;

		if (info.isStartCheckPoint)
		{
			// The checkpoint position replaces the scene's start position entirely.
			transform.position = info.startPoint();
		}

		gameOverView.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		freezeTime -= Time.deltaTime;

		// The game ends when stamina or HP reaches zero. gameOver then keeps running each frame,
		// but the score is only shown and saved once.
		if (stamina <= 0 || hp <= 0)
		{
			gameOver ();
			return;
		}


		if (Input.GetKey (KeyCode.UpArrow)) {
						jump ();
				}
		if (Input.GetKey (KeyCode.RightArrow)) {
			moveRight();
		}
		if (Input.GetKey (KeyCode.LeftArrow)) {
			moveLeft();
		}
	}

	/// <summary>
	/// ゲームを再開始する
	/// </summary>
	void restartGame()
	{
		Application.LoadLevel (Application.loadedLevelName);
	}

	/// <summary>
	/// ハイスコアを保存
	/// </summary>
	/// <param name="gameOverPoint">Game over point.</param>
	void saveScore(Vector3 gameOverPoint)
	{
		// 前回のハイスコアを取る
		int hiScore = PlayerPrefs.GetInt (PlayerPrefConst.KEY_PLAYER_HI_POINT, 0);
		// The comparison uses the float height, while the value saved is truncated; for example
		// 12.7 saves 12.
		if (hiScore < gameOverPoint.y)
		{
			PlayerPrefs.SetInt(PlayerPrefConst.KEY_PLAYER_HI_POINT, (int)gameOverPoint.y);
			PlayerPrefs.Save();
		}
	}

	// ゲームオーバー際の処理
	public void gameOver()
	{
		// ゲームオーバーになった位置を保存
		gameOverPoint = transform.position;

		// 結果更新
		if (gameState == GAME_STATE.GAME_STATE_PLAYING) // 二重処理防止
		{
			// Only the first call reports a result and saves the score; later calls reapply the
			// rotation.
			gameResult.setScore ((int)gameOverPoint.y);
			saveScore (gameOverPoint);
		}

		gameState = GAME_STATE.GAME_STATE_GAME_OVER_ANIMATION;
		// The quaternion (0,0,180,0) flips the sprite 180 degrees about Z.
		transform.rotation = new Quaternion(0, 0, 180, 0);		// 180度回転
		// Disabling the collider lets the player fall through everything during the game-over
		// animation.
		GetComponent<BoxCollider2D>().enabled = false;			// 当たり判定をなくす
	}

	/// <summary>
	/// ジャンプする
	/// </summary>
	public void jump()
	{
		if (isGameOver () || isFreezing ()) {
						return;
		}

		GetComponent<Animator>().SetTrigger ("Flying");

		// Stamina drops by one for each 0.5 s of accumulated held-jump time, counted only across
		// jump frames.
		lastStaminaMinasTime += Time.deltaTime;
		if (lastStaminaMinasTime >= staminaDownTime)
		{
			stamina--;
			lastStaminaMinasTime = 0;
		}

		// An impulse is only applied while the player is not rising, which prevents stacking
		// velocity on held input.
		if (rigidbody2D.velocity.y <= 0)
		{
			rigidbody2D.AddForce(new Vector2(0, getJumpSpeed()), ForceMode2D.Impulse);
		}
	}

	/// <summary>
	/// 右に移動する
	/// </summary>
	public void moveRight()
	{

		if (isGameOver () || isFreezing ()) {
						return;
		}
		// A continuous force, not an impulse, is applied each frame the key is held, so speed
		// builds up.
		rigidbody2D.AddForce(new Vector2(getHorizontalSpeed(), 0));
		transform.localRotation = new Quaternion(0, 90, 0, 0);
	}

	/// <summary>
	/// 左に移動する
	/// </summary>
	public void moveLeft()
	{
		if (isGameOver () || isFreezing ()) {
						return;
		}
		rigidbody2D.AddForce(new Vector2(-getHorizontalSpeed(), 0));
		transform.localRotation = new Quaternion(0, 0, 0, 0);
	}

	/// <summary>
	/// HPをセットする
	/// </summary>
	/// <param name="hp">Hp.</param>
	public void setHP(int hp)
	{
		this.hp = hp;
	}

	/// <summary>
	/// HPを足す
	/// </summary>
	/// <param name="add">Add.</param>
	public void addHP(int add)
	{
		hp += add;
	}

	/// <summary>
	/// HPを引く
	/// </summary>
	/// <param name="minus">Minus.</param>
	public void minusHP(int minus)
	{
		// No lower bound is applied; HP can go negative, and Update treats anything at or below
		// zero as game over.
		hp -= minus;
	}

	/// <summary>
	/// HPを取る
	/// </summary>
	/// <returns>The hp.</returns>
	public int getHP()
	{
		return hp;
	}

	/// <summary>
	/// スタミナをセットする
	/// </summary>
	/// <param name="stamina">Stamina.</param>
	public void setStamina(int stamina)
	{
		this.stamina = stamina;
	}

	/// <summary>
	/// スタミナを取る
	/// </summary>
	public int getStamina()
	{
		return stamina;
	}

	/// <summary>
	/// スタミナを足す
	/// </summary>
	/// <param name="add">Add.</param>
	public void addStamina(int add)
	{
		// Only additions are clamped to staminaMax; setStamina and minusStamina are unchecked.
		stamina += add;
		if (stamina > staminaMax)
		{
			stamina = staminaMax;
		}
	}

	/// <summary>
	/// スタミナを引く
	/// </summary>
	/// <param name="minus">Minus.</param>
	public void minusStamina(int minus)
	{
		stamina -= minus;
	}

	/// <summary>
	/// ゲームオーバーかどうかを調べる
	/// </summary>
	/// <returns><c>true</c> if this instance is game over; otherwise, <c>false</c>.</returns>
	public bool isGameOver()
	{
		return (gameState == GAME_STATE.GAME_STATE_GAME_OVER_ANIMATION
		   || gameState == GAME_STATE.GAME_STATE_GAME_OVER_ANIMATION_END);
	}

	public GAME_STATE getGameState()
	{
		return gameState;
	}

	public void showGameOverView()
	{
		// Called after the game-over animation, this shows the result view.
		gameState = GAME_STATE.GAME_STATE_GAME_OVER_ANIMATION_END;
		gameOverView.SetActive (true);
	}

	/// <summary>
	/// プレイヤーレベルからジャンプスピードを取る
	/// </summary>
	/// <returns>The jump speed.</returns>
	private float getJumpSpeed()
	{
		switch (playerLevel) {
		case 1 :
			return jumpSpeed;
		case 2 :
			return jumpSpeed + 0.5f;
		case 3 :
			return jumpSpeed + 1f;
		default:
			return jumpSpeed;
		}
	}

	/// <summary>
	/// プレイヤーレベルから横移動スピードを取る
	/// </summary>
	/// <returns>The horizontal speed.</returns>
	private float getHorizontalSpeed()
	{
		switch (playerLevel) {
		case 1 :
			return horizontalSpeed;
		case 2 :
			return horizontalSpeed + 1;
		case 3 :
			return horizontalSpeed + 2;
		default :
			return horizontalSpeed;
		}
	}

	/// <summary>
	/// フリーズ時間をセット
	/// </summary>
	/// <param name="time">Time.</param>
	public void setFreezeTime(float time)
	{
		freezeTime = time;
	}

	/// <summary>
	/// フリーズ中かどうかを取得
	/// </summary>
	/// <returns><c>true</c>, if freezing was ised, <c>false</c> otherwise.</returns>
	public bool isFreezing()
	{
		// freezeTime starts at 0, so the player counts as frozen until the first Update subtracts
		// deltaTime.
		if (freezeTime >= 0)
		{
			return true;
		}
		return false;
	}
}
