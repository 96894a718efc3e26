/*
 * A fear state that adds the face, skill, view and move bits to the commander filter and exposes a
 * radius and a duration in milliseconds. On start it interrupts the first target's casting through
 * INTERRUPT_PLAYER_CASTING. Unlike the move state, it sends the interrupt even when the first
 * target is the caster.
 */
namespace battleServer.database
{
    public class SkillTerrorState : SkillStateBase
    {
        public SkillTerrorState(int uuidDynMagicEffect, int idStateType, int nLev) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eTerror, nLev)
        {
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eface;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eSkill;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eview;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eMove;
        }

        public float effectiveRadius()
        {
            return _fData1;
        }

        public override float effectiveTime()
        {
            return _fData2 / 1000.0f;
        }

        public override void start()
        {
            if (_Targets.Count > 0)
            {
                BattleEventArgs bea = BattleEventArgs.GetOne();
                bea.iData1 = _Targets[0];
                battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.INTERRUPT_PLAYER_CASTING, bea, false);
            }
        }
    }
}
