/*
 * AI action that requests one fixed skill, chosen at construction, and then waits for it to
 * finish. onEnter records the target the AI data has picked for its next skill, and it sends the
 * stage request unless the skill id is 0. onExecute reports running until checkSkillEnd becomes
 * true, and onExit puts the player on standby.
 */
using Utils;

using battleBaseDefine;
using battleClient.skillBehaviour;

namespace battleAI
{
    public class UseSpecificSkill : AIAction
    {
        protected int _idTarget;
        protected int _idSpecificSkill;
        AIPlayerData _battlePlayerData;

        public UseSpecificSkill(AIPlayerData aiData, int idSkill)
            : base(aiData, null)
        {
            _idSpecificSkill = idSkill;
            _battlePlayerData = aiData;
        }

        /// <summary>
        /// Returns false when there is no AI data, which matches onExecute reporting running in
        /// that case.
        /// </summary>
        public bool checkSkillEnd()
        {
            if (_battlePlayerData == null)
            {
                return false;
            }
            return _battlePlayerData.checkSkillEnd();
        }

        public override void onEnter()
        {
            if (_battlePlayerData == null)
            {
                return;
            }

            _idTarget = _battlePlayerData._idNextAvailableSkillTarget;

            // An id of 0 sends no request, so the action only waits for the AI data to report the
            // skill ended.
            if (_idSpecificSkill != 0)
            {
                SkillBehaviourBase.sendSkillNextStageReqStatic(_idSpecificSkill, ESkillStage.eNone);
            }
        }

        public override void onExit()
        {
            if (_battlePlayerData == null)
            {
                return;
            }

            _battlePlayerData.standby();
        }

        public override EAIActionStatus onExecute()
        {
            EAIActionStatus status = EAIActionStatus.eActionRunning;
            if (_battlePlayerData == null)
            {
                return status;
            }

            if (_battlePlayerData.checkSkillEnd())
            {
                status = EAIActionStatus.eActionEnd;
            }
            return status;
        }
    }
}
