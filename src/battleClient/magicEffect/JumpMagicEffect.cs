/*
 * On add, each target is displaced to a point offset by JumpHight along its parent's tilted axis.
 * It is then tweened back to its recorded position over 0.3 seconds with DOTween, which gives a
 * hop onto its current spot. CurPositon holds each target's starting position for the current call
 * only and is cleared at the start of every onAddCallback. Removal only defers to the base class,
 * so nothing is moved when the effect ends.
 */
using UnityEngine;
using System.Collections.Generic;
using Utils;
using DG.Tweening;
using battleServer.skill;
using battleClient.playerControl;


namespace battleClient.magicEffect
{
    public class JumpMagicEffect : TemplateAddEffectState
    {
        int idTarget;
        Vector3 Value;
        Transform tfTarget;
        public float JumpHight = 2; //跳跃高度
        public float JumpTime = 0.5f;
       /// <summary>
       /// Keyed by target id. Dictionary.Add throws if Targets repeats an id within one call.
       /// </summary>
       Dictionary<int, Vector3> CurPositon = new Dictionary<int, Vector3>();
        public JumpMagicEffect()
            : base()
        {

        }
        public override void onAddCallback(SkillDynamicMagicEffectObject data)
        { 
            int UUIDRefSkll= data.UUIDRefSkll;
            int[] Targets= data.Targets;

            ClearData();
            battleServer.skill.SkillDynamicObject dynamicObj = Battle3DManager.getInstance().SkillDynDataMgr.getSkillDynObj(UUIDRefSkll);
            // If the referenced skill's dynamic object is not found, no target moves and the base
            // add callback is not reached.
            if (dynamicObj == null)
            {
                return;
            }
            for (int i = 0; i < Targets.Length; i++)
            {
                 idTarget = Targets[i];
                 tfTarget = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);

                if (tfTarget == null)
                {
                    Debug.LogError("目标不存在");
                    continue;
                }
                BattlePlayerController ctrl = tfTarget.GetComponent<BattlePlayerController>();
                if (ctrl == null)
                {
                    continue;
                }
                CurPositon.Add(idTarget, tfTarget.position);
                // With JumpHight of zero or less no offset is applied, and the tween below moves
                // the target to where it already stands.
                if(JumpHight >0)
                {
                    //++设置 死亡宠物的位置
                    Vector3 posReal = TargetPositionToReal(tfTarget.gameObject, tfTarget.transform.position);
                    tfTarget.position = posReal;
                    //--设置 死亡宠物的位置
                }
            if (CurPositon.TryGetValue(idTarget, out Value))
            {
                if(tfTarget.gameObject != null)
                {
                    tfTarget.transform.DOMove(Value, 0.3f);
                }
                
            }
            }

            base.onAddCallback(data);
        }
        private void ClearData()
        {
            CurPositon.Clear();
        }
   
        private  void ResetState()
        {
        }

        /// <summary>
        /// 转换死亡宠物的位置
        /// </summary>
        private Vector3 TargetPositionToReal(GameObject _target, Vector3 pos)
        {
            // Example: a parent x angle of 30 degrees and JumpHight 2 give h = 2·sin30° = 1 and l
            // = 2·cos30° ≈ 1.73, so the result is pos + (0, -1, 1.73). The target must have a
            // parent, since its local x rotation is read.
            Vector3 ret = pos;
            float xAngle = _target.transform.parent.localEulerAngles.x * Mathf.PI / 180;
            float h = JumpHight * Mathf.Sin(xAngle);
            float l = JumpHight * Mathf.Cos(xAngle);
            ret = new Vector3(0, -h, l) + pos;
            return ret;
        }

        public override void onDelCallback(SkillDynamicMagicEffectObject data)
        {
            //此处不销毁对象 不然会导致播放闪烁
            base.onDelCallback(data);
        }
    }
}
