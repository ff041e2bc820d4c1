/*
 * Fills an NGUI panel that shows a player's car upgrade state for the power, control and brake
 * stats. setInfo reads the car's row from WelveVo.Table_UserCar and, for each stat, sizes its
 * progress bar, shows the technology-point cost against the points held, and picks a gold or
 * car-point price. It then enables each upgrade button through UpgradeStatus and finally calls
 * MaxDetect, which swaps the price widgets for a max marker on fully upgraded stats. Awake must
 * run before setInfo or MaxDetect, because it caches each button's child widgets that both of them
 * write to. showArrowMove works on its own and replays the arrow animation for a single stat.
 */
using UnityEngine;


public class CarUpgradeDataShow : MonoBehaviour
{
    /// <summary>
    /// Shows the player's car-type points for this car as "X&lt;n&gt;", or "Max" when
    /// GetCarTypePoints reports the cap.
    /// </summary>
    public UILabel labCarPoint;

    //进度条
    public UISpriteDynamic sprPower;
    /// <summary>
    /// Like sprPower, these bars get their width from setInfo as a fraction of MaxSpriteLength,
    /// scaled by the stat's base rate and current grade.
    /// </summary>
    public UISpriteDynamic sprControl;
    public UISpriteDynamic sprBrake;

    /// <summary>
    /// "Need &lt;n&gt;" labels holding the technology points required to reach the next grade of
    /// each stat.
    /// </summary>
    public UILabel labPowerTechnologyPoint;
    public UILabel labControlTechnologyPoint;
    public UILabel labBrakeTechnologyPoint;

    /// <summary>
    /// Technology points the player holds, shown in parentheses; setInfo colours them red when they
    /// are below the cost and white otherwise.
    /// </summary>
    public UILabel labPowerPossesstechnologicalPoint;
    public UILabel labControlPossesstechnologicalPoint;
    public UILabel labBrakePossesstechnologicalPoint;

    /// <summary>
    /// Each button must have children named "sign", "infoLab" and "max", because Awake looks them
    /// up by name; isEnabled is set from UpgradeStatus.
    /// </summary>
    [Header("Button")]
    public UIButton btnPower;          
    public UIButton btnControl;       
    public UIButton btnBrake;
    
    /// <summary>
    /// Price icon on each button; setInfo switches its sprite between spriteNameGold and
    /// spriteNameCarPoint depending on which currency the next grade costs.
    /// </summary>
    private UISprite sprPowerSign;          //价格标志  金币，车型积分
    private UISprite sprControlSign;
    private UISprite sprBrakeSign;

    /// <summary>
    /// Price amount text, written as "X &lt;n&gt;" in the same currency the sign shows.
    /// </summary>
    private UILabel labPowerPrice;
    private UILabel labControlPrice;
    private UILabel labBrakePrice;

    /// <summary>
    /// These are labels despite the prefix; MaxDetect shows them, and hides the price and cost
    /// widgets, once a stat reaches PlayerCarManage.HIGHEST_GRADE.
    /// </summary>
    private UILabel sprPowerMax;            //升级到最高的时候显示
    private UILabel sprControlMax;
    private UILabel sprBrakeMax;

    /// <summary>
    /// Arrow movement effects, hidden in Awake and started by showArrowMove for the stat that was
    /// raised.
    /// </summary>
    [Header("MoveArrow")]
    public SpecialEffectMove moveArrowPower;
    public SpecialEffectMove moveArrowControl;
    public SpecialEffectMove moveArrowBrake;

    /// <summary>
    /// Fade effects started together with the matching move arrow in showArrowMove.
    /// </summary>
    [Header("AlphaArrow")]
    public SpecialEffectAlpha alphaArrowPower;
    public SpecialEffectAlpha alphaArrowControl;
    public SpecialEffectAlpha alphaArrowBrake;

    //进度条最大宽度
    [Header("MaxSpriteLength")]
    public float MaxSpriteLength = 100.0f;

