using UnityEngine;

namespace Utils
{
    public class LocalMathf
    {
        /// <summary>Whether two floats are equal within a float's precision.</summary>
        public static bool Approximately(float a, float b)
        {
            return Mathf.Approximately(a, b);
        }
    }
}
