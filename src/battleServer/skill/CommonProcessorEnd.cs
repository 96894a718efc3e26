/*
 * Handles the end stage of a skill: it creates the end-stage magic effect, marks the skill
 * eComplete, resets it and fires SKILL_END. For a touch-continue skill that is not yet open, it
 * first sets Openning and fires SKILL_TOUCH_OPEN.
 */
using battleBaseDefine;
using battleClient.skillBehaviour;
using battleServer.database;

namespace battleServer.skill
{
    //普通技能释放阶段处理者
    public class CommonProcessorEnd : SkillStageProcessorBase
    {
        //公共成员
        //构造函数
        public CommonProcessorEnd() : base(ESkillStage.eEnd) { }

        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            if (data == null)
                return;

            //长按类技能尚未开启时，开启并投递长按开启事件
            if (data.CfgData.eCastType == ESkillCastType.eTouchContinue && !data.Openning)
            {
                // CommonProcessorStart checks this flag: the next start request on the open skill
                // closes it and starts its cooldown instead of casting again.
                data.Openning = true;
                BattleEventArgs args = BattleEventArgs.GetOne();
                args.skillDyn = data;
                BattleEventsManager.CallEvent(BattleEventID.SKILL_TOUCH_OPEN, args);
            }

            //参数1：处理者有效
            _bActive = true;

            //参数2： 纯视效，不需要掉血操作
            int nTarget = 0;
            data.createStageDynMagicEffect(_skillStage, nTarget);

            data.Status = ESkillStatus.eComplete;
            data.reset();

            //参数3：创建处理完成回调事件
            fireStageProcessCompleteEvent(data);
        }

        //发送阶段处理者处理完成事件
        public override void fireStageProcessCompleteEvent(SkillDynamicObject data)
        {
            //投递技能结束事件
            BattleEventArgs args = BattleEventArgs.GetOne();
            args.skillDyn = data;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_END, args);
        }
    }
}