    /// <summary>
    /// Sprite names for the price sign: gold when the next grade has a positive gold price, car
    /// points otherwise.
    /// </summary>
    static string spriteNameGold="1_gold_64x64";
    static string spriteNameCarPoint = "3_pintu_40x40";
    void Awake()
    {
        // Caches the sign, price and max widgets under each button so setInfo and MaxDetect can
        // reach them without searching again.
        sprPowerSign = btnPower.transform.FindChild("sign").gameObject.GetComponent<UISprite>();
        sprControlSign = btnControl.transform.FindChild("sign").gameObject.GetComponent<UISprite>();
        sprBrakeSign = btnBrake.transform.FindChild("sign").gameObject.GetComponent<UISprite>();

        labPowerPrice = btnPower.transform.FindChild("infoLab").gameObject.GetComponent<UILabel>();
        labControlPrice = btnControl.transform.FindChild("infoLab").gameObject.GetComponent<UILabel>();
        labBrakePrice = btnBrake.transform.FindChild("infoLab").gameObject.GetComponent<UILabel>();

        sprPowerMax = btnPower.transform.FindChild("max").gameObject.GetComponent<UILabel>();
        sprControlMax = btnControl.transform.FindChild("max").gameObject.GetComponent<UILabel>();
        sprBrakeMax = btnBrake.transform.FindChild("max").gameObject.GetComponent<UILabel>();

        // One combined check logs a single error if any of the nine lookups produced no component;
        // execution continues either way.
        if (null == sprPowerSign || null == sprControlSign || null == sprBrakeSign
            || null == labPowerPrice || null == labControlPrice || null == labBrakePrice 
            || null == sprPowerMax || null == sprControlMax || null == sprBrakeMax)
        {
            Debug.LogError("CarUpgradeDataShow  Awake error ......");        
        }

        // The move arrows start hidden and only appear once showArrowMove runs.
        NGUITools.SetActive(moveArrowPower.gameObject, false);
        NGUITools.SetActive(moveArrowControl.gameObject, false);
        NGUITools.SetActive(moveArrowBrake.gameObject,false);
    }

