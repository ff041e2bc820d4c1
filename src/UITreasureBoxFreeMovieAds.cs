/*
 * Controls the ad button on the free tab that skips box waiting time. Update shows the ad cooldown
 * from MovieAdsManage as minutes and seconds. The button is enabled only once that cooldown is
 * over and Unity Ads reports ready. A finished ad is reported through the callback registered with
 * Platform while this object is enabled; it cuts the box timer by 14400 seconds and tells
 * MovieAdsManage that an ad was played.
 */
using UnityEngine;

public class UITreasureBoxFreeMovieAds : MonoBehaviour {
    public UIButton btnSkipTime;

    public UILabel lab_AdMovieHint;

    /// <summary>
    /// Mirrors btnSkipTime.isEnabled, so Update writes to the button only when the wanted state
    /// changes.
    /// </summary>
    bool btnSkipTimeIsEnabled = false;

    void Awake() {
        // Both fields are replaced by components found on this object, overwriting any values set
        // in the inspector.
        btnSkipTime = gameObject.GetComponent<UIButton>();
        lab_AdMovieHint=gameObject.GetComponentInChildren<UILabel>();
    }

    void OnEnable() {
        SetInitInfo();
        Platform.Instance.RegisterOnUnityAdsCallBackListener(OnUnityCallBackListener);
    }

    void OnDisable() {
        Platform.Instance.UnRegisterOnUnityAdsCallBackListener(OnUnityCallBackListener);
    }

    /// <summary>
    /// Shows an ad only when MovieAdsManage allows the next one and Unity Ads is ready; the reward
    /// comes later through OnUnityCallBackListener.
    /// </summary>
    void OnClick() {
        if (MovieAdsManage.IsReadyPlayNextMovie()) {
            if (Platform.IsUnityAdsReady()) {
                Platform.ShowUnityAds();
            }
        }
    }

    long lastRemindTimeMovie=-1;

    string strSKIP4H="SKIP 4H";

    void Update() {
        long remainTime = MovieAdsManage.GetRemindTime();

        if (remainTime > 0) {
            if(remainTime!=lastRemindTimeMovie){
                int hour = (int)(remainTime / 3600);
                int min = (int)((remainTime - hour * 3600) / 60);
                int second = (int)(remainTime - hour * 3600 - min * 60);

                // Hours are computed but not printed: 3725 s shows 02 : 05.
                string strTime = string.Format("{0:00} : {1:00}", min, second);
                lab_AdMovieHint.text=strTime;

                lastRemindTimeMovie=remainTime;
            }

            if (btnSkipTimeIsEnabled) {
                btnSkipTimeIsEnabled = false;
                btnSkipTime.isEnabled=btnSkipTimeIsEnabled;
            }
        } else {
            if (!lab_AdMovieHint.text.Equals(strSKIP4H)) {
                lab_AdMovieHint.text = strSKIP4H;
            }

            if (Platform.IsUnityAdsReady()) {
                if (!btnSkipTimeIsEnabled) {
                    btnSkipTimeIsEnabled = true;
                    btnSkipTime.isEnabled = btnSkipTimeIsEnabled;
                }
            } else {
                if (btnSkipTimeIsEnabled) {
                    btnSkipTimeIsEnabled = false;
                    btnSkipTime.isEnabled = btnSkipTimeIsEnabled;
                }
            }
        }
    }

    private void SetInitInfo() {
        // Sprite and disabled colour follow ad readiness once per enable and are not updated by
        // Update.
        btnSkipTime.GetComponent<UISprite>().spriteName = Platform.IsUnityAdsReady() ? "1_btn_2_32x40" : "3_btn_32x40";
        btnSkipTime.normalSprite = Platform.IsUnityAdsReady() ? "1_btn_2_32x40" : "3_btn_32x40";

        btnSkipTime.disabledColor = Platform.IsUnityAdsReady() ? Color.gray : Color.white;

        btnSkipTimeIsEnabled = btnSkipTime.isEnabled;
    }

    private void OnUnityCallBackListener() {
        // 14400 s is four hours, the same span as the SKIP 4H label.
        TreasureBoxManage.ReduceTreasureBoxTime(14400);

        MovieAdsManage.OnSuccessPlayeMovieAds();
    }
}
