/*
 * A reflect state that scales its owner's model while active and sends part of each hit the owner
 * takes back to the attacker. start and clear tween the owner's scale to data4 and then back to 1,
 * each over half a second. hurtPostProcess computes the reflected amount, caps it against boss
 * attackers, runs it through the attacker's suck and immunity checks and raises PLAYER_HURT from
 * owner to attacker. The original hurt value is always handed on to the base class unchanged.
 */
using UnityEngine;


namespace battleServer.database
{
    public class SkillStateHurtDeflect : SkillStateBase
    {
        private Transform _tfPlayer;

        public SkillStateHurtDeflect(int uuidDynMagicEffect, int idStateType, int nLev) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eHurtDeflect, nLev)
        { }

        public override float effectiveTime()
        {
            return _fData1 / 1000.0f;
        }

        public float deflectRatio()
        {
            // data2 20 and data3 5 at level 3 give 0.30, so 30 percent of the hit is reflected.
            return (_fData2 + (_nLevel - 1) * _fData3) / 100.0f;
        }

        public override void start()
        {
            _tfPlayer = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idPlayer);
            if(_tfPlayer == null)
            {
                return;
            }

            // The same value is used on all three axes. clear tweens back to scale 1, not to the
            // scale the model had before start.
            iTween.ScaleTo(_tfPlayer.gameObject, iTween.Hash("time", 0.5f, "scale", new Vector3(_fData4, _fData4, _fData4), "easetype", iTween.EaseType.linear, "ignoretimescale", false));
        }

        public override void clear()
        {
            if (_tfPlayer == null)
            {
                return;
            }

            iTween.ScaleTo(_tfPlayer.gameObject, iTween.Hash("time", 0.5f, "scale", new Vector3(1.0f, 1.0f, 1.0f), "easetype", iTween.EaseType.linear, "ignoretimescale", false));
            _tfPlayer = null;
        }

        public override int hurtPostProcess(int idPlayer, int idHurtTarget, int nHurtValue)
        {
            // Only hits on the owner are reflected; any other hit goes straight to the base class.
            if (idHurtTarget != _idPlayer)
            {
                return base.hurtPostProcess(idPlayer, idHurtTarget, nHurtValue);
            }

            float fHurtValue = nHurtValue * deflectRatio();
            // The value is rounded up: a hit of 95 at 0.30 is 28.5, reflected as 29.
            int   hurtValue  = Mathf.CeilToInt(fHurtValue);

            battleServer.player.PlayerDataBase attackerData =
                Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idPlayer);
            battleServer.player.PlayerDataBase ownerData =
                Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(idHurtTarget);

            battleServer.player.BattleMonsterData monster =
                attackerData as battleServer.player.BattleMonsterData;
            if (monster != null && monster.isBoss && ownerData != null)
            {
                float fAtk = ownerData.getAttribute<float>(HeroData.HeroAttrType.HERO_ATTR_ATK);
                // Against a boss the reflection is capped at the owner's attack times data5.
                // Attack 400 with data5 0.5 caps it at 200.
                int bossMaxHurtRebound = (int)(fAtk * _fData5);
                hurtValue = Mathf.Min(hurtValue, bossMaxHurtRebound);
            }

            // If the attacker is missing, the suck and immunity steps are skipped, but the event
            // can still fire with the attacker's id.
            if(attackerData != null)
            {
                hurtValue = (int)attackerData.hurtSuck(battleServer.database.ESkillDamageType.eState, hurtValue);
                hurtValue = (int)attackerData.hurtImmunity(battleServer.database.ESkillDamageType.eState, hurtValue);
            }

            // Only a positive result is sent. A value of 0 after immunity sends nothing.
            if (hurtValue > 0)
            {
                BattleEventArgs bea = BattleEventArgs.GetOne();
                bea.iData1 = idHurtTarget;
                bea.iData2 = idPlayer;
                bea.iData3 = hurtValue;
                bea.iData4 = _idSkill;
                bea.bData1 = false;
                bea.bData2 = false;
                battleBaseDefine.BattleEventsManager.CallEvent(
                                                        battleBaseDefine.BattleEventID.PLAYER_HURT,
                                                        bea, true);
            }

            return base.hurtPostProcess(idPlayer, idHurtTarget, nHurtValue);
        }
    }
}
