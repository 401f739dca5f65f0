/*
 * Turns the tracked finger's offset from the touch zone's centre into a joystick position in -1..1
 * on each enabled axis, smoothed over frames and reset when the finger lifts.
 */
using UnityEngine;

public class TouchPadPositional : TouchPad
{
    #region Unity Callbacks

    protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos)
    {
        base.ForEachTouch(touch, guiTouchPos);
        if (lastFingerId == touch.fingerId)
        {
            // E.g. 50 pixels right of centre with sensitivityRelativeX 100 gives 0.5, doubled to
            // 1.
            Vector2 pos = new Vector2(
                (touch.position.x - touchZoneRect.center.x) / sensitivityRelativeX,
                (touch.position.y - touchZoneRect.center.y) / sensitivityRelativeY
                ) * 2;

            Vector2 finalPos = Vector2.Lerp(position, pos * sensitivity, Time.deltaTime * interpolateTime);
            if (useX)
                position.x = Mathf.Clamp(finalPos.x, -1f, 1f);

            if (useY)
                position.y = Mathf.Clamp(finalPos.y, -1f, 1f);

            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                ResetJoystick();
        }
    }

    #endregion
}
