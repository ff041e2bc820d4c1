// Stand-in for UnityEngine.Input: what the host sets for the coming frame (see EngineHost).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>(), s_KeysDown = new HashSet<KeyCode>(), s_KeysUp = new HashSet<KeyCode>();
        static readonly bool[] s_Buttons = new bool[3], s_ButtonsDown = new bool[3], s_ButtonsUp = new bool[3];
        static Touch[] s_Touches = new Touch[0];

        public static Vector3 mousePosition { get; private set; }
        public static Vector3 acceleration { get; private set; }
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }

        public static bool GetKey(KeyCode key) { return s_Keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return s_KeysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_KeysUp.Contains(key); }

        public static bool GetMouseButton(int button) { return s_Buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return s_ButtonsDown[button]; }
        public static bool GetMouseButtonUp(int button) { return s_ButtonsUp[button]; }

        // ---- host surface ----
        public static void SetKeyDown(KeyCode key) { s_Keys.Add(key); s_KeysDown.Add(key); }
        public static void SetKeyUp(KeyCode key) { s_Keys.Remove(key); s_KeysUp.Add(key); }
        public static void SetMousePosition(Vector3 position) { mousePosition = position; }
        public static void SetMouseButton(int button, bool down)
        {
            if (s_Buttons[button] == down) return;
            s_Buttons[button] = down;
            if (down) s_ButtonsDown[button] = true; else s_ButtonsUp[button] = true;
        }
        public static void SetTouches(params Touch[] touches) { s_Touches = touches ?? new Touch[0]; }
        public static void SetAcceleration(Vector3 value) { acceleration = value; }

        internal static void EndFrame()
        {
            s_KeysDown.Clear();
            s_KeysUp.Clear();
            for (int i = 0; i < 3; i++) s_ButtonsDown[i] = s_ButtonsUp[i] = false;
            s_Touches = new Touch[0];
        }

        internal static void Reset()
        {
            EndFrame();
            s_Keys.Clear();
            for (int i = 0; i < 3; i++) s_Buttons[i] = false;
            mousePosition = Vector3.zero;
            acceleration = Vector3.zero;
        }
    }
}
