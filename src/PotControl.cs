/*
 * Spawner that, while the player is near, creates createEnemy at its own position every createSpan
 * seconds and launches it with an impulse of forceX sideways and forceY upward. createEnemyMode
 * picks left, right, both sides, or alternating sides, and toRight tracks the next side.
 */
using UnityEngine;

public class PotControl : ObjectControl {
	public GameObject createEnemy;
	public float 	  createSpan = 1;
	float			  lastCreateTime;
	public float 	  forceX = 3;
	public float	  forceY = 3;
	public float	  offsetTime;
	public CREATE_ENEMY_MODE createEnemyMode;
	bool			  toRight = true;

	public enum CREATE_ENEMY_MODE
	{
		TO_LEFT,
		TO_RIGHT,
		BOTH,
		ALTERNATE	// 交互モード
	}


	// Use this for initialization
	void Start () {
		base.Start();
		// Starting the timer negative delays the first spawn. With offsetTime 0.5 and createSpan
		// 1, the first spawn comes after about 1.5 seconds of nearness, so pots with the same span
		// but different offsets fire out of step.
		lastCreateTime -= offsetTime;
	}
	
	// Update is called once per frame
	void Update () {
		base.Update ();
	}

	void createEnemyObject(float forceX, float forceY)
	{
		GameObject go = Instantiate (createEnemy) as GameObject;
		go.transform.position = transform.position;
		go.rigidbody2D.AddForce(new Vector2(forceX, forceY), ForceMode2D.Impulse);
	}

	protected override void onPlayerNearEnter ()
	{
		// The timer only advances on frames when the player is near, so time spent away pauses it.
		// The reset to 0 drops any overshoot past createSpan.
		lastCreateTime += Time.deltaTime;
		if (lastCreateTime >= createSpan)
		{
			lastCreateTime = 0;
			switch (createEnemyMode)
			{
			case CREATE_ENEMY_MODE.TO_LEFT:
				createEnemyObject(-forceX, forceY);
				break;
			case CREATE_ENEMY_MODE.TO_RIGHT:
				createEnemyObject(forceX, forceY);
				break;
			case CREATE_ENEMY_MODE.BOTH :
				createEnemyObject(forceX, forceY);
				createEnemyObject(-forceX, forceY);
				break;
			case CREATE_ENEMY_MODE.ALTERNATE :
				if (toRight)
				{
				createEnemyObject(forceX, forceY);
				}
				else
				{
					createEnemyObject(-forceX, forceY);
				}
				// The side flips after each alternate spawn, and since toRight starts true, the
				// first enemy goes right.
				toRight = !toRight;
				break;
			}
		}
	}

	protected override void onPlayerNearExit ()
	{

	}
}
