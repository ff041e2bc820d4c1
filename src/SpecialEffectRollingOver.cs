/*
 * Flips the object about its Y axis in durationTime seconds. The first half turns it from 0 to 90
 * degrees, then RollingOverOperation runs once and the second half turns it back to 0, letting a
 * subclass swap the face while it is turned sideways.
 */
using UnityEngine;
using System.Collections;

public class SpecialEffectRollingOver : MonoBehaviour {
    /// <summary>
    /// 飞入飞出的持续时间
    /// </summary>
    [Header("Speed")]
    public float durationTime = 1.0f;

    void Start () {

    }

    public void StartRollingOver()
    {
        StartCoroutine(RollingOver());
    }

    IEnumerator RollingOver()
    {
        float time = 0;

        bool isOperation = false;

        while(time < 1.0f)
        {
            time += Time.deltaTime * (1 / durationTime);

            //前一半
            //eulerAngles.y 0 到 90
            if (time < 0.5f)
            {

                // 2*time maps the first half, time 0 to 0.5, onto a 0 to 1 blend.
                this.transform.rotation = Quaternion.Lerp(Quaternion.Euler(Vector3.zero),
                    Quaternion.Euler(new Vector3(0, 90, 0)), 2*time);

            }
            //后一半
            // eulerAngles.y 90 到 0
            else
            {

                // isOperation makes the hook run once, on the first frame of the second half.
                if (!isOperation)
                {
                    RollingOverOperation();
                    isOperation = true;

                }

                this.transform.rotation = Quaternion.Lerp(Quaternion.Euler(new Vector3(0, 90, 0)),
                    Quaternion.Euler(Vector3.zero), 2 * (time-0.5f));
            }

            yield return new WaitForSeconds(0);


        }
    }

    public virtual void RollingOverOperation()
    {
       
    }

}
/// <summary>
/// 翻牌图片组件特效
/// </summary>
public class SpecialEffectRollingOver_CarPoint : SpecialEffectRollingOver
{

    public UILabel labNumber;
    public UISprite sprTexture;
    public int number;

    /// <summary>
    /// Runs at the 90-degree point, swapping in a fixed sprite and showing labNumber as "X "
    /// followed by number, so the new face is seen as the card turns back.
    /// </summary>
    public override void RollingOverOperation()
    { 
        sprTexture.spriteName = "Shop_diamond4";
        NGUITools.SetActive(labNumber.gameObject, true);
        labNumber.text = "X " + number;
    }
}
