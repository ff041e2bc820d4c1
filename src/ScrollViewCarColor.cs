/*
 * Builds the paint-colour list for the player's current car each time the object is enabled, and
 * tears it down when it is disabled. OnEnable creates one CarColorSingle per colour row, hooks its
 * button into the base class click handling, parents it to the grid, and then selects the car's
 * saved paint colour. Selection runs through the base setCurrentItem, which calls the setItemInfo
 * override here; that override moves the highlight and passes the chosen colour ID to the parent
 * UILookCar. Colour IDs are 1-based, while list indices are 0-based.
 */
using UnityEngine;

public class ScrollViewCarColor : ScrollViewControl
{
    public CarColorSingle prefab_CarColorSingle;
    private CarColorSingle[] m_carColorSingles;
    public UILookCar m_uiLookCar;
    protected override void InitAwake()
    {
        // setItemInfo uses this reference without checking it, so a UILookCar is expected on this
        // object or one of its parents.
        m_uiLookCar = gameObject.GetComponentInParent<UILookCar>();
    }
	void OnEnable ()
    {
        // The rows come from the colour table for the current car. The btnItems array gathered in
        // Awake is replaced here, so OnClickItems only matches the swatches spawned below.
        System.Collections.Generic.List<WelveVo.CarColorStruct> tempCarColorStructList = WelveVo.Table_CarColor.QueryRowAll(GameData.GetPlayerCarID());
        btnItems = new UIButton[tempCarColorStructList.Count];
        m_carColorSingles = new CarColorSingle[tempCarColorStructList.Count];
        for (int i = 0; i < tempCarColorStructList.Count; i++)
        {
            CarColorSingle carColorSingle = Instantiate(prefab_CarColorSingle) as CarColorSingle;
            // Only the first swatch gets a true first flag. Unlock state is looked up by the
            // 1-based colour ID.
            if (i == 0)
            {
                // Table channels are on a 0-255 scale. Dividing the whole Color by 255 maps them
                // to 0-1, so an R of 255 becomes 1.0 and the alpha of 255 becomes 1.0.
                carColorSingle.SetColor(true, new Color(tempCarColorStructList[i].changeColorR, tempCarColorStructList[i].changeColorG, tempCarColorStructList[i].changeColorB, 255.0f) / 255.0f, WelveVo.Table_UserCarColor.GetCarColorUnlockState(GameData.GetPlayerCarID(), i + 1));
            }
            else
            {
                carColorSingle.SetColor(false, new Color(tempCarColorStructList[i].changeColorR, tempCarColorStructList[i].changeColorG, tempCarColorStructList[i].changeColorB, 255.0f) / 255.0f, WelveVo.Table_UserCarColor.GetCarColorUnlockState(GameData.GetPlayerCarID(), i + 1));
            }
            // Index 0 is stored as colour ID 1.
            carColorSingle.paintColorID = i + 1;
            m_carColorSingles[i] = carColorSingle;
            btnItems[i] = carColorSingle.thisButton;
            UIEventListener.Get(btnItems[i].gameObject).onClick += OnClickItems;
            m_uiGrid.AddChild(carColorSingle.transform);
            // These are reset after AddChild so that every instantiated prefab sits at the grid
            // origin with unit scale.
            carColorSingle.transform.localPosition = Vector3.zero;
            carColorSingle.transform.localScale = Vector3.one;
        }
        // lengthItem must be set before setCurrentItem runs, because setCurrentItem clamps the
        // index to lengthItem - 1.
        lengthItem = btnItems.Length;
        // The saved carPaintColorID is 1-based, so ID 3 selects index 2. Values outside the list
        // are clamped by setCurrentItem.
        setCurrentItem(WelveVo.Table_UserCar.QueryRow(GameData.GetPlayerCarID()).carPaintColorID - 1);
    }
    private void OnDisable()
    {
        // Swatches are destroyed here and rebuilt on the next enable, so the list always matches
        // whichever car is current at that time.
        for (int i = 0; i < m_carColorSingles.Length; i++)
        {
            Destroy(m_carColorSingles[i].gameObject);
        }
        m_carColorSingles = null;
    }
    public override bool setItemInfo()
    {
        // The range checks skip unselecting or selecting an index that lies outside the built
        // list. For example, with an empty list lengthItem is 0, so neither branch runs.
        if (lastItem >= 0 && lastItem < lengthItem)
        {
            m_carColorSingles[lastItem].SetSelect(false);
        }
        if (currentItem >= 0 && currentItem < lengthItem)
        {
            m_carColorSingles[currentItem].SetSelect(true);
            m_uiLookCar.OnClickColorSingle(m_carColorSingles[currentItem].paintColorID);
        }
        return base.setItemInfo();
    }
}
