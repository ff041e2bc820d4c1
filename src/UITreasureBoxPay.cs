/*
 * Handles the pay tab: with enough diamonds, the price is deducted, a paid box is opened through
 * TreasureBoxManage with the opening grade set to NULL, and the opening screen is created;
 * otherwise the click does nothing.
 */
using UnityEngine;

public class UITreasureBoxPay : MonoBehaviour {
    public UIButton btnPurchaseDiamond;

    public UILabel lab_DiamondNumber;

    UITreasureBox m_uiTreasureBox;

    void Awake() {
        m_uiTreasureBox=gameObject.GetComponentInParent<UITreasureBox>();

        var btnPuchaseDiamondListener = UIEventListener.Get(btnPurchaseDiamond.gameObject);
        btnPuchaseDiamondListener.onClick += OnClickPurchaseDiamond;
    }

    void OnClickPurchaseDiamond(GameObject button) {
        if (PlayerPossessData.GetMoneyNum(MoneyType.Diamond) >= TreasureBoxOpenManage.GetTreasureBoxPayPrice()) {
            //处理钻石的增减
            PlayerPossessData.ReduceMoneyNum(MoneyType.Diamond, TreasureBoxOpenManage.GetTreasureBoxPayPrice());

            //打开宝箱，处理宝箱奖励
            TreasureBoxManage.OpenPayTreasureBox();

            UITreasureBoxOpen.treasureBoxGrade = TreasureBoxGrade.NULL;

            //另外打开宝箱打开页面
            m_uiTreasureBox.m_uiControl.createTreasureBoxOpen();
        }
    }
}
