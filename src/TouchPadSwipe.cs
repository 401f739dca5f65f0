/*
 * Drives the position from the finger's movement rather than its place: each frame's movement,
 * smoothed, sets the position directly, and in ZeroWhenUnused the position drifts back to zero.
 */
using UnityEngine;

public class TouchPadSwipe : TouchPad
{
    #region Unity Callbacks


    protected override void ZeroWhenUnused()
    {

        // Curved eases in, closing a fraction of the remaining gap each frame; otherwise each axis
        // moves at a constant rate.
        if (autoReturnStyle == ReturnStyleOption.Curved)
        {
            position.x = Mathf.Lerp(position.x, 0f, Time.deltaTime * autoReturnSpeed.x);
            position.y = Mathf.Lerp(position.y, 0f, Time.deltaTime * autoReturnSpeed.y);
        } else
        {
            position.x = Mathf.MoveTowards(position.x, 0f, Time.deltaTime * autoReturnSpeed.x);
            position.y = Mathf.MoveTowards(position.y, 0f, Time.deltaTime * autoReturnSpeed.y);
        }
    }

    protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos)
    {
        base.ForEachTouch(touch, guiTouchPos);
        if (lastFingerId != touch.fingerId)
            return;

        if (touch.phase == TouchPhase.Began)
        {
            lastTouchPos = touch.position;
            touchDelta = Vector2.zero;
        }
        
        // Last minus current, so the sign is inverted: moving 10 pixels right with swipeScale 20
        // targets -0.5 on x.
        touchDelta = Vector2.Lerp(touchDelta, (lastTouchPos - touch.position) / swipeScale, Time.deltaTime * interpolateTime);

        // The position is replaced each frame, not accumulated, and it is not clamped.
        if (touch.deltaTime > 0)
        {
            if (useX)
            {
                float moveX = touchDelta.x * sensitivity;
                position.x = moveX;
            }

            if (useY)
            {
                float moveY = touchDelta.y * sensitivity;
                position.y = moveY;
            }
        }
        lastTouchPos = touch.position;

        if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            ResetJoystick();
    }

    #endregion
}
