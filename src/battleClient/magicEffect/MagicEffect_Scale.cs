/*
 * A concrete scale effect that adds nothing to ScaleMagicEffect.
 */
using UnityEngine;
using battleClient.playerControl;
using battleServer.skill;

namespace battleClient.magicEffect
{
    public class MagicEffect_Scale : ScaleMagicEffect
    {
        public MagicEffect_Scale()
            : base()
        {
        }
    }
}
