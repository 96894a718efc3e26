/*
 * A debuff state with the poison debuff type and a body-bound effect asset. Animation keeps
 * playing because the pause flag stays false.
 */
using Utils;
using battleBaseDefine;
using UnityEngine;
using battleServer.database;
using battleServer.skill;
using battleClient.playerControl;

namespace battleClient.magicEffect
{
    public class MagicEffect_Poison : DebufEffectState
    {
        public MagicEffect_Poison()
            : base()
        {
            _effectName = "Effects/zhongdu";
            _bindPoint = "bp_body";
            _eDebuffType = EDebuffType.ePoison;
        }
    }
}
