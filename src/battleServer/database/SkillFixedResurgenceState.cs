/*
 * A revive state that waits for a delay and then brings its owner back to life with a set HP. The
 * constructor adds the face, skill, view, move and other bits to the commander filter, and
 * effectiveTime equals the delay. start stores the delay; run adds up frame time and, once the
 * delay has passed, revives the owner if dead and raises PLAYER_RESURRECTION.
 */
using UnityEngine;

namespace battleServer.database
{
    public class SkillFixedResurgenceState : SkillStateBase
    {
        private float _fElapsedTime = 0.0f;
        private float _fResurgenceDelayTime = 0.0f;

        public SkillFixedResurgenceState(int uuidDynMagicEffect, int idStateType, int nLev)
            : base(uuidDynMagicEffect, idStateType, ESkillStateCode.eResurgence, nLev)
        {
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eface;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eSkill;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eview;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eMove;
            this._commanderFilter |= (int)ESkillStateCommanderFilter.eOther;
        }

        public override float effectiveTime()
        {
            return delayTime();
        }

        public float recoverHp()
        {
            // The HP is a flat value, not a percent. data1 500 with data4 100 at level 3 sets
            // current HP to 700.
            return _fData1 + _fData4 * (_nLevel - 1);
        }

        public float delayTime()
        {
            return _fData2 / 1000.0f;
        }

        public override void start()
        {
            // The delay is stored once here, and run compares against this copy. If run is called
            // before start, the delay stays 0 and the revive can happen on the first frame.
            _fResurgenceDelayTime = delayTime();
        }

        public override bool run(float fDelta)
        {
            _fElapsedTime += fDelta;
            // This check runs on every frame after the delay, but the isDead test allows a revive
            // only while the owner is dead. An owner who dies again during this state's life is
            // revived again.
            if(_fElapsedTime >= _fResurgenceDelayTime)
            {
                battleServer.player.PlayerDataBase playerData = 
                    Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_idPlayer);
                if (playerData != null)
                {
                    if (playerData.isDead())
                    {
                        playerData.setDead(false);

                        float hp = recoverHp();
                        playerData.setAttribute(HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP, hp);

                        BattleEventArgs bea              = BattleEventArgs.GetOne();
                        bea.playerData              = playerData;
                        bea.iData1               = _idSkill;
                        battleBaseDefine.BattleEventsManager.CallEvent(battleBaseDefine.BattleEventID.PLAYER_RESURRECTION, bea, true);
                    }
                }
            }

            // Returns true whether or not a revive happened.
            return true;
        }
    }
}
