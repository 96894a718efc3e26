/*
 * A debuff state with the frozen debuff type and a root-bound effect asset, with animation paused
 * for as long as the debuff lasts.
 */
using UnityEngine;
using battleServer.skill;
using battleClient.playerControl;
using Utils;

namespace battleClient.magicEffect
{
    public class MagicEffect_Frozen : DebufEffectState
    {
        public MagicEffect_Frozen()
            : base()
        {
            _effectName = "Effects/bingdong";
            _bindPoint = "bp_root";
            _eDebuffType = EDebuffType.eFrozen;
            _bAnimationPause = true;
        }
    }
}
