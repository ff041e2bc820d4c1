// Stand-in for UnityEngine.Input: what the host sets for the coming frame (see EngineHost).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> s_KeysDown = new HashSet<KeyCode>(), s_KeysUp = new HashSet<KeyCode>();
        static Touch[] s_Touches = new Touch[0];

        // No mouse on the phone: no button is ever down.
        public static Vector3 mousePosition { get { return Vector3.zero; } }
        public static Vector3 acceleration { get; private set; }
        public static int touchCount { get { return s_Touches.Length; } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }

        public static bool GetKeyDown(KeyCode key) { return s_KeysDown.Contains(key); }
        public static bool GetKeyUp(KeyCode key) { return s_KeysUp.Contains(key); }

        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }

        // ---- host surface ----
        public static void SetKeyDown(KeyCode key) { s_KeysDown.Add(key); }
        public static void SetKeyUp(KeyCode key) { s_KeysUp.Add(key); }
        public static void SetTouches(params Touch[] touches) { s_Touches = touches ?? new Touch[0]; }
        public static void SetAcceleration(Vector3 value) { acceleration = value; }

        internal static void EndFrame()
        {
            s_KeysDown.Clear();
            s_KeysUp.Clear();
            // Touches last one frame here, so the host must set a held finger again each frame,
            // while Unity keeps reporting a touch until the finger lifts.
            s_Touches = new Touch[0];
        }

        internal static void Reset()
        {
            EndFrame();
            acceleration = Vector3.zero;
        }
    }
}
