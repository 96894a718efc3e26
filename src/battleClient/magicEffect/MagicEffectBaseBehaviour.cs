/*
 * Defines the add and remove hooks that every client magic effect behaviour must implement, plus
 * cancel and update hooks that do nothing unless overridden. The generic factory builds a fresh
 * behaviour instance of the given type on each call, through its parameterless constructor.
 */
using UnityEngine;
using battleClient;
using battleServer;
using Utils;
using battleServer.skill;

namespace battleClient.magicEffect
{
    public abstract class MagicEffectBaseBehaviour
    {
        public abstract void onAddMagicEffect(SkillDynamicMagicEffectObject data);
        public abstract void onDelMagicEffect(SkillDynamicMagicEffectObject data);

        /*************************************************
        // 技能效果没有持续时间，被技能效果强制调用的Cancel接口
        *************************************************/
        public virtual void onCancelMagicEffect(SkillDynamicMagicEffectObject data)
        {
        }

        /*************************************************
        // 部分特殊的技能效果下的效果刷新
        *************************************************/
        public virtual void onUpdateMagicEffect()
        {

        }
    }

    public class MagicEffectBehaviourFactory<T> : IMagicEffectFactory
        where T : MagicEffectBaseBehaviour, new()
    {
        public MagicEffectBaseBehaviour createMagicEffectBehObject()
        {
            return new T();
        }
    }
}
