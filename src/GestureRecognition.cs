/*
 * Follows one finger's drag and exposes it through the public deltaMove and isMove fields. On
 * Android, Update tracks a touch only if it begins outside every excluded screen rectangle. The
 * rectangles are given as fractions of the screen. With two or more touches, flags remember
 * whether touch 0 or touch 1 is being followed. A moving phase copies the touch's per-frame delta
 * and sets isMove once the squared length exceeds 5. Lifting the finger or entering an excluded
 * rectangle clears the state. On other platforms, the left mouse button drives the same fields.
 */
using UnityEngine;

public class GestureRecognition : MonoBehaviour
{
    private Touch touch0;//第一个触摸对象
    private Touch touch1;//第二个触摸对象

    private Touch currentTouch;
    public Vector2 deltaMove;//触摸状态下 上一次与当前移动的距离
    public bool isMove;//当前触摸状态下 是否处于移动状态

    Vector2 touch0Pos;

    /// <summary>
    /// Paired by index with exceptRegionMax, which must be at least as long. On an 800×480 screen,
    /// min (0,0) and max (0.2,0.3) exclude x 0–160 and y 0–144.
    /// </summary>
    public Vector2[] exceptRegionMin;//第一次触摸 相对于屏幕的水平 垂直方向的距离 0 <= <= 1;
    public Vector2[] exceptRegionMax;//第一次触摸 相对于屏幕的水平 垂直方向的距离 0 <= <= 1;


    private bool isInActiveState;
    private bool isFirstTouch;
    private bool isSecondTouch;

    private int fingerId;//当前的手指ID

    /// <summary>
    /// Returns false when the point lies strictly inside any excluded rectangle; a point exactly on
    /// an edge counts as allowed.
    /// </summary>
    bool isInWantedRegion(Vector2 touchPos)
    {
        Debug.Log(touchPos);
        for (int i = 0; i < exceptRegionMin.Length; i++)
        {
            if (touchPos.x > exceptRegionMin[i].x * Screen.width && touchPos.x < exceptRegionMax[i].x * Screen.width
               && touchPos.y > exceptRegionMin[i].y * Screen.height && touchPos.y < exceptRegionMax[i].y * Screen.height)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Turns active on Began or Moved inside the allowed region and records the finger ID. While
    /// active, Moved or Stationary copies the delta, and Ended or Canceled resets every field.
    /// </summary>
    private void touchBehaviour(Touch touch)
    {
        if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
        {
            Vector2 touchPos = touch.position;
            if (isInWantedRegion(touchPos))
            {
                isInActiveState = true;
                fingerId = touch.fingerId;
            }
        }
        if (isInActiveState)
        {
            if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
            {
                deltaMove = touch.deltaPosition;
                // Compares the squared length, so no square root is needed: a delta of (2,1) gives
                // 5 and does not count, while (2,2) gives 8 and does.
                if (deltaMove.sqrMagnitude > 5f)
                {
                    isMove = true;
                }
            }

            if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
            {
                isMove = false;
                isInActiveState = false;
                deltaMove = Vector2.zero;
                fingerId = -1;
            }
        }
        else
        {
            deltaMove = Vector2.zero;
        }
    }

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.touchCount > 0)
            {
                if ((Input.touchCount == 1))
                {
                    touch0 = Input.GetTouch(0);
                    currentTouch = touch0;
                    if (touch0.phase == TouchPhase.Began && isInWantedRegion(touch0.position))
                    {
                        isInActiveState = true;
                        currentTouch = touch0;
                    }

                    // A touch that began in an excluded region never turns active, so dragging
                    // from there moves nothing.
                    if (!isInActiveState)
                    {
                        isMove = false;
                        deltaMove = Vector2.zero;
                        return;
                    }

                    currentTouch = touch0;
                    // Entering an excluded region only clears the active flag here; isMove and
                    // deltaMove are zeroed on the next frame by the check above.
                    if (!isInWantedRegion(touch0.position))
                    {
                        isInActiveState = false;
                    }

                }
                else if (Input.touchCount > 1)
                {
                    touch0 = Input.GetTouch(0);
                    touch1 = Input.GetTouch(1);
                    currentTouch = touch0;
                    // If both touches begin in the same frame, touch 0 takes priority.
                    if (touch0.phase == TouchPhase.Began && isInWantedRegion(touch0.position))
                    {
                        isFirstTouch = true;
                        isSecondTouch = false;
                        isInActiveState = true;
                        currentTouch = touch0;
                    }
                    else if (touch1.phase == TouchPhase.Began && isInWantedRegion(touch1.position))
                    {
                        isFirstTouch = false;
                        isSecondTouch = true;
                        isInActiveState = true;
                        currentTouch = touch1;
                    }

                    if (!isInActiveState)
                    {
                        isFirstTouch = false;
                        isSecondTouch = false;
                        isMove = false;
                        deltaMove = Vector2.zero;
                        return;
                    }

                    // With no new Began this frame, the flag set on an earlier frame picks which
                    // index to follow.
                    if (isFirstTouch)
                    {
                        currentTouch = touch0;
                    }
                    else if (isSecondTouch)
                    {
                        currentTouch = touch1;
                    }
                    if (!isInWantedRegion(currentTouch.position))
                    {
                        isInActiveState = false;
                    }
                }

                // Stationary and Canceled phases change nothing here, so deltaMove keeps its last
                // value while the finger rests.
                if (currentTouch.phase == TouchPhase.Began)
                {
                    touch0Pos = currentTouch.position;
                }
                else if (currentTouch.phase == TouchPhase.Moved)
                {
                    deltaMove = currentTouch.deltaPosition;
                    if (deltaMove.sqrMagnitude > 5f)
                    {
                        isMove = true;
                    }
                }
                else if (currentTouch.phase == TouchPhase.Ended)
                {
                    isFirstTouch = false;
                    isSecondTouch = false;
                    isMove = false;
                    deltaMove = Vector2.zero;
                    isInActiveState = false;
                }
            }
            else if (isMove)
            {
                // With no touches at all, the state is reset once if a move was in progress.
                isFirstTouch = false;
                isSecondTouch = false;
                isMove = false;
                isInActiveState = false;
                deltaMove = Vector2.zero;
            }
        }
        else
        {
            //鼠标临时测试
            if (Input.GetMouseButtonDown(0))
            {
                // Pressing records the start point and marks movement at once.
                touch0Pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                isMove = true;
            }
            else if (Input.GetMouseButton(0))
            {
                // Measures against the previous frame's position, then updates it, matching the
                // touch delta; the 0.01 squared threshold equals 0.1 pixels.
                deltaMove = new Vector2(Input.mousePosition.x - touch0Pos.x, Input.mousePosition.y - touch0Pos.y);
                touch0Pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                if (deltaMove.sqrMagnitude >= 0.01f)
                {
                    isMove = true;
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                isMove = false;
                deltaMove = Vector2.zero;
            }
        }
    }
}
