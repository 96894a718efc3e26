/*
 * A taunt state that forces each target's threat data to aim at the caster for the duration and
 * releases it on clear. The constructor adds the view bit to the commander filter. effectiveRadius
 * reads data1, and effectiveTime reads data2 in milliseconds.
 */
namespace battleServer.database
{
    public class SkillTauntState : SkillStateBase
    {
        public SkillTauntState(int uuidDynMagicEffect, int idStateType, int nLev) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eTaunt, nLev)
        {
            _commanderFilter |= (int)ESkillStateCommanderFilter.eview;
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
            base.start();

            battleServer.threat.ThreatDataManager threatDataMgr = Utils.Singleton<Battle3DManager>.getInstance().ThreatDataMgr;
            for (int i = 0; i < _Targets.Count; ++i)
            {
                battleServer.threat.PlayerThreatData threatData = threatDataMgr.getThreatData(_Targets[i]);
                if(threatData != null)
                {
                    // Targets without threat data are skipped.
                    threatData.setForceTarget(_idPlayer);
                }
            }
        }

        public override void clear()
        {
            base.clear();

            battleServer.threat.ThreatDataManager threatDataMgr = Utils.Singleton<Battle3DManager>.getInstance().ThreatDataMgr;
            for (int i = 0; i < _Targets.Count; ++i)
            {
                battleServer.threat.PlayerThreatData threatData = threatDataMgr.getThreatData(_Targets[i]);
                if (threatData != null)
                {
                    // clear writes 0, the value this state uses to mean no forced target.
                    threatData.setForceTarget(0);
                }
            }
        }
    }
}
