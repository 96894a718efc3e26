/*
 * A ghost state that changes how its owner looks while active and kills the owner when it ends.
 * start finds the owner's transform and controller, hides the HP bar and swaps in the ghost
 * material. clear restores the normal material and calls manualKillPlayer, and deadPostProcess
 * always returns true.
 */
using UnityEngine;

namespace battleServer.database
{
    public class SkillStateGhost : SkillStateBase
    {
        private battleClient.playerControl.BattlePlayerController _battlePlayerCtrl;

        public SkillStateGhost(int uuidDynMagicEffect, int idStateType, int nLev = 1) :
            base(uuidDynMagicEffect, idStateType, ESkillStateCode.eGhost, nLev)
        {
        }

        public override void start()
        {
            Transform playerTfm = Utils.Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idPlayer);
            if(playerTfm == null)
            {
                return;
            }
            _battlePlayerCtrl = playerTfm.GetComponent<battleClient.playerControl.BattlePlayerController>();
            // If the controller is not found, clear returns early later, so neither the material
            // reset nor the kill happens.
            if(_battlePlayerCtrl == null)
            {
                return;
            }
            _battlePlayerCtrl.setHpBarVisible(false);
            _battlePlayerCtrl.setGhostMat();
        }

        public override void clear()
        {
            if(_battlePlayerCtrl == null)
            {
                return;
            }
            _battlePlayerCtrl.setNormalMat();
            // The field is cleared before the kill, so a second call to clear does nothing.
            _battlePlayerCtrl = null;
            Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.manualKillPlayer(idPlayer);
        }

        public override bool deadPostProcess(int idCaster, int idTarget)
        {
            return true;
        }
    }
}
