using System;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

public class ObstacleTests {
	[Fact]
	public void Enemy_TakesAtackHPOnCollisionOrTrigger () {
		Play.Start ();
		Play.Player.setHP (5);
		GameObject enemy = Play.Get ("MoveEnemy");
		enemy.GetComponent<MoveEnemyControl> ().atack = 2;
		Play.MoveTo (Play.Get ("Player"), enemy.transform.position.x, enemy.transform.position.y);
		Engine.Frame ();
		// One frame of touching costs the enemy's atack value: 5 - 2 = 3.
		Assert.Equal (3, Play.Player.getHP ());

		// A fireball is a trigger; the player touching it from outside the pot is hurt.
		var fireBall = (GameObject)UnityEngine.Object.Instantiate (Play.Get ("Pot").GetComponent<PotControl> ().createEnemy);
		Play.MoveTo (fireBall, -3, 60);
		Play.MoveTo (Play.Get ("Player"), -3, 60);
		Engine.Frame ();
		// The fireball costs one more HP, taking 3 to 2.
		Assert.Equal (2, Play.Player.getHP ());
	}

	[Fact]
	public void FireBall_InsideAPotDoesNoHarm () {
		Play.Start ();
		GameObject pot = Play.Get ("Pot");
		var fireBall = (GameObject)UnityEngine.Object.Instantiate (pot.GetComponent<PotControl> ().createEnemy);
		// The fireball is placed 0.8 units up and right of the pot, and one frame runs before the
		// player arrives.
		Play.MoveTo (fireBall, pot.transform.position.x + 0.8f, pot.transform.position.y + 0.8f);
		Engine.Frame ();
		Play.MoveTo (Play.Get ("Player"), fireBall.transform.position.x, fireBall.transform.position.y);
		Engine.Frame ();
		// HP stays at the value the stage starts with, asserted as 1, so the fireball did no harm.
		Assert.Equal (1, Play.Player.getHP ());
	}

	[Theory]
	[InlineData ("Ball")]
	[InlineData ("Omori")]
	public void HangingObstacle_FallsWhenThePlayerIsNearAndGoesWhenFarAbove (string name) {
		Play.Start ();
		GameObject hanging = Play.Get (name);
		float y = hanging.transform.position.y;
		// The player stays at its start for sixteen frames, and the obstacle keeps its height.
		Play.Frames (16);
		Assert.Equal (y, hanging.transform.position.y);
		// Standing 9.5 units below the obstacle counts as near, so the next sixteen frames bring
		// it down.
		Play.MoveTo (Play.Get ("Player"), 0, y - 9.5f);
		Play.Frames (16);
		Assert.True (hanging.transform.position.y < y);
		// Standing 21 units above the obstacle's fallen height removes it from the scene within
		// one frame.
		Play.MoveTo (Play.Get ("Player"), 0, hanging.transform.position.y + 21);
		Engine.Frame ();
		Assert.Null (Play.Get (name));
	}

	[Theory]
	[InlineData (PotControl.CREATE_ENEMY_MODE.TO_LEFT, "--")]
	[InlineData (PotControl.CREATE_ENEMY_MODE.TO_RIGHT, "++")]
	[InlineData (PotControl.CREATE_ENEMY_MODE.BOTH, "+-+-")]
	[InlineData (PotControl.CREATE_ENEMY_MODE.ALTERNATE, "+-")]
	public void Pot_ThrowsEachSpanAfterItsOffsetInItsMode (PotControl.CREATE_ENEMY_MODE mode, string throws) {
		// The scene is built by hand: a tagged player, a fireball prefab with a Rigidbody2D, and a
		// pot with a 0.5 offset.
		Engine.Reset ();
		new GameObject ("Player").tag = "MyPlayer";
		GameObject fireBall = Engine.Prefab (new GameObject ("FireBall"));
		fireBall.AddComponent<Rigidbody2D> ();
		PotControl pot = new GameObject ("Pot").AddComponent<PotControl> ();
		pot.createEnemy = fireBall;
		pot.createEnemyMode = mode;
		pot.offsetTime = 0.5f;
		// thrown lists the fireballs in scene order, '+' for a rightward x velocity and '-'
		// otherwise.
		Func<string> thrown = () => string.Concat (Engine.scene.Where (o => o.name == "FireBall").Select (o => o.rigidbody2D.velocity.x > 0 ? '+' : '-'));
		// No throw happens in the first 95 frames. Frame 96 brings the first throw and 64 more
		// frames bring the next, so TO_LEFT gives two leftward balls, BOTH a right-left pair each
		// time, and ALTERNATE one of each.
		Play.Frames (95);
		Assert.Equal ("", thrown ());
		Play.Frames (1 + 64);
		Assert.Equal (throws, thrown ());
	}

