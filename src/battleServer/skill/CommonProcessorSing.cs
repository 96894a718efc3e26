/*
 * Handles the singing stage: it marks the processor active, creates the singing-stage magic effect
 * without a damage target and fires SKILL_SING_START; the skill status is left unchanged.
 */
using battleServer.player;
using battleBaseDefine;

namespace battleServer.skill
{
    //吟唱阶段处理者
    public class CommonProcessorSing : SkillStageProcessorBase
    {
        //公共成员
        //构造函数
        public CommonProcessorSing() : base(ESkillStage.eSinging) { }
        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            //参数1：处理者有效
            _bActive = true;

            //参数2： 纯视效，不会导致目标掉血操作
            int nTarget = 0;
            // The stage passed in is eSinging, fixed by the constructor.
            data.createStageDynMagicEffect(_skillStage, nTarget);

            //参数3：创建处理完成回调事件
            fireStageProcessCompleteEvent(data);
        }

        //触发完成事件
        public override void fireStageProcessCompleteEvent(SkillDynamicObject data)
        {
            BattleEventArgs args = BattleEventArgs.GetOne();
            args.skillDyn = data;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_SING_START, args);
        }
    }
}
