/*
 * Battle effect kinds: none, map, player or bind point, numbered 0 to 3.
 */
namespace battlebase
{
    public enum EBattleEffectType
    {
        eNone = 0,
        eMap = 1,
        ePlayer = 2,
        eBindpoint = 3,
    }
}
