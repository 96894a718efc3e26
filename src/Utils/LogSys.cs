using UnityEngine;

namespace Utils
{
    /// <summary>The game's log: Log lines are written while ClientDefine.bEnableLog is on; warnings and errors always.</summary>
    public class LogSys
    {
        public static void Log(string message)
        {
            if (ClientDefine.bEnableLog)
                Debug.Log(message);
        }

        public static void LogWarning(string message)
        {
            Debug.LogWarning(message);
        }

        public static void LogError(string message)
        {
            Debug.LogError(message);
        }
    }
}
