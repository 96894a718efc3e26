using System.Threading;

/// <summary>
/// Unique ids for the 3D battle: heroes, summoned units, skill and magic-effect instances, each
/// from its own counter, and the battle's random seed.
/// </summary>
public class IDGenerator
{
    public static int sRandomSeed = System.Environment.TickCount & int.MaxValue;

    private static int _idHero;
    private static int _idSummoned;
    private static int _uuidSkill;
    private static int _uuidMagicEffect;

    public static int idHeroGenerator() { return Interlocked.Increment(ref _idHero); }

    /// <summary>Summoned ids start far above hero ids so the two never meet.</summary>
    public static int idSummonedGenerator() { return 100000 + Interlocked.Increment(ref _idSummoned); }

    public static int UUIDSkillGenerator() { return Interlocked.Increment(ref _uuidSkill); }

    public static int UUIDMagicEffectGenerator() { return Interlocked.Increment(ref _uuidMagicEffect); }
}
