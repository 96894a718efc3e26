/*
 * Guild boss stages, hero elements, animation states and world boss stages.
 */
namespace battleServer.player
{
    public enum EGuildBossStage
    {
        eNone = 0,
        eFirst = 1,
        eSecond = 2,
        eThird = 3,
    }

    public enum EHeroElementType
    {
        none = 0,
        eWater = 1,
        eFire = 2,
        eWind = 3,
    }

    public enum EPlayerAnimState
    {
        eIdle = 0,
        eRunning = 1,
        eAttacking = 2,
    }

    /// <summary>
    /// Unlike EGuildBossStage, this starts at eFirst as 0 and has no eNone.
    /// </summary>
    public enum EWorldBossStage
    {
        eFirst = 0,
        eSecond = 1,
        eThird = 2,
        eFourth = 3,
    }
}
