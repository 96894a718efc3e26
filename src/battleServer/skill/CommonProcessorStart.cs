/*
 * Handles the start stage along two paths. If a touch-continue skill is currently open, the
 * request closes it: Openning is cleared, SKILL_TOUCH_CLOSE fires, all magic effects tied to the
 * skill are deleted and the skill enters cooldown, with no new cast. Otherwise the skill must pass
 * evaluate. After that the start-stage magic effect is created, the status becomes eRunning and
 * SKILL_START fires.
 */
using battleServer.database;
using battleClient.skillBehaviour;
using battleBaseDefine;


namespace battleServer.skill
{
    //技能释放阶段处理者
    public class CommonProcessorStart : SkillStageProcessorBase
    {
        //公共成员
        //构造函数
        public CommonProcessorStart() : base(ESkillStage.eStart) { }

        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            if (data == null)
                return;

            if (data.CfgData.eCastType == ESkillCastType.eTouchContinue && data.Openning)
            {
                data.Openning = false;
                BattleEventArgs args = BattleEventArgs.GetOne();
                args.skillDyn = data;
                BattleEventsManager.CallEvent(BattleEventID.SKILL_TOUCH_CLOSE, args);
                //处理长按技能结束时删除应该删除的法术
                Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr.delDynMagicEffectObjBySkillID(data.UUID);

                float fCD = data.enterCoolingDown();
                BattleEventArgs args2 = BattleEventArgs.GetOne();
                args2.skillDyn = data;
                BattleEventsManager.CallEvent(BattleEventID.SKILL_ENTER_CD, args2);

                UI.Controller.UIManager.CallLuaFuncParam("Battle3DWin:SkillEnterCD", fCD.ToString(), data.UUID);
                // Returning here keeps the closing request from being evaluated and started as a
                // fresh cast.
                return;
            }

            // A failed evaluate ends the request with no effect, status change or event.
            if (!data.evaluate())
                return;

            //参数2： 纯视效，不需要掉血操作
            int nTarget = 0;
            data.createStageDynMagicEffect(_skillStage, nTarget);

            //参数3：创建处理完成回调事件
            data.Status = ESkillStatus.eRunning;
            fireStageProcessCompleteEvent(data);
        }

        //触发完成事件
        public override void fireStageProcessCompleteEvent(SkillDynamicObject data)
        {
            BattleEventArgs args = BattleEventArgs.GetOne();
            args.skillDyn = data;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_START, args);
        }
    }
}
