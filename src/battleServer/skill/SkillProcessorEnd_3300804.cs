/*
 * End-stage processor for skill type 3300804. Its request handling marks the skill eComplete,
 * resets it and fires SKILL_END without creating an end-stage effect. That effect is instead
 * created when a PLAYER_RESURRECTION event names a skill object of this type. The constructor
 * registers that handler.
 */
using battleClient.skillBehaviour;
using battleServer.database;
using battleServer.player;
using battleBaseDefine;
using Utils;

namespace battleServer.skill
{
    //刘备复活技能
    public class SkillProcessorEnd_3300804 : CommonProcessorEnd
    {
        //定义
        private const int SKILL_TYPE = 3300804;

        public SkillProcessorEnd_3300804()
            : base()
        {
            BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_RESURRECTION, new EventManager.DelegateType.BattleEventCallback(onPlayerResurrectionEventHandle));
        }

        private void onPlayerResurrectionEventHandle(BattleEventArgs args)
        {
            PlayerDataBase data = args.playerData;
            int uuidMagic = args.iData1; //UUID of skill or magic effect
            // A zero id, an id with no skill object, or a skill of another type is ignored.
            if (uuidMagic == 0)
                return;

            SkillDynamicObject skillDynObj = Utils.Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(uuidMagic);
            if (skillDynObj == null)
                return;
            int nType = skillDynObj.idSkillType;
            if (nType != SKILL_TYPE)
                return;

            // _skillStage is eEnd, set by the CommonProcessorEnd constructor.
            skillDynObj.createStageDynMagicEffect(_skillStage, 0);
        }

        //请求处理
        public override void onRequest(SkillDynamicObject data)
        {
            if (data == null)
                return;

            _bActive = true;

            data.Status = ESkillStatus.eComplete;
            data.reset();

            fireStageProcessCompleteEvent(data);
        }
    }
}
