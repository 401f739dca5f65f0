/*
 * Moves an enemy each frame, in local coordinates, along one of four paths. It can go back and
 * forth between left and right, up and down between bottom and top, or around a rectangle
 * clockwise or counter-clockwise. direction holds the current heading and changes only after the
 * position has passed a bound, so the enemy overshoots by up to one frame's step. The speed per
 * second comes from move, which Start copies into distance. isMove pauses all motion.
 */
using UnityEngine;

public class MoveEnemyControl : Enemy {

	public Vector3 move;
	public float top;
	public float bottom;
	public float right;
	public float left;
	Vector3 distance;
	/// <summary>
	/// Also the starting heading. It defaults to TOP, the first member, which sets where a square
	/// path begins.
	/// </summary>
	public DIRECTION_TYPE direction;	// 現在の方向
	public MOVE_TYPE moveType;			// 移動タイプ
	public bool isMove = true;			// 移動フラグ

	public enum DIRECTION_TYPE
	{
		TOP,
		LEFT,
		RIGHT,
		BOTTOM
	}

	public enum MOVE_TYPE
	{
		SQUERE_RIGHT,
		SQUERE_LEFT,
		REVERSE_HORIZONTAL,
		REVERSE_VERTICAL
	}

	// Use this for initialization
	void Start () {
		distance = move;
	}
	
	// Update is called once per frame
	void Update () {
		if (isMove)
		{
			// Horizontal mode applies the whole distance vector, so any y part of move also shifts
			// the enemy vertically and reverses along with x.
			if (moveType == MOVE_TYPE.REVERSE_HORIZONTAL)
			{
				// １往復
				if (transform.localPosition.x > right)
				{
					// Example: with right 5 and left 0, an x of 5.02 turns the heading to LEFT.
					// Between the bounds the heading is kept, so the enemy keeps going whichever
					// way it last turned.
					direction = DIRECTION_TYPE.LEFT;
				}
				else if (transform.localPosition.x < left)
				{
					direction = DIRECTION_TYPE.RIGHT;
				}
				if (direction == DIRECTION_TYPE.LEFT)
				{
					transform.localPosition -= distance * Time.deltaTime;
					// The zero quaternion faces left and (0,90,0,0) faces right, the same pair
					// PlayerControl uses for its moves.
					transform.localRotation = new Quaternion(0, 0, 0, 0);
				}
				else
				{
					transform.localPosition += distance * Time.deltaTime;
					transform.localRotation = new Quaternion(0, 90, 0, 0);
				} 
			}
			else if (moveType == MOVE_TYPE.REVERSE_VERTICAL)
			{
				// 垂直反転
				if (transform.localPosition.y > top)
				{
					// Vertical mode also applies the whole distance vector, so any x part of move
					// reverses along with y.
					direction = DIRECTION_TYPE.BOTTOM;
				}
				else if (transform.localPosition.y < bottom)
				{
					direction = DIRECTION_TYPE.TOP;
				}
				if (direction == DIRECTION_TYPE.BOTTOM)
				{
					transform.localPosition -= distance * Time.deltaTime;
				}
				else
				{
					transform.localPosition += distance * Time.deltaTime;
				}
			}
			else if (moveType == MOVE_TYPE.SQUERE_RIGHT)
			{
				// 四角、左からスタート
				
				// 辺ごとの限界値チェック
				if (direction == DIRECTION_TYPE.TOP)
				{
					// Only the bound for the current side is tested, and the other coordinate is
					// never clamped, so the enemy turns clockwise after passing each side's limit.
					if (transform.localPosition.y > top)
					{
						direction = DIRECTION_TYPE.RIGHT;
					}
				} 
				else if(direction == DIRECTION_TYPE.RIGHT)
				{
					if (transform.localPosition.x > right)
					{
						direction = DIRECTION_TYPE.BOTTOM;
					}
				}
				else if (direction == DIRECTION_TYPE.BOTTOM)
				{
					if (transform.localPosition.y < bottom)
					{
						direction = DIRECTION_TYPE.LEFT;
					}
				}
				else if (direction == DIRECTION_TYPE.LEFT)
				{
					if (transform.localPosition.x < left)
					{
						direction = DIRECTION_TYPE.TOP;
					}
				}
				
				// 移動
				Vector3 tempDistance = distance * Time.deltaTime;
				// Each heading applies only one axis of the step, which keeps the enemy on the
				// rectangle's sides. Example: move (2,1,0) with deltaTime 0.5 moves 1 along x on
				// horizontal sides and 0.5 along y on vertical ones.
				Vector3 tempPosition = transform.localPosition;
				
				if (direction == DIRECTION_TYPE.TOP)
				{
					tempPosition.y += tempDistance.y;
				}
				else if (direction == DIRECTION_TYPE.RIGHT)
				{
					tempPosition.x += tempDistance.x;
					transform.localRotation = new Quaternion(0, 90, 0, 0);
				}
				else if (direction == DIRECTION_TYPE.BOTTOM)
				{
					tempPosition.y -= tempDistance.y;
				}
				else if (direction == DIRECTION_TYPE.LEFT)
				{
					tempPosition.x -= tempDistance.x;
					transform.localRotation = new Quaternion(0, 0, 0, 0);
				}
				
				transform.localPosition = tempPosition;
				
			}	
			else if (moveType == MOVE_TYPE.SQUERE_LEFT)
			{
				// 四角、左からスタート
				
				// 辺ごとの限界値チェック
				if (direction == DIRECTION_TYPE.TOP)
				{
					// The turns run counter-clockwise here: top to LEFT, left to BOTTOM, bottom to
					// RIGHT, right to TOP.
					if (transform.localPosition.y > top)
					{
						direction = DIRECTION_TYPE.LEFT;
					}
				} 
				else if(direction == DIRECTION_TYPE.RIGHT)
				{
					if (transform.localPosition.x > right)
					{
						direction = DIRECTION_TYPE.TOP;
					}
				}
				else if (direction == DIRECTION_TYPE.BOTTOM)
				{
					if (transform.localPosition.y < bottom)
					{
						direction = DIRECTION_TYPE.RIGHT;
					}
				}
				else if (direction == DIRECTION_TYPE.LEFT)
				{
					if (transform.localPosition.x < left)
					{
						direction = DIRECTION_TYPE.BOTTOM;
					}
				}
				
				// 移動
				Vector3 tempDistance = distance * Time.deltaTime;
				Vector3 tempPosition = transform.localPosition;
				
				if (direction == DIRECTION_TYPE.TOP)
				{
					tempPosition.y += tempDistance.y;
				}
				else if (direction == DIRECTION_TYPE.RIGHT)
				{
					tempPosition.x += tempDistance.x;
					transform.localRotation = new Quaternion(0, 90, 0, 0);
				}
				else if (direction == DIRECTION_TYPE.BOTTOM)
				{
					tempPosition.y -= tempDistance.y;
				}
				else if (direction == DIRECTION_TYPE.LEFT)
				{
					tempPosition.x -= tempDistance.x;
					transform.localRotation = new Quaternion(0, 0, 0, 0);
				}
				
				transform.localPosition = tempPosition;
				
			}	
		}
	}

}
