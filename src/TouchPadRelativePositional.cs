/*
 * The finger's offset from where it first touched, not from the zone's centre, sets the position
 * in -1..1, smoothed and reset when the finger lifts.
 */
using UnityEngine;

public class TouchPadRelativePositional : TouchPad
{
    #region Unity Callbacks

    protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos)
    {
        base.ForEachTouch(touch, guiTouchPos);
        if (lastFingerId != touch.fingerId)
            return;

        if (touch.phase == TouchPhase.Began)
        {
            // The anchor is set only on Began; every later frame of this touch measures from it.
            touchStart = touch.position;
        }

        // E.g. 30 pixels up with sensitivityRelativeY 60 gives 0.5, which is doubled to 1 before
        // smoothing.
        Vector2 pos = new Vector2(
            (touch.position.x - touchStart.x) / sensitivityRelativeX,
            (touch.position.y - touchStart.y) / sensitivityRelativeY
            );

        Vector2 finalPos = Vector2.Lerp(position, pos * sensitivity * 2f, Time.deltaTime * interpolateTime);
        if (useX)
            position.x = Mathf.Clamp(finalPos.x, -1f, 1f);

        if (useY)
            position.y = Mathf.Clamp(finalPos.y, -1f, 1f);

        if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            ResetJoystick();
    }

    #endregion
}
