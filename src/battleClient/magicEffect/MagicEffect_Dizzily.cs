/*
 * A magic effect that only names the overhead effect asset to show and the bind point to attach it
 * to.
 */
using UnityEngine;
using battleServer.skill;
using player;
namespace battleClient.magicEffect
{
    public class MagicEffect_Dizzily : TemplateAddEffectState
    {
        public MagicEffect_Dizzily()
            : base()
        {
            _effectName = "Effects/3D_Effects/Buff_effect/bp_overhead_xuanyun";
            _bindPoint = "bp_overhead";
        }
    }
}
