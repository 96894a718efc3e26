/*
 * Effect motion behaviours (default, line, parabola) and a scale type.
 */
namespace effect
{
    public enum EEffectBehaviour
    {
        eDefault = 0,
        eLineTrack = 1,
        eParabolaTrack = 2,
    }

    public enum ScaleType
    {
        Normal = 0,
        Time = 1,
    }
}
