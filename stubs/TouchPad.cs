// Replacement for the touch pad base of Unity's sample input assets, which no registry serves,
// written from its subclasses: the first finger that begins inside touchZoneRect steers
// position, and position is returned to zero while no finger is held.
using UnityEngine;

public class TouchPad : MonoBehaviour {
	public enum ReturnStyleOption { Linear, Curved }

	public Rect touchZoneRect;
	public Vector2 position;
	public float sensitivity = 1;
	public float interpolateTime = 10;
	public bool useX = true;
	public bool useY = true;
	public float swipeScale = 50;
	public ReturnStyleOption autoReturnStyle = ReturnStyleOption.Linear;
	public Vector2 autoReturnSpeed = new Vector2 (4, 4);
	protected int lastFingerId = -1;
	protected Vector2 touchStart;
	protected Vector2 lastTouchPos;
	protected Vector2 touchDelta;

	protected float sensitivityRelativeX { get { return touchZoneRect.width; } }
	protected float sensitivityRelativeY { get { return touchZoneRect.height; } }

	void Update () {
		for (int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch (i);
			ForEachTouch (touch, new Vector2 (touch.position.x, Screen.height - touch.position.y));
		}
		if (lastFingerId == -1) {
			ZeroWhenUnused ();
		}
	}

	protected virtual void ForEachTouch (Touch touch, Vector2 guiTouchPos) {
		if (lastFingerId == -1 && touch.phase == TouchPhase.Began && touchZoneRect.Contains (touch.position)) {
			lastFingerId = touch.fingerId;
		}
	}

	protected virtual void ZeroWhenUnused () {
		position = Vector2.zero;
	}

	protected void ResetJoystick () {
		lastFingerId = -1;
	}
}
