/*
 * Client-side reactions to skill magic effects that change how targets look. For each id in the
 * effect's Targets, the player's transform is looked up through Battle3DManager's BattlePlayerMgr
 * and its BattlePlayerController is fetched. Ids without a transform or controller are skipped.
 * ChangeShapMagicEffect switches each target to the shape given by the effect's shape-shift state
 * and restores the shape on removal. DebufEffectState attaches a DebuffEffect component to each
 * target's model for the effect's duration and can pause animation while it lasts. It removes the
 * component again on deletion, and subclasses choose the debuff type and the pause flag.
 */
using Utils;
using battleBaseDefine;
using UnityEngine;
using battleServer.database;
using battleServer.skill;
using battleClient.playerControl;
using battleClient;



namespace battleClient.magicEffect
{
    /// <summary>
    /// Both hooks require data.State to be a SkillShapeShiftState: the as-cast otherwise yields
    /// null, and newShape is then called on it.
    /// </summary>
    public abstract class ChangeShapMagicEffect : TemplateAddEffectState
    {
        protected ChangeShapMagicEffect()
            : base()
        {

        }
        public override void onAddMagicEffect(SkillDynamicMagicEffectObject data)
        {
            SkillShapeShiftState state = data.State as SkillShapeShiftState;
            int[] Targets = data.Targets;
            int shape = state.newShape();
            for (int i = 0; i < Targets.Length; i++)
            {
                int idTarget = Targets[i];
                Transform trfm = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                if (trfm == null)
                {
                    LogSys.Log("目标不存在");
                    continue;
                }
                BattlePlayerController ctrl = trfm.GetComponent<BattlePlayerController>();
                if (ctrl == null)
                {
                    continue;
                }
                ctrl.changeShape(shape);      
            }
            // The base add handler runs only after every target that was found has changed shape.
            base.onAddMagicEffect(data);
        }

        public override void onDelMagicEffect(SkillDynamicMagicEffectObject data)
        {
            SkillShapeShiftState state = data.State as SkillShapeShiftState;
            int[] Targets = data.Targets;

            int shape = state.newShape();
            for (int i = 0; i < Targets.Length; i++)
            {
                int idTarget = Targets[i];
                Transform trfm = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                if (trfm == null)
                {
                    LogSys.Log("目标不存在");
                    continue;
                }
                BattlePlayerController ctrl = trfm.GetComponent<BattlePlayerController>();
                if (ctrl == null)
                {
                    continue;
                }
                ctrl.restoreShape();
            }
            base.onDelMagicEffect(data);
        }
    }

    public class DebufEffectState : TemplateAddEffectState
    {
        /// <summary>
        /// Debuff kind handed to DebuffEffect.AddDebuff; subclasses set it in their constructors.
        /// </summary>
        public EDebuffType _eDebuffType;
        /// <summary>
        /// When true, each target's animation is paused on add and resumed on removal.
        /// </summary>
        public bool _bAnimationPause;

        public DebufEffectState()
            : base()
        {

        }
        public override void onAddMagicEffect(SkillDynamicMagicEffectObject data)
        {
            base.onAddMagicEffect(data);
            int[] Targets = data.Targets;
            float Duration = data.Duration;
            for (int i = 0; i < Targets.Length; i++)
            {
                int idTarget = Targets[i];
                Transform trfm = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                if (trfm == null)
                {
                    continue;
                }
                BattlePlayerController ctrl = trfm.GetComponent<BattlePlayerController>();
                if (ctrl == null)
                {
                    continue;
                }
                // AddDebuff replaces any DebuffEffect already on the model, so a second debuff on
                // the same target discards the first one's settings.
                DebuffEffect debuff = DebuffEffect.AddDebuff(ctrl.objPlayerModel, _eDebuffType, Duration);
                // Storing the id is required for cleanup. DebuffEffect.recoverNormalRender only
                // restores the shader when this id maps to a registered player transform, and its
                // OnDestroy skips restoring when the id is 0.
                debuff.idTarget = idTarget;
                if (_bAnimationPause)
                {
                    ctrl.animationPause(true);
                }
            }
        }

        public override void onDelMagicEffect(SkillDynamicMagicEffectObject data)
        {
            base.onDelMagicEffect(data);
            int[] Targets = data.Targets;
            foreach (int idTarget in Targets)
            {
                Transform trfm = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                if (trfm == null)
                {
                    continue;
                }
                BattlePlayerController ctrl = trfm.GetComponent<BattlePlayerController>();
                if (ctrl == null)
                {
                    continue;
                }
                DebuffEffect debuff = ctrl.objPlayerModel.GetComponent<DebuffEffect>();
                if (debuff != null)
                {
                    // recoverNormalRender decides on the idTarget stored at add time, not on this
                    // argument. Passing true lets it destroy the component itself after restoring
                    // the shader.
                    debuff.recoverNormalRender(0, true);
                    GameObject.Destroy(debuff);
                }
                if (_bAnimationPause)
                {
                    ctrl.animationPause(false);
                }
            }
        }
    }
}
