/*
 * Builds a chain of snakeLength copies of partSnake laid edge to edge around the inside border of
 * a Rect_Width by Rect_Height rectangle, then makes it crawl. Awake places the parts clockwise
 * from the top edge, each one partSide_Length past the last. Update, about flowSpeed times per
 * second, takes the oldest part off the front of the queue and moves it one step past the newest.
 * moveDirection carries over from Awake to Update, so the crawl continues around the same loop.
 */
using UnityEngine;
using System.Collections;

public class SpecialEffectSnakeFlow : MonoBehaviour {

    public enum MoveDirection{
        Right = 1,
        Down = 2,
        Left = 3,
        Up = 4,
    }

    public GameObject partSnake;

    /// <summary>
    /// This is always the most recently placed part; each new position is one step past it.
    /// </summary>
    GameObject queueTail = null;

    GameObject queueHead = null;

    public float Rect_Width = 10f;
    public float Rect_Height = 10f;
    public float partSide_Length = 5f;
    public int snakeLength = 20;
    public float flowSpeed = 10f;

    private float time = 0f;

    private MoveDirection moveDirection = MoveDirection.Right;

    private Vector3 offsetDistance = Vector3.zero;

    private System.Collections.Generic.Queue<GameObject> queue_Snake = new System.Collections.Generic.Queue<GameObject>();

    void Awake()
    {
        for (int i = 0; i < snakeLength; i++)
        {
            GameObject part = GameObject.Instantiate(partSnake) as GameObject;
            part.transform.SetParent(this.transform);
            part.transform.localScale = Vector3.one;

            queue_Snake.Enqueue(part);

            if (i == 0)
            {
                // The first part sits on the top row, one and a half part lengths from the left
                // edge: with width and height 100 and partSide_Length 5 it is at (-42.5, 47.5).
                part.transform.localPosition = new Vector3(-Rect_Width/2+1.5f*partSide_Length,
                    Rect_Height*0.5f - partSide_Length*0.5f, 0);

                queueTail = part;

            }
            else
            {     
                Vector3 oldPos = queueTail.transform.localPosition;

                // The turn test uses the previous part's position and only changes moveDirection.
                // This part still takes the old offset, so the turn shows on the next part. With
                // width 100 and side 5, the part after x 42.5 goes to 47.5, and the one after that
                // goes down.
                switch (moveDirection)
                {
                    case MoveDirection.Right:
                        if (oldPos.x > Rect_Width * 0.5f - partSide_Length * 2)
                        {
                            moveDirection = MoveDirection.Down;
                        }

                        offsetDistance = Vector3.right;
                        break;
                    case MoveDirection.Down:
                        if (oldPos.y < -Rect_Height * 0.5f + partSide_Length * 2)
                        {
                            moveDirection = MoveDirection.Left;
                        }

                        offsetDistance = Vector3.down;
                        break;
                    case MoveDirection.Left:
                        if (oldPos.x < -Rect_Width * 0.5f + partSide_Length * 2)
                        {
                            moveDirection = MoveDirection.Up;
                        }
                        offsetDistance = Vector3.left;
                        break;
                    case MoveDirection.Up:
                        if (oldPos.y > Rect_Height * 0.5f  - partSide_Length * 2)
                        {
                            moveDirection = MoveDirection.Right;
                        }
                        offsetDistance = Vector3.up;
                        break;
                }

                part.transform.localPosition = oldPos + offsetDistance * partSide_Length;

                queueTail = part;

            }

        }

        // Instantiate copies the active state, so the template is hidden only after all copies
        // exist, which leaves the copies visible.
        partSnake.gameObject.SetActive(false);
    }

	// Update is called once per frame
	void Update () {

        // At most one step happens per frame; time is reset to 0, so any overshoot past 1 is
        // dropped.
        time += Time.deltaTime*flowSpeed;

        if (time > 1)
        {
            // The front of the queue is the oldest part; re-enqueueing it at the back keeps the
            // queue in chain order and the length fixed.
            queueHead = queue_Snake.Dequeue();

            Vector3 oldPos = queueTail.transform.localPosition;
            switch (moveDirection)
            {
                case MoveDirection.Right:
                    if (oldPos.x > Rect_Width * 0.5f - partSide_Length * 2)
                    {
                        moveDirection = MoveDirection.Down;
                    }
                    offsetDistance = Vector3.right;
                    break;
                case MoveDirection.Down:
                    if (oldPos.y < -Rect_Height * 0.5f + partSide_Length * 2)
                    {
                        moveDirection = MoveDirection.Left;
                    }
                    offsetDistance = Vector3.down;
                    break;
                case MoveDirection.Left:
                    if (oldPos.x < -Rect_Width * 0.5f + partSide_Length * 2)
                    {
                        moveDirection = MoveDirection.Up;
                    }
                    offsetDistance = Vector3.left;
                    break;
                case MoveDirection.Up:
                    if (oldPos.y > Rect_Height  * 0.5f - partSide_Length * 2)
                    {
                        moveDirection = MoveDirection.Right;
                    }
                    offsetDistance = Vector3.up;
                    break;
            }

            queueHead.transform.localPosition = oldPos + offsetDistance * partSide_Length;

            queue_Snake.Enqueue(queueHead);

            queueTail = queueHead;

            time = 0;
            
        }
	}
}
