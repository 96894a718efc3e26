/*
 * Base for all skill stage processors. The stage is fixed at construction, and _bActive starts
 * false and is set only by subclasses. Of the hooks, fireStageProcessInterrupteEvent,
 * fireStageProcessCompleteEvent and updateStage do nothing by default.
 */
using Utils;
using battleBaseDefine;
using battleServer.skill;
using UnityEngine;
using battleServer.player;

//技能阶段处理器 , 镶嵌于SkillDynamicObject， 用于业务访问，只含接口
namespace battleServer.skill
{
    /// <summary>
    /// 技能阶段处理者基类
    /// </summary>
    public class SkillStageProcessorBase
    {
        //公共成员
        public SkillStageProcessorBase(ESkillStage stage)
        {
            _skillStage = stage;
        }

        //获取技能阶段处理者阶段
        public ESkillStage Stage
        {
            get { return _skillStage; }
        }

        //技能阶段处理者是否处于活动状态
        public bool Active
        {
            get { return _bActive; }
        }

        /// <summary>
        /// The default only logs an error, so a subclass that lacks this override leaves requests
        /// unhandled.
        /// </summary>
        public virtual void onRequest(SkillDynamicObject data) { Utils.LogSys.LogError("Your skill request maybe lost!"); }

        public virtual void fireStageProcessInterrupteEvent(SkillDynamicObject data) { }

        public virtual void fireStageProcessCompleteEvent(SkillDynamicObject data) { }

        public virtual void updateStage() { }

        //击中敌方的动作
        public virtual void onHitTargetRequest(SkillDynamicObject data, int idTarget)
        {
            if(data != null)
            {
                // idTarget is passed as the damage target, unlike the 0 that the stage requests
                // pass.
                data.createStageDynMagicEffect(_skillStage, idTarget);
            }
        }

        //保护成员
        protected bool _bActive;
        protected ESkillStage _skillStage;
    }
}
