// The text screen (`show`): each active object, indented two spaces a level, with what NGUI would
// draw on it: a label's text, a sprite's name (and fill when not full), a disabled button, a texture.
using System.IO;
using UnityEngine;

public static class Show
{
    public static void Print(TextWriter output, GameObject root)
    {
        if (root != null) { Print(output, root.transform, 0); return; }
        foreach (GameObject go in EngineHost.Roots()) Print(output, go.transform, 0);
    }

    static void Print(TextWriter output, Transform t, int level)
    {
        if (!t.gameObject.activeInHierarchy) return;
        output.WriteLine(new string(' ', level * 2) + t.name + State(t.gameObject));
        for (int i = 0; i < t.childCount; i++) Print(output, t.GetChild(i), level + 1);
    }

    static string State(GameObject go)
    {
        string s = "";
        UILabel label = go.GetComponent<UILabel>();
        if (label != null) s += " \"" + (label.text ?? "").Replace("\n", "\\n") + "\"";
        UISprite sprite = go.GetComponent<UISprite>();
        if (sprite != null)
        {
            s += " [" + sprite.spriteName;
            if (sprite.fillAmount < 1f) s += " " + sprite.fillAmount.ToString("0.00");
            s += "]";
        }
        if (go.GetComponent<UITexture>() != null) s += " [texture]";
        UIButton button = go.GetComponent<UIButton>();
        if (button != null && !button.isEnabled) s += " [disabled]";
        return s;
    }
}