    /// <summary>
    /// Does nothing when no user-car row exists for playerCarID. Otherwise it fills every label and
    /// bar first, then sets the buttons, and calls MaxDetect last so that its hiding of price
    /// widgets at top grade wins over the values written here.
    /// </summary>
    public void setInfo(int playerCarID = 1)
    {

        WelveVo.UserCarStruct userCarInfo=WelveVo.Table_UserCar.QueryRow(playerCarID);
        if (null != userCarInfo)
        {
            bool isMax = false;
            // The out flag decides whether the label shows "Max" instead of the point count.
            int hasTypePointNum = PlayerPossessData.GetCarTypePoints(userCarInfo.carID,out isMax);
            if (isMax)
            {
                labCarPoint.text = "Max";
            }
            else
            {
                labCarPoint.text = "X" + hasTypePointNum;
            }


            //进度条  效能成长相关

            float sprMyRate = CarDataShow.powerBaseShowRate[userCarInfo.carID-1];
            //进度条
            //显示的成长率
            float sprMyNum = sprMyRate + userCarInfo.powerGrade * (100 - sprMyRate) * 0.1f;
            //施加到Sprite上的成长率
            float sprMyRateForSprite = sprMyNum * 0.01f;
            // Bar width is (base + grade * (100 - base) * 0.1) * 0.01 * MaxSpriteLength, cut down
            // to an int. With base 40, grade 5 and MaxSpriteLength 100, that is 40 + 5*60*0.1 =
            // 70, then 0.70 * 100 = 70. Grade 10 gives 100 and a full-width bar, and grade 0 gives
            // just the base. The table is indexed by carID - 1, so car IDs count from 1.
            sprPower.SetWidth((int)(sprMyRateForSprite * MaxSpriteLength));

             // The same formula, using the control base rate table and control grade.
             sprMyRate = CarDataShow.controlBaseShowRate[userCarInfo.carID - 1];
             sprMyNum = sprMyRate + userCarInfo.controlGrade * (100 - sprMyRate) * 0.1f;
             sprMyRateForSprite = sprMyNum * 0.01f;
             sprControl.SetWidth((int)(sprMyRateForSprite * MaxSpriteLength));

             // The same formula, using the brake base rate table and brake grade.
             sprMyRate = CarDataShow.brakeBaseShowRate[userCarInfo.carID - 1];
             sprMyNum = sprMyRate + userCarInfo.brakeGrade * (100 - sprMyRate) * 0.1f;
             sprMyRateForSprite = sprMyNum * 0.01f;
             sprBrake.SetWidth((int)(sprMyRateForSprite * MaxSpriteLength));


             sprMyRate = CarDataShow.powerBaseShowRate[userCarInfo.carID - 1];
             sprMyNum = sprMyRate + Mathf.Clamp(userCarInfo.powerGrade + 1, 1, 10) * (100 - sprMyRate) * 0.1f;
             sprMyRateForSprite = sprMyNum * 0.01f;

             sprMyRate = CarDataShow.controlBaseShowRate[userCarInfo.carID - 1];
             sprMyNum = sprMyRate + Mathf.Clamp(userCarInfo.controlGrade + 1, 1, 10)* (100 - sprMyRate) * 0.1f;
             sprMyRateForSprite = sprMyNum * 0.01f;

             sprMyRate = CarDataShow.brakeBaseShowRate[userCarInfo.carID - 1];
             sprMyNum = sprMyRate + Mathf.Clamp(userCarInfo.brakeGrade + 1, 1, 10) * (100 - sprMyRate) * 0.1f;
             sprMyRateForSprite = sprMyNum * 0.01f;


            //价格标志  金币，车型积分
            int myTechnologyPoint = WelveVo.Table_Car.UpgradePriceTechnologyPoint(userCarInfo.carID, userCarInfo.powerGrade+1);
            // The cost looked up is for the next grade (current grade + 1), compared with the
            // player's power technology points.
            int myTechnologyPoint_Have = PlayerPossessData.GetTechnologyPoints(TechnologyPointType.Power);
            labPowerTechnologyPoint.text ="Need "+ myTechnologyPoint;
            labPowerPossesstechnologicalPoint.text = "(" + myTechnologyPoint_Have + ")";
            // Red only when the cost exceeds what is held; an exact match counts as enough, in
            // line with the >= test in UpgradeStatus.
            if (myTechnologyPoint > myTechnologyPoint_Have)
            {
                labPowerPossesstechnologicalPoint.color = Color.red;
            }
            else
            {
                labPowerPossesstechnologicalPoint.color = Color.white;
            }


            // Control counterpart: next-grade cost against held control points.
            myTechnologyPoint = WelveVo.Table_Car.UpgradePriceTechnologyPoint(userCarInfo.carID, userCarInfo.controlGrade + 1);
            myTechnologyPoint_Have = PlayerPossessData.GetTechnologyPoints(TechnologyPointType.Control);
            labControlTechnologyPoint.text = "Need " + myTechnologyPoint;
            labControlPossesstechnologicalPoint.text = "(" + myTechnologyPoint_Have + ")";
            if (myTechnologyPoint > myTechnologyPoint_Have)
            {
                labControlPossesstechnologicalPoint.color = Color.red;
            }
            else
            {
                labControlPossesstechnologicalPoint.color = Color.white;
            }


            // Brake counterpart: next-grade cost against held brake points.
            myTechnologyPoint = WelveVo.Table_Car.UpgradePriceTechnologyPoint(userCarInfo.carID, userCarInfo.brakeGrade + 1);
            myTechnologyPoint_Have = PlayerPossessData.GetTechnologyPoints(TechnologyPointType.Brake);
            labBrakeTechnologyPoint.text = "Need " + myTechnologyPoint;
            labBrakePossesstechnologicalPoint.text = "(" + myTechnologyPoint_Have + ")";
            if (myTechnologyPoint > myTechnologyPoint_Have)
            {
                labBrakePossesstechnologicalPoint.color = Color.red;
            }
            else
            {
                labBrakePossesstechnologicalPoint.color = Color.white;
            }


            // A next-grade gold price of zero or less means this grade is paid in car points, so
            // the sign and amount come from UpgradePriceCarPoint. Otherwise the gold price is
            // shown. For example, a gold price of 0 and a car-point price of 3 display the
            // car-point icon with "X 3".
            if (0>=WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.powerGrade + 1))
            {
                sprPowerSign.spriteName = spriteNameCarPoint;
                labPowerPrice.text="X "+WelveVo.Table_Car.UpgradePriceCarPoint(userCarInfo.carID, userCarInfo.powerGrade + 1);
            }
            else
            {
                sprPowerSign.spriteName = spriteNameGold;
                labPowerPrice.text ="X "+ WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.powerGrade + 1);
            }

