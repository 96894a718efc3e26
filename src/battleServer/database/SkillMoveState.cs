/*
 * A movement state holding a duration, horizontal and vertical distances, an animation id and a
 * move type read from data5. The constructor adds the face, skill and view bits to the commander
 * filter. On start it interrupts the first target's casting when that target is not the effect's
 * own caster.
 */
using UnityEngine;

namespace battleServer.database
{
    public class SkillMoveState : SkillStateBase
    {
        public enum MoveType
        {
            eNormal = 0,
            eCloseToCastPlayer = 1,
            eCloseToCastArea = 2,
            eCastVertical = 3,
        }

        public SkillMoveState(int uuidDynMagicEffect, int idStateType, int nLev) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eMove, nLev)
        {
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eface;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eSkill;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eview;
        }

        public override float effectiveTime()
        {
            return _fData1 / 1000.0f;
        }

        public float horizontalDistance()
        {
            return _fData2;
        }

        public float verticalDistance()
        {
            return _fData3;
        }

        public int idAnimation()
        {
            return (int)_fData4;
        }

        public SkillMoveState.MoveType eMoveType
        {
            get
            {
                // data5 is compared with EMoveMode values as floats, with Approximately absorbing
                // float error. MAGIC maps to eCastVertical, ATTACK to eCloseToCastArea, HURT to
                // eCloseToCastPlayer, and any other value to eNormal.
                if (Mathf.Approximately(_fData5, (int)EMoveMode.EMOVE_MAGIC))
                {
                    return MoveType.eCastVertical;
                }
                else if (Mathf.Approximately(_fData5, (int)EMoveMode.EMOVE_ATTACK))
                {
                    return MoveType.eCloseToCastArea;
                }
                else if (Mathf.Approximately(_fData5, (int)EMoveMode.EMOVE_HURT))
                {
                    return MoveType.eCloseToCastPlayer;
                }
                else
                {
                    return MoveType.eNormal;
                }
            }
        }

        public override void start()
        {
            battleServer.skill.SkillDynamicMagicEffectObject dynMagicEffObj =
                        Utils.Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr.getDynMagicEffectObj(_uuidDynMagicEffect);
            if (dynMagicEffObj != null)
            {
                int idPlayer = dynMagicEffObj.idPlayer;
                // A move on the caster itself does not interrupt. With no targets nothing is sent,
                // and a missing effect object skips the check entirely.
                if (_Targets.Count > 0 && idPlayer != _Targets[0])
                {
                    BattleEventArgs bea = BattleEventArgs.GetOne();
                    bea.iData1 = _Targets[0];
                    battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.INTERRUPT_PLAYER_CASTING, bea, false);
                }
            }
        }
    }
}
