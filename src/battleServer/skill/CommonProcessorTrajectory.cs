/*
 * Handles the trajectory stage: it creates the trajectory-stage magic effect with target 0 and
 * fires SKILL_TRAJ_START. Hits during flight go through the inherited onHitTargetRequest, which
 * creates the same stage's effect on the hit target.
 */
using battleBaseDefine;
using Utils;
using battleServer.player;
using battleClient.skillBehaviour;

namespace battleServer.skill
{
    //技能释放阶段处理者
    public class CommonProcessorTrajectory : SkillStageProcessorBase
    {
        //公共成员
        //构造函数
        public CommonProcessorTrajectory() : base(ESkillStage.eTrajectory) { }

        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            //生成视效
            data.createStageDynMagicEffect(_skillStage, 0);

            //创建处理完成回调事件
            fireStageProcessCompleteEvent(data);
        }
        //触发完成事件
        public override void fireStageProcessCompleteEvent(SkillDynamicObject data)
        {
            BattleEventArgs args = BattleEventArgs.GetOne();
            args.skillDyn = data;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_TRAJ_START, args);
        }
    }
}
