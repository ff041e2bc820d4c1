// Stand-in for UnityEngine.Debug: messages go to standard error only when the environment
// variable GAME_LOG is set, so that the host's console stays clean.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly bool s_On = !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_LOG"));

        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("warning: ", message); }
        public static void LogError(object message) { Write("error: ", message); }

        static void Write(string kind, object message)
        {
            if (s_On) Console.Error.WriteLine(kind + message);
        }
    }
}
