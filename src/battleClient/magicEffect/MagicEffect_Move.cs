/*
 * A concrete move effect that adds nothing to MoveMagicEffect.
 */
using UnityEngine;
using battleClient.playerControl;
using player;

namespace battleClient.magicEffect
{
    public class MagicEffect_Move : MoveMagicEffect
    {
        public MagicEffect_Move()
            : base()
        {
        }
    }
}