            // The same currency choice for control.
            if (0>=WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.controlGrade + 1))
            {
                sprControlSign.spriteName = spriteNameCarPoint;
                labControlPrice.text = "X " + WelveVo.Table_Car.UpgradePriceCarPoint(userCarInfo.carID, userCarInfo.controlGrade + 1);
            }
            else
            {
                sprControlSign.spriteName = spriteNameGold;
                labControlPrice.text ="X "+ WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.controlGrade + 1);
            }


            // The same currency choice for brake.
            if (0 >= WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.brakeGrade + 1))
            {
                sprBrakeSign.spriteName = spriteNameCarPoint;
                labBrakePrice.text = "X " + WelveVo.Table_Car.UpgradePriceCarPoint(userCarInfo.carID, userCarInfo.brakeGrade + 1);
            }
            else
            {
                sprBrakeSign.spriteName = spriteNameGold;
                labBrakePrice.text = "X " + WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.brakeGrade + 1);
            }

            // Each button is enabled only when UpgradeStatus finds the stat below top grade and
            // the player holds enough technology points and enough of the required currency.
            btnPower.isEnabled = UpgradeStatus(playerCarID, TechnologyPointType.Power);
            btnControl.isEnabled = UpgradeStatus(playerCarID, TechnologyPointType.Control);
            btnBrake.isEnabled = UpgradeStatus(playerCarID, TechnologyPointType.Brake);

            MaxDetect(playerCarID);
        }
    }


    /// <summary>
    /// 显示剪头移动,左右移动，准备开启技能的提醒 
    /// </summary>
    /// <param name="technologyPointType">是哪项数值提升了</param>
    public void showArrowMove(TechnologyPointType technologyPointType)
    {
        // Each case puts its arrow back at local (0, 10, 0) before starting, so repeated calls
        // replay the movement from the same spot and do not continue from wherever the previous
        // run stopped.
        switch(technologyPointType)
        {
            case TechnologyPointType.Power:
                moveArrowPower.transform.localPosition = new Vector3(0, 10, 0);
                moveArrowPower.StartMove();
                alphaArrowPower.StartAlphaChange();
                break;
            case TechnologyPointType.Control:
                moveArrowControl.transform.localPosition = new Vector3(0, 10, 0);
                moveArrowControl.StartMove();
                alphaArrowControl.StartAlphaChange();
                break;
            case TechnologyPointType.Brake:
                moveArrowBrake.transform.localPosition = new Vector3(0, 10, 0);
                moveArrowBrake.StartMove();
                alphaArrowBrake.StartAlphaChange();
                break;
            // Any type other than the three stats only logs an error and starts no effect.
            default:
                Debug.LogError("showArrowMove technologyPointType");
                break;
        }
    }


    /// <summary>
    /// 赛车升级到最后一级是，不用显示升级价格提示 有升级到最高的标志
    /// </summary>
    public void MaxDetect(int playerCarID)
    {

        // Reads the row again instead of receiving it from setInfo, so the method can be called on
        // its own; it does nothing when no row is found.
        WelveVo.UserCarStruct carMod = WelveVo.Table_UserCar.QueryRow(playerCarID);
        if (null != carMod)
        {
            // A stat at or above the highest grade hides its sign, price and technology-point
            // labels and shows the max label. The else branch reverses every change, so a panel
            // reused for a lower-grade car gets its price widgets back.
            if (carMod.powerGrade >= PlayerCarManage.HIGHEST_GRADE)
            {
                NGUITools.SetActive(sprPowerSign.gameObject, false);
                NGUITools.SetActive(labPowerPrice.gameObject, false);
                NGUITools.SetActive(sprPowerMax.gameObject, true);

                NGUITools.SetActive(labPowerTechnologyPoint.gameObject, false);
                NGUITools.SetActive(labPowerPossesstechnologicalPoint.gameObject, false);

            }
            else
            {
                NGUITools.SetActive(sprPowerSign.gameObject, true);
                NGUITools.SetActive(labPowerPrice.gameObject, true);
                NGUITools.SetActive(sprPowerMax.gameObject, false);
                NGUITools.SetActive(labPowerTechnologyPoint.gameObject, true);
                NGUITools.SetActive(labPowerPossesstechnologicalPoint.gameObject, true);
            }


            // The same max-grade swap for control.
            if (carMod.controlGrade >= PlayerCarManage.HIGHEST_GRADE)
            {
                NGUITools.SetActive(sprControlSign.gameObject, false);
                NGUITools.SetActive(labControlPrice.gameObject, false);
                NGUITools.SetActive(sprControlMax.gameObject, true);

                NGUITools.SetActive(labControlTechnologyPoint.gameObject, false);
                NGUITools.SetActive(labControlPossesstechnologicalPoint.gameObject, false);
            }
            else
            {
                NGUITools.SetActive(sprControlSign.gameObject, true);
                NGUITools.SetActive(labControlPrice.gameObject, true);
                NGUITools.SetActive(sprControlMax.gameObject, false);

                NGUITools.SetActive(labControlTechnologyPoint.gameObject, true);
                NGUITools.SetActive(labControlPossesstechnologicalPoint.gameObject, true);

            }


            // The same max-grade swap for brake.
            if (carMod.brakeGrade >= PlayerCarManage.HIGHEST_GRADE)
            {
                NGUITools.SetActive(sprBrakeSign.gameObject, false);
                NGUITools.SetActive(labBrakePrice.gameObject, false);
                NGUITools.SetActive(sprBrakeMax.gameObject, true);

                NGUITools.SetActive(labBrakeTechnologyPoint.gameObject, false);
                NGUITools.SetActive(labBrakePossesstechnologicalPoint.gameObject, false);

            }
            else
            {
                NGUITools.SetActive(sprBrakeSign.gameObject, true);
                NGUITools.SetActive(labBrakePrice.gameObject, true);
                NGUITools.SetActive(sprBrakeMax.gameObject, false);

                NGUITools.SetActive(labBrakeTechnologyPoint.gameObject, true);
                NGUITools.SetActive(labBrakePossesstechnologicalPoint.gameObject, true);

            }


        }
    }


    /// <summary>
    /// 根据是否可以升级 设置升级按钮状态 enabled disable
    /// </summary>
    /// <param name="playerCarID">赛车ID</param>
    /// <param name="technologyPointType">升级的效能类型</param>
    public bool UpgradeStatus( int playerCarID,TechnologyPointType technologyPointType)
    {
        WelveVo.UserCarStruct userCarInfo = WelveVo.Table_UserCar.QueryRow(playerCarID);
        // First pass: a stat already at the highest grade returns false at once, before any price
        // lookup for a grade beyond the top.
        switch (technologyPointType)
        {
            case TechnologyPointType.Power:
                if (userCarInfo.powerGrade >= PlayerCarManage.HIGHEST_GRADE)
                    return false;
                break;
            case TechnologyPointType.Control:
                if (userCarInfo.controlGrade >= PlayerCarManage.HIGHEST_GRADE)
                    return false;
                 break;
            case TechnologyPointType.Brake:
                 if (userCarInfo.brakeGrade >= PlayerCarManage.HIGHEST_GRADE)
                    return false;
                break;
        }



        int needTechPoint = 0;
        int needTechPoint_Have = 0;
        // Despite its name, this flag records whether the player can pay the next grade in
        // whichever currency it uses, gold or car points.
        bool canGoldUpgrade = false;;
        switch (technologyPointType)
        {
            case TechnologyPointType.Power:
                needTechPoint = WelveVo.Table_Car.UpgradePriceTechnologyPoint(userCarInfo.carID, userCarInfo.powerGrade + 1);
                needTechPoint_Have = PlayerPossessData.GetTechnologyPoints(TechnologyPointType.Power);
                // Uses the same rule as setInfo: a gold price of zero or less means the grade is
                // paid in car points, checked against this car's type points. Otherwise the
                // player's gold must reach the gold price.
                if (0 >= WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.powerGrade+1))
                {
                    // This overload of GetCarTypePoints is called without the out flag that
                    // setInfo uses.
                    if (PlayerPossessData.GetCarTypePoints(userCarInfo.carID) >= WelveVo.Table_Car.UpgradePriceCarPoint(userCarInfo.carID, userCarInfo.powerGrade + 1))
                    {
                        canGoldUpgrade = true;
                    }
                }
                else
                {
                    if (PlayerPossessData.GetMoneyNum(MoneyType.Gold) >= WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.powerGrade + 1))
                    {
                        canGoldUpgrade = true;
                    }
                }
            break;
            case TechnologyPointType.Control:
                needTechPoint = WelveVo.Table_Car.UpgradePriceTechnologyPoint(userCarInfo.carID, userCarInfo.controlGrade + 1);
                needTechPoint_Have = PlayerPossessData.GetTechnologyPoints(TechnologyPointType.Control);
                // Control: the same currency check against the next control grade.
                if (0 >= WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.controlGrade + 1))
                {
                    if (PlayerPossessData.GetCarTypePoints(userCarInfo.carID) >= WelveVo.Table_Car.UpgradePriceCarPoint(userCarInfo.carID, userCarInfo.controlGrade + 1))
                    {
                        canGoldUpgrade = true;
                    }
                }
                else
                {
                    if (PlayerPossessData.GetMoneyNum(MoneyType.Gold) >= WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.controlGrade + 1))
                    {
                        canGoldUpgrade = true;
                    }
                }
            break;
            case TechnologyPointType.Brake:
                needTechPoint = WelveVo.Table_Car.UpgradePriceTechnologyPoint(userCarInfo.carID, userCarInfo.brakeGrade + 1);
                needTechPoint_Have = PlayerPossessData.GetTechnologyPoints(TechnologyPointType.Brake);
                // Brake: the same currency check against the next brake grade.
                if (0 >= WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.brakeGrade + 1))
                {
                    if (PlayerPossessData.GetCarTypePoints(userCarInfo.carID) >= WelveVo.Table_Car.UpgradePriceCarPoint(userCarInfo.carID, userCarInfo.brakeGrade + 1))
                    {
                        canGoldUpgrade = true;
                    }
                }
                else
                {
                    if (PlayerPossessData.GetMoneyNum(MoneyType.Gold) >= WelveVo.Table_Car.UpgradePriceGoldNum(userCarInfo.carID, userCarInfo.brakeGrade + 1))
                    {
                        canGoldUpgrade = true;
                    }
                }
            break;
        }


        // Both conditions must hold: enough technology points of this stat's type (>=, so equality
        // passes) and enough currency. For a type matching no case, needTechPoint stays 0 but
        // canGoldUpgrade stays false, so the result is false.
        if (needTechPoint_Have >= needTechPoint && canGoldUpgrade)
        {
            return true;
        } 

        return false;
    }
}