	[Fact]
	public void Emitter_CreatesItsEnemyWhenThePlayerComesNear () {
		Play.Start ();
		Assert.Null (Play.Get ("EmittedBall"));
		// Height 41 is near enough that exactly one EmittedBall exists within three frames.
		Play.MoveTo (Play.Get ("Player"), 0, 41);
		Play.Frames (3);
		Assert.Single (Engine.scene, o => o.name == "EmittedBall");
	}

	// The way a mover goes each frame, one letter a change: Up, Down, Left or Right.
	static string Moves (GameObject mover) {
		var moves = new StringBuilder ();
		for (int i = 0; i < 200; i++) {
			Vector3 before = mover.transform.position;
			Engine.Frame ();
			Vector3 step = mover.transform.position - before;
			char move = Math.Abs (step.x) > Math.Abs (step.y) ? (step.x > 0 ? 'R' : 'L') : (step.y > 0 ? 'U' : 'D');
			// A letter is appended only when the direction changes, so 200 frames of patrol
			// collapse to a string such as URDLU.
			if (moves.Length == 0 || moves[moves.Length - 1] != move) moves.Append (move);
			// The mover must stay within its -1 to 1 bounds, allowing 0.1 of overshoot.
			Assert.InRange (mover.transform.position.x, -1.1f, 1.1f);
			Assert.InRange (mover.transform.position.y, -1.1f, 1.1f);
			// Movers face right with rotation y 90 and left with 0; a Block is exempt only from
			// the right-facing check.
			if (move == 'R' && mover.name != "Block") Assert.Equal (90, mover.transform.rotation.y);
			if (move == 'L') Assert.Equal (0, mover.transform.rotation.y);
		}
		return moves.ToString ();
	}

	/// <summary>
	/// Type 2 gets speed only on x and type 3 only on y, which gives the RLRL and UDUD cases. Types
	/// 0 and 1 go round the rectangle and get speed on both axes.
	/// </summary>
	static Vector3 Speed (int moveType) {
		return moveType == 2 ? new Vector3 (2, 0, 0) : moveType == 3 ? new Vector3 (0, 2, 0) : new Vector3 (2, 2, 0);
	}

	[Theory]
	[InlineData (0, "URDLU")]
	[InlineData (1, "ULDRU")]
	[InlineData (2, "RLRL")]
	[InlineData (3, "UDUD")]
	public void Patrols_GoBackAndForthOrRoundTheRectangle (int moveType, string moves) {
		Engine.Reset ();
		MoveEnemyControl enemy = new GameObject ("MoveEnemy").AddComponent<MoveEnemyControl> ();
		enemy.moveType = (MoveEnemyControl.MOVE_TYPE)moveType;
		enemy.move = Speed (moveType);
		enemy.left = enemy.bottom = -1;
		enemy.right = enemy.top = 1;
		Assert.Equal (moves, Moves (enemy.gameObject));

		// BlockControl must trace the same pattern as MoveEnemyControl for the same type, speed
		// and bounds.
		Engine.Reset ();
		BlockControl block = new GameObject ("Block").AddComponent<BlockControl> ();
		block.moveType = (BlockControl.MOVE_TYPE)moveType;
		block.move = Speed (moveType);
		block.left = block.bottom = -1;
		block.right = block.top = 1;
		Assert.Equal (moves, Moves (block.gameObject));
	}

	[Fact]
	public void Carasu_PatrolsBetweenLeftAndRight () {
		Engine.Reset ();
		CarasuControl carasu = new GameObject ("Carasu").AddComponent<CarasuControl> ();
		carasu.move = new Vector3 (2, 0, 0);
		carasu.left = -1;
		carasu.right = 1;
		// With speed 2 on x and bounds of -1 and 1, the crow heads left first.
		Assert.Equal ("LRLR", Moves (carasu.gameObject));
	}

	[Fact]
	public void Pendulum_SwingsAndKnocksThePlayerDownWithAShortFreeze () {
		Play.Start ();
		GameObject furiko = Play.Get ("Furiko");
		Assert.Equal (1, furiko.rigidbody2D.velocity.x);
		Play.MoveTo (Play.Get ("Player"), furiko.transform.position.x, furiko.transform.position.y);
		Engine.Frame ();
		// One frame of touching freezes the player and sends it down faster than 15 units a
		// second. Seven frames later the freeze has ended.
		Assert.True (Play.Player.isFreezing ());
		Assert.True (Play.Player.rigidbody2D.velocity.y < -15);
		Play.Frames (7);
		Assert.False (Play.Player.isFreezing ());
	}

	[Theory]
	[InlineData (50, 80)]
	[InlineData (90, 100)]
	public void StaminaItem_GivesStaminaUpToTheMaximumAndIsGone (int before, int after) {
		// The item sits around height 50. It adds 30 stamina, so 50 becomes 80, while 90 is capped
		// at 100.
		Play.Start ();
		Play.Player.setStamina (before);
		Play.MoveTo (Play.Get ("Player"), 0, 50);
		Engine.Frame ();
		Assert.Equal (after, Play.Player.getStamina ());
		Assert.Null (Play.Get ("StaminaItem"));
	}
}
