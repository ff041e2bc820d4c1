// The tutorial's prefabs: the pointing hand (TutorialUIControl.prefab_Hint) and one prefab a step
// (UITutorial_*, its uiTutorialID as TutorialUIControl numbers them), and the tutorial panel that a
// scene puts under its UIControl with the steps of that scene. Each step's hintPosition gets a child
// by the build rule, where the step puts the hand.
using System;
using UnityEngine;

public static partial class SceneTable
{
    const string PrefabTutorialHint = "Prefabs/UI/Tutorial/Hint";
    const string PrefabTutorial = "Prefabs/UI/Tutorial/UITutorial_";

    static readonly Type[] TutorialSteps = {
        typeof(UITutorial_Start), typeof(UITutorial_Drive), typeof(UITutorial_EnterGame), typeof(UITutorial_Forward),
        typeof(UITutorial_Right), typeof(UITutorial_Back), typeof(UITutorial_Trailer), typeof(UITutorial_Repair),
        typeof(UITutorial_HintAppear), typeof(UITutorial_ClickScreenHint), typeof(UITutorial_PlayTreasureBox),
        typeof(UITutorial_ClickTreasureBox), typeof(UITutorial_OpenTreasureBox), typeof(UITutorial_OpenTreasureBoxListener),
        typeof(UITutorial_OpenTreasureBoxHint), typeof(UITutorial_ExitTreasureBox), typeof(UITutorial_PlayPurchaseCar),
        typeof(UITutorial_PurchaseCarClick), typeof(UITutorial_PurchaseCarDetect), typeof(UITutorial_PurchaseCar),
    };

    static void RegisterTutorial()
    {
        Build.Prefab(PrefabTutorialHint, go => Build.Add<UISprite>(go));
        for (int i = 0; i < TutorialSteps.Length; i++)
        {
            int id = i + 1;
            Type type = TutorialSteps[i];
            Build.Prefab(PrefabTutorial + id, go =>
            {
                go.name = type.Name;
                ((UITutorial)go.AddComponent(type)).uiTutorialID = id;
                if (type == typeof(UITutorial_ClickTreasureBox))
                    ((UITutorial_ClickTreasureBox)go.GetComponent(type)).btnTreasureBox = TreasureBoxSlot(go.transform, "btnTreasureBox");
                if (type == typeof(UITutorial_PlayPurchaseCar))
                {
                    UITutorial_PlayPurchaseCar step = go.GetComponent<UITutorial_PlayPurchaseCar>();
                    step.thisParent = Build.Obj("thisParent", go.transform);
                    step.btnPurchaseCar = Build.Child<UIButton>(step.thisParent.transform, "btnPurchaseCar");
                    step.effectColor = Build.Add<TweenColor>(step.btnPurchaseCar.gameObject);
                }
                if (type == typeof(UITutorial_PurchaseCar))
                {
                    UITutorial_PurchaseCar step = go.GetComponent<UITutorial_PurchaseCar>();
                    step.btnPurchaseGold = PriceButton(go.transform, "btnPurchaseGold");
                    step.btnPurchaseCarPoint = PriceButton(go.transform, "btnPurchaseCarPoint");
                }
            });
        }
    }

    // The tutorial panel under ui, with the steps of these ids.
    static void TutorialPanel(Transform ui, params int[] ids)
    {
        TutorialUIControl control = Build.Add<TutorialUIControl>(Build.Child<UIPanel>(ui, "TutorialUIControl").gameObject);
        control.prefab_Hint = (GameObject)Resources.Load(PrefabTutorialHint);
        control.prefab_Tutorials = Array.ConvertAll(ids, id => (UITutorial)Resources.Load(PrefabTutorial + id, typeof(UITutorial)));
    }

    // A treasure box slot (its picture, time and "empty" mark); the tutorial's is a copy of the first.
    static GameObject TreasureBoxSlot(Transform parent, string name)
    {
        GameObject slot = Build.Obj(name, parent);
        Build.Child<UISprite>(slot.transform, "Texture");
        Build.Child<UILabel>(Build.Obj("hintTime", slot.transform).transform, "label");
        Build.Obj("labelEmpty", slot.transform);
        return slot;
    }

    // A buy button's copy: its sprite and its price.
    static GameObject PriceButton(Transform parent, string name)
    {
        GameObject button = Build.Obj(name, parent);
        Build.Add<UISprite>(button);
        Build.Child<UILabel>(button.transform, "price");
        return button;
    }
}
