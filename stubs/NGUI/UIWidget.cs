// Stand-in for NGUI's UIWidget: a drawn rectangle that keeps its colour and size; it draws nothing.
using UnityEngine;

public class UIWidget : UIRect
{
    protected Color mColor = Color.white;
    protected int mWidth = 100;
    protected int mHeight = 100;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { mWidth = value; }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = value; }
    }

    /// <summary>
    /// Corners in world space: bottom-left, top-left, top-right, bottom-right.
    /// </summary>
    public Vector3[] worldCorners
    {
        get
        {
            float x = mWidth * 0.5f;
            float y = mHeight * 0.5f;
            Transform t = transform;
            return new Vector3[] {
                t.TransformPoint(new Vector3(-x, -y, 0f)),
                t.TransformPoint(new Vector3(-x, y, 0f)),
                t.TransformPoint(new Vector3(x, y, 0f)),
                t.TransformPoint(new Vector3(x, -y, 0f))
            };
        }
    }

    /// <summary>
    /// Sizes the widget to its content; the stand-in has no atlas or font, so the size stays.
    /// </summary>
    public virtual void MakePixelPerfect() { }
}
