/*
 * Every cast-animation key event sends a hit request for the current _idTarget at
 * _eEffectiveStage, then the template's own key-event handling runs.
 */
namespace battleClient.skillBehaviour
{
    using battleBaseDefine;
    using battleServer.player;
    using battleServer.skill;
    using Utils;

    /// <summary>
    /// 多攻行为
    /// </summary>
    public class MutiAtkBehaviour : TemplateSkillBehaviour
    {
        protected override void onCastAnimationKeyEvent(SkillDynamicObject skillInfo, string key)
        {
            BattleEventArgs args = BattleEventArgs.GetOne();
            args.iData1 = skillInfo.UUID;
            args.iData2 = this._idTarget;
            args.skillStage = _eEffectiveStage;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);

            base.onCastAnimationKeyEvent(skillInfo, key);
        }
    }
}
