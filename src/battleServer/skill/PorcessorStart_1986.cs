/*
 * Start-stage processor that evaluates the skill and, on success, creates the start-stage magic
 * effect, sets eRunning and fires SKILL_START. Unlike CommonProcessorStart it has no
 * touch-continue close path, so every non-null request goes through evaluate.
 */
using battleServer.player;
using battleClient.skillBehaviour;
using battleBaseDefine;
using Utils;

namespace battleServer.skill
{
    //龙神《神龙乱击》
    public class PorcessorStart_1986 : SkillStageProcessorBase
    {
        //公共成员
        //构造函数
        public PorcessorStart_1986() : base(ESkillStage.eStart) { }

        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            if (data == null || !data.evaluate())
                return;

            data.createStageDynMagicEffect(_skillStage, 0);

            //创建处理完成回调事件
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
