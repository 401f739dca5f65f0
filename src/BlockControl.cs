/*
 * Moves the object every frame along a path held inside the top, bottom, left and right bounds of
 * its local position, at the per-second speed set in move. The reverse types bounce back and forth
 * on one axis; the square types walk the rectangle's edges, clockwise for SQUERE_RIGHT and
 * counter-clockwise for SQUERE_LEFT. A turn happens only after a bound has been passed, so the
 * object overshoots it by up to one frame's step.
 */
using UnityEngine;

public class BlockControl : MonoBehaviour {

	public Vector3 move;
	public bool isMove = true;
	public float top;
	public float bottom;
	public float right;
	public float left;
	public enum MOVE_TYPE {SQUERE_RIGHT,SQUERE_LEFT,REVERSE_HORIZONTAL,REVERSE_VERTICAL};
	public enum DIRECTION_TYPE {TOP,LEFT,RIGHT,BOTTOM};
	private Vector3 distance;
	public DIRECTION_TYPE direction;
	public MOVE_TYPE moveType;


	// Use this for initialization
	void Start () {
		// The velocity is copied once here as a value, so changing move while running has no
		// effect on the motion.
		distance = move;
	}

	// Update is called once per frame
	void Update () {

		if (isMove) {


			// Horizontal bounce adds or subtracts the whole distance vector, so any y or z in move
			// also drifts and reverses together with x. Any direction other than LEFT counts as
			// moving by +distance.
			if (moveType == MOVE_TYPE.REVERSE_HORIZONTAL) {
				if(transform.localPosition.x>right){
					direction = DIRECTION_TYPE.LEFT;
				} else if (transform.localPosition.x<left) {
					direction = DIRECTION_TYPE.RIGHT;
				}
				
				if (direction == DIRECTION_TYPE.LEFT) {
					transform.localPosition = transform.localPosition - distance * Time.deltaTime;
					transform.localRotation = new Quaternion (0, 0, 0, 0);

				} else {
					transform.localPosition = transform.localPosition + distance * Time.deltaTime;
					transform.localRotation = new Quaternion (0, 0, 0, 0);
				}
			} else if(moveType == MOVE_TYPE.REVERSE_VERTICAL) {
				if(transform.localPosition.y>top){
					direction = DIRECTION_TYPE.BOTTOM;
				} else if (transform.localPosition.y<bottom) {
					direction = DIRECTION_TYPE.TOP;
				}
				
				if (direction == DIRECTION_TYPE.BOTTOM) {
					transform.localPosition = transform.localPosition - distance * Time.deltaTime;
				} else {
					transform.localPosition = transform.localPosition + distance * Time.deltaTime;
				}
			} else if (moveType == MOVE_TYPE.SQUERE_RIGHT) {
				// Each direction checks only its own leading bound; e.g. going TOP nothing changes
				// until y exceeds top, then RIGHT takes over. The cycle is TOP, RIGHT, BOTTOM,
				// LEFT.
				if(direction == DIRECTION_TYPE.TOP){
					if(transform.localPosition.y>top){
						direction = DIRECTION_TYPE.RIGHT;
					}
				} else if(direction == DIRECTION_TYPE.RIGHT){
					if(transform.localPosition.x>right){
						direction = DIRECTION_TYPE.BOTTOM;
					}
				} else if(direction == DIRECTION_TYPE.BOTTOM){
					if(transform.localPosition.y<bottom){
						direction = DIRECTION_TYPE.LEFT;
					}
				} else if(direction == DIRECTION_TYPE.LEFT){
					if(transform.localPosition.x<left){
						direction = DIRECTION_TYPE.TOP;
					}
				}


				// Only the step's component for the current axis is used, e.g. move (2,3,0) at
				// deltaTime 0.5 moves 1.5 up on TOP but 1 across on RIGHT.
				Vector3 dis = distance * Time.deltaTime;
				Vector3 pos = transform.localPosition;
				if (direction == DIRECTION_TYPE.TOP) {
					pos.y += dis.y;
				} else if (direction == DIRECTION_TYPE.RIGHT) {
					pos.x += dis.x;
					transform.localRotation = new Quaternion (0, 0, 0, 0);
					
				} else if (direction == DIRECTION_TYPE.BOTTOM) {
					pos.y -= dis.y;
				} else if (direction == DIRECTION_TYPE.LEFT) {
					pos.x -= dis.x;
					transform.localRotation = new Quaternion (0, 0, 0, 0);
				}
				transform.localPosition = pos;
			} else if (moveType == MOVE_TYPE.SQUERE_LEFT) {
				// Same edge walk in the other order: TOP, LEFT, BOTTOM, RIGHT.
				if(direction == DIRECTION_TYPE.TOP){
					if(transform.localPosition.y>top){
						direction = DIRECTION_TYPE.LEFT;
					}
				} else if(direction == DIRECTION_TYPE.RIGHT){
					if(transform.localPosition.x>right){
						direction = DIRECTION_TYPE.TOP;
					}
				} else if(direction == DIRECTION_TYPE.BOTTOM){
					if(transform.localPosition.y<bottom){
						direction = DIRECTION_TYPE.RIGHT;
					}
				} else if(direction == DIRECTION_TYPE.LEFT){
					if(transform.localPosition.x<left){
						direction = DIRECTION_TYPE.BOTTOM;
					}
				}
				
				
				Vector3 dis = distance * Time.deltaTime;
				Vector3 pos = transform.localPosition;
				if (direction == DIRECTION_TYPE.TOP) {
					pos.y += dis.y;
				} else if (direction == DIRECTION_TYPE.RIGHT) {
					pos.x += dis.x;
					transform.localRotation = new Quaternion (0, 0, 0, 0);
				} else if (direction == DIRECTION_TYPE.BOTTOM) {
					pos.y -= dis.y;
				} else if (direction == DIRECTION_TYPE.LEFT) {
					pos.x -= dis.x;
					transform.localRotation = new Quaternion (0, 0, 0, 0);
				}
				transform.localPosition = pos;
			}
		}
	}
	
}
