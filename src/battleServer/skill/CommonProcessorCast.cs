/*
 * Handles the cast stage of a skill. It records the skill as the caster's last cast and adopts the
 * skill behaviour's target as the caster's current target. It then creates the cast-stage magic
 * effect with target 0 and fires SKILL_CAST_START. Skills other than touch-continue ones enter
 * cooldown here; touch-continue skills get their cooldown from CommonProcessorStart when the touch
 * closes.
 */
using UI.Controller;
using battleBaseDefine;
using battleClient.skillBehaviour;
using battleServer.player;
using battleServer.database;
using Utils;

namespace battleServer.skill
{
    //施法阶段处理者
    public class CommonProcessorCast : SkillStageProcessorBase
    {
        //公共成员
        //构造函数
        public CommonProcessorCast() : base(ESkillStage.eCast) { }

        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            if (data == null)
                return;

            int idOwner = data.idPlayer;
            PlayerDataBase playerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idOwner);
            if (playerData != null)
            {
                playerData.idSkillLastCast = data.UUID;
            }

            SkillBehaviourBase skillBehaviour = Utils.Singleton<Battle3DManager>.getInstance().SkillBehaviourMgr2.getSkillBehaviourObjectByUUID(data.UUID);
            if (skillBehaviour != null)
            {
                //更新玩家当前目标
                if (skillBehaviour.idTarget != 0 && playerData != null)
                {
                    // A zero target id means the behaviour has none, so the caster keeps its
                    // previous target.
                    playerData.idTarget = skillBehaviour.idTarget;
                }
            }
            //参数1：处理者有效
            _bActive = true;

            //参数2： 纯视效，不需要掉血操作
            int nTarget = 0;
            data.createStageDynMagicEffect(_skillStage, nTarget);

            //参数3：创建处理完成回调事件
            fireStageProcessCompleteEvent(data);
        }

        //触发完成事件
        public override void fireStageProcessCompleteEvent(SkillDynamicObject data)
        {
            //该处发送技能施放事件，父类发送技能开始事件
            BattleEventArgs args = BattleEventArgs.GetOne();
            args.skillDyn = data;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_CAST_START, args);

            // Unity's game time in seconds, taken when the cast event fires.
            data.Time2LastestUse = UnityEngine.Time.time;

            //释放该技能后，立即技能进入CD（有些技能从点击开始到点击结束算进CD,如瞬移技能）
            if (data.CfgData.eCastType != ESkillCastType.eTouchContinue)
            {
                float fCD = data.enterCoolingDown();
                BattleEventArgs args2 = BattleEventArgs.GetOne();
                args2.skillDyn = data;
                BattleEventsManager.CallEvent(BattleEventID.SKILL_ENTER_CD, args2);

                // The UI side receives the cooldown length returned by enterCoolingDown as a
                // string, together with the skill UUID.
                UIManager.CallLuaFuncParam("Battle3DWin:SkillEnterCD", fCD.ToString(), data.UUID);
            }
        }
    }
}
