/*
 * Gives status effects their visuals on fighters. TemplateAddEffectState places one effect object
 * per found target when the effect is added and destroys them when it is deleted, then calls the
 * subclass hook in each case. MoveMagicEffect uses the add hook to tween each target away from the
 * caster. ScaleMagicEffect enlarges each target on add and restores the saved scales on delete.
 * All kept lists are per instance, and each instance serves a single occurrence of the effect.
 */
using System.Collections.Generic;
using UnityEngine;
using battleServer.skill;
using battleServer.database;
using battleClient.playerControl;

namespace battleClient.magicEffect
{
    /// <summary>
    /// A status visual: while the effect lasts, the prefab _effectName hangs on each target's bind
    /// point _bindPoint. Subclasses add their own work in onAddCallback/onDelCallback, which run
    /// after the effect objects are placed and after they are removed.
    /// </summary>
    public class TemplateAddEffectState : MagicEffectBaseBehaviour
    {
        protected string _effectName = string.Empty;
        protected string _bindPoint = string.Empty;
        private List<GameObject> _effects = new List<GameObject>();

        public override void onAddMagicEffect(SkillDynamicMagicEffectObject data)
        {
            // With no effect name, nothing is placed, but onAddCallback still runs.
            if (!string.IsNullOrEmpty(_effectName))
            {
                // The prefab is loaded once and shared by every target.
                GameObject prefab = Utils.Singleton<asset.AssetManager>.getInstance().loadPrefab(_effectName, true);
                foreach (int idTarget in data.Targets)
                {
                    BattlePlayerController ctrl = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerCtrl(idTarget);
                    if (ctrl == null || ctrl.ModelData == null)
                        continue;
                    // Falls back to the fighter's own transform when getBp gives null, which
                    // happens when the model has no root object.
                    Transform bp = ctrl.ModelData.getBp(_bindPoint) ?? ctrl.transform;
                    // If the prefab did not load, an empty object named after the effect is made
                    // instead, so each target still gets one tracked object.
                    GameObject effect = prefab != null ? Object.Instantiate(prefab, bp) : new GameObject(_effectName);
                    // SetParent is what attaches the empty object made in the other branch. The
                    // zeroed localPosition puts either kind of object exactly on the bind point,
                    // whatever offset the prefab had.
                    effect.transform.SetParent(bp);
                    effect.transform.localPosition = Vector3.zero;
                    _effects.Add(effect);
                }
            }
            onAddCallback(data);
        }

        public override void onDelMagicEffect(SkillDynamicMagicEffectObject data)
        {
            // The null check skips effect objects already destroyed, for example together with
            // their fighter.
            foreach (GameObject effect in _effects)
                if (effect != null)
                    Object.Destroy(effect);
            _effects.Clear();
            onDelCallback(data);
        }

        public virtual void onAddCallback(SkillDynamicMagicEffectObject data)
        {
        }

        public virtual void onDelCallback(SkillDynamicMagicEffectObject data)
        {
        }
    }

    /// <summary>
    /// A forced move (SkillMoveState): each target is pushed its horizontal distance away from the
    /// caster over the state's time, playing the state's animation.
    /// </summary>
    public class MoveMagicEffect : TemplateAddEffectState
    {
        public override void onAddCallback(SkillDynamicMagicEffectObject data)
        {
            // Only SkillMoveState data moves anything.
            SkillMoveState state = data.State as SkillMoveState;
            if (state == null)
                return;
            Transform caster = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(data.idPlayer);
            foreach (int idTarget in data.Targets)
            {
                BattlePlayerController ctrl = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerCtrl(idTarget);
                // If the caster cannot be found, no target is moved.
                if (ctrl == null || caster == null)
                    continue;
                Vector3 dir = ctrl.transform.position - caster.position;
                dir.y = 0f;
                // Example: caster at (0,0,0) and target at (3,5,4) give dir (3,0,4), normalized to
                // (0.6,0,0.8). With a distance of 2, the target goes to (4.2,5,5.6). A target
                // standing on the caster's horizontal spot is pushed along the caster's facing.
                dir = dir.sqrMagnitude > 0f ? dir.normalized : caster.forward;
                Vector3 to = ctrl.transform.position + dir * state.horizontalDistance();
                // The time is floored at 0.01 s, so a zero or negative effective time still gives
                // a short linear tween.
                iTween.MoveTo(ctrl.gameObject, iTween.Hash("position", to, "time", Mathf.Max(state.effectiveTime(), 0.01f), "easetype", iTween.EaseType.linear));
                // The model goes back to idle once the animation ends.
                if (state.idAnimation() != 0 && ctrl.ModelData != null)
                    ctrl.ModelData.playAnimationsAndReset(new int[] { state.idAnimation() }, 0, 0.1f);
            }
        }
    }

    /// <summary>Grows each target by _fScale while the effect lasts and gives it back its size after.</summary>
    public class ScaleMagicEffect : TemplateAddEffectState
    {
        protected float _fScale = 1.5f;
        private Dictionary<int, Vector3> _scales = new Dictionary<int, Vector3>();

        public override void onAddCallback(SkillDynamicMagicEffectObject data)
        {
            foreach (int idTarget in data.Targets)
            {
                Transform t = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                // A target already saved keeps its first saved scale, so a repeated id is not
                // scaled twice.
                if (t == null || _scales.ContainsKey(idTarget))
                    continue;
                _scales[idTarget] = t.localScale;
                // Example: a localScale of (1,1,1) becomes (1.5,1.5,1.5) here and goes back to
                // (1,1,1) on delete.
                t.localScale = t.localScale * _fScale;
            }
        }

        public override void onDelCallback(SkillDynamicMagicEffectObject data)
        {
            // Restores every target saved by this instance, whether or not it is in the delete
            // event's target list.
            foreach (KeyValuePair<int, Vector3> kv in _scales)
            {
                Transform t = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(kv.Key);
                // Targets no longer found are skipped, and their saved entries are still cleared.
                if (t != null)
                    t.localScale = kv.Value;
            }
            _scales.Clear();
        }
    }
}
