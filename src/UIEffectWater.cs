/*
 * Plays a pooled water-drop overlay. Start clones the template waterdropCount times under the same
 * parent, gives each clone a random sprite type, and leaves it hidden in the usable pool.
 * startUpEffect moves every usable drop into use, scatters them over the screen with random scale
 * and alpha, and turns Update on after 0.3 seconds. Update makes drops fall, shrink toward 0.3,
 * and fade, and returns each one to the pool when it leaves, shrinks or fades. The component
 * disables itself once no drops are in use.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIEffectWater : MonoBehaviour {

    /// <summary>
    /// Every drop lives in exactly one of these two lists; Update moves drops back to the usable
    /// list, and startUpEffect moves them out.
    /// </summary>
    private List<WaterdropStruct> using_Waterdrops = new List<WaterdropStruct>();
    private List<WaterdropStruct> usable_Waterdrops = new List<WaterdropStruct>();
    private float[] originScale;

    public int waterdropCount = 50;
    public float dropSpeed = 100f;
    public float scaleSpeed = 10f;
    public float alphaSpeed = 10f;
    /// <summary>
    /// originScale is drawn from this range; with the defaults, 0 to 1.
    /// </summary>
    public float maxScale = 1f, minScale = 0;
    public GameObject waterdrop;
    public Transform tram_BottomLeft;
    private string[] sprName = { "WaterDrop1" , "WaterDrop2", "WaterDrop3" };
	
    void Start () 
    {
        for (int i = 0; i < waterdropCount; i++)
        {
            GameObject nowWater = Instantiate(waterdrop) as GameObject;
            WaterdropStruct tempStruct = new WaterdropStruct();
            tempStruct.waterdrop = nowWater.transform;
            tempStruct.uiSprite = nowWater.GetComponent<UISprite>();
            
            nowWater.transform.SetParent(waterdrop.transform.parent);
            nowWater.gameObject.SetActive(false);
            // Random.Range with ints excludes the maximum, so the type is 0, 1 or 2. It picks the
            // sprite, and type 1 also falls and scales differently.
            tempStruct.type = Random.Range(0, 3);
            tempStruct.uiSprite.spriteName = sprName[tempStruct.type];
            tempStruct.uiSprite.MakePixelPerfect();
            usable_Waterdrops.Add(tempStruct);
        }
        // Only the template is hidden; the clones keep their own active state.
        waterdrop.SetActive(false);
	}

	void Update () 
    {
        // The component turns itself off when no drops are in use; the loop below then runs zero
        // times.
        if (using_Waterdrops.Count <= 0)
        {
            this.enabled = false;
        }
        for (int i = 0; i < using_Waterdrops.Count; i++)
        {
            // Drops not of type 1 with a scale of at least 0.3 times (maxScale + minScale) fall at
            // full speed; the rest fall at half. With the defaults, a 0.5 drop falls 50 units per
            // second and a 0.2 drop falls 10 units per second.
            if (using_Waterdrops[i].type != 1 && using_Waterdrops[i].originScale >= (maxScale + minScale) * 0.3f)
            {
                using_Waterdrops[i].waterdrop.localPosition -= using_Waterdrops[i].originScale * dropSpeed * Vector3.up * Time.deltaTime;
            }
            else
            {
                using_Waterdrops[i].waterdrop.localPosition -= 0.5f * using_Waterdrops[i].originScale * dropSpeed * Vector3.up * Time.deltaTime;
            }
            // The scale eases toward 0.3 each frame. With scaleSpeed 10 at 60 fps, about a sixth
            // of the remaining gap closes per frame.
            using_Waterdrops[i].waterdrop.localScale = Vector3.Lerp(using_Waterdrops[i].waterdrop.localScale, 0.3f * Vector3.one, scaleSpeed * Time.deltaTime);
            // The alpha eases toward 0. Example: an alpha of 0.9 with alphaSpeed 10 at 60 fps
            // becomes about 0.75 after one frame.
            using_Waterdrops[i].uiSprite.alpha = Mathf.Lerp(using_Waterdrops[i].uiSprite.alpha, 0, alphaSpeed * Time.deltaTime);
            // A drop is recycled when it falls below y = -10, its scale becomes tiny, or its alpha
            // drops under 0.3.
            if (using_Waterdrops[i].waterdrop.localPosition.y <= -10f || using_Waterdrops[i].waterdrop.localScale.magnitude < 0.1f || using_Waterdrops[i].uiSprite.alpha < 0.3f)
            {
                using_Waterdrops[i].waterdrop.gameObject.SetActive(false);
                usable_Waterdrops.Add(using_Waterdrops[i]);
                using_Waterdrops.RemoveAt(i);
                // Stepping back one index keeps the element that slid into slot i from being
                // skipped.
                i--;
            }
        }
	}

    //开始缩小消失
    public void startUpEffect()
    {
        // Only pooled drops are respawned; drops still falling from an earlier call keep their
        // current motion.
        using_Waterdrops.AddRange(usable_Waterdrops);
        usable_Waterdrops.Clear();
        //bottomLeft - topRight
        Vector3 originSize = tram_BottomLeft.InverseTransformPoint(UICamera.currentCamera.ScreenToWorldPoint(new Vector3(Screen.width, Screen.height, 0)));
        int num = using_Waterdrops.Count;
        for (int i = 0; i < num; i++)
        {
            // The position is random inside the rectangle from the bottom-left anchor to the
            // screen's top-right corner.
            using_Waterdrops[i].waterdrop.localPosition = new Vector3(originSize.x * Random.value,
                                                             originSize.y * Random.value, 
                                                             0);
            using_Waterdrops[i].originScale = (minScale + (maxScale - minScale) * Random.value);
            if (using_Waterdrops[i].type == 1)
            {
                // Type 1 drops are 20% smaller and get a random spin around z.
                using_Waterdrops[i].originScale *= 0.8f;
                using_Waterdrops[i].waterdrop.rotation = Quaternion.Euler(new Vector3(0, 0, 360f * Random.value));
            }
            using_Waterdrops[i].waterdrop.localScale = Vector3.one * using_Waterdrops[i].originScale;
            using_Waterdrops[i].uiSprite.alpha = 0.8f + 0.2f * Random.value;
            using_Waterdrops[i].waterdrop.gameObject.SetActive(true);
        }
        // Update stays off for 0.3 seconds, so drops first appear still before they start to fall
        // and fade.
        Invoke("OpenEnable", 0.3f);

    }

    void OpenEnable()
    {
        this.enabled = true;
    }

}
