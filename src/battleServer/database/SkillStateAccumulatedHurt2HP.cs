/*
 * Adds up the hurt taken by the first target over the state's duration and, when cleared, heals
 * that target by a percent of the total. hurtPostProcess only records and never changes the hurt.
 * clear converts the total and sends it as a negative hurt through PLAYER_HURT, credited to the
 * state's owner.
 */
using UnityEngine;

namespace battleServer.database
{
    public class SkillStateAccumulatedHurt2HP : SkillStateBase
    {
        /// <summary>
        /// Each value is added as it is, so negative values lower the total.
        /// </summary>
        int _nAccumulateHurt = 0;

        public SkillStateAccumulatedHurt2HP(int uuidDynMagicEffect, int idStateType, int nLev = 1) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eAccmltHurt2HP, nLev)
        { }

        public override float effectiveTime()
        {
            return _fData1 / 1000.0f;
        }

        public override int hurtPostProcess(int idPlayer, int idHurtTarget, int nHurtValue)
        {
            if(_Targets.Count == 0)
            {
                return nHurtValue;
            }

            if (idHurtTarget == _Targets[0])
            {
                _nAccumulateHurt += nHurtValue;
            }

            return nHurtValue;
        }

        public override void clear()
        {
            if(_Targets.Count <= 0)
            {
                return;
            }

            float hpValue = 0.0f;
            // data2 30 and data3 5 at level 3 give 40 percent, so 1,000 accumulated hurt becomes a
            // 400 HP heal, sent as -400.
            float percentage = (_fData2 + (_nLevel - 1) * _fData3) / 100;
            hpValue = percentage * _nAccumulateHurt;

            battleServer.player.PlayerDataBase playerData =
                Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_Targets[0]);
            if (playerData == null || playerData.isDead())
            {
                return;
            }

            // The value is rounded up before negating. A total of 0 or below sends nothing.
            int hurtValue = -1 * UnityEngine.Mathf.CeilToInt(hpValue);
            if (hurtValue < 0)
            {
                BattleEventArgs bea = BattleEventArgs.GetOne();
                bea.iData1 = _idPlayer;
                bea.iData2 = _Targets[0];
                bea.iData3 = hurtValue;
                bea.iData4 = _idSkill;
                bea.bData1 = false;
                bea.bData2 = false; // 非编辑器创建的技能状态都不计算
                battleBaseDefine.BattleEventsManager.CallEvent(
                                                        battleBaseDefine.BattleEventID.PLAYER_HURT,
                                                        bea, true);
            }
        }
    }
}
