/*
 * Action that, on entry, picks the unit's current enemy and orders its controller to run to that
 * enemy. Each later execute checks whether the two models are within stop distance. Reaching the
 * target records it as _idNextAvailableSkillTarget. A missing target, controller, model or data,
 * or a dead unit or target, also counts as arrived, so the action ends instead of waiting. onExit
 * stops the nav agent and applies the speed ratio, and clear rewinds the lifecycle and calls
 * onExit too.
 */
using UnityEngine;
using Utils;
using battleClient.playerControl;
using battleBaseDefine;
using battleServer.player;

namespace battleAI
{
    public class MoveToNearestTarget : AIAction
    {
        /// <summary>
        /// Not reset on entry, so when no new target is found the previous entry's target is
        /// reused.
        /// </summary>
        protected int _idTarget;
        protected float _fStopDistance = 3f;
        protected float _fMoveSpeedRatio = 1f;

        private BattlePlayerController _contSelf;
        private BattlePlayerController _contTarget;
        private AIPlayerData _selfAIData;
        private PlayerDataBase _targetData;

        public MoveToNearestTarget(AIPlayerData aiData, AIConditionNode condition = null)
            : base(aiData, condition)
        {
            this._selfAIData = aiData;
        }


        public bool checkArrived()
        {
            if (this._selfAIData == null)
            {
                return true;
            }

            if (_idTarget == 0)
            {
                return true;
            }

            // A zero stop distance is replaced with 3.
            if (LocalMathf.Approximately(_fStopDistance, 0f))
            {
                _fStopDistance = 3f;
            }

            if (null == _contSelf || null == _contSelf.objPlayerModel)
            {
                return true;
            }

            if (null == _contTarget || null == _contTarget.objPlayerModel)
            {
                return true;
            }

            if (null == _selfAIData.PlayerData || _selfAIData.PlayerData.isDead())
            {
                return true;
            }

            if (null == _targetData || _targetData.isDead())
            {
                return true;
            }

            // Measured between the model transforms. Example: with a stop distance of 3, a gap of
            // 2.5 arrives and a gap of 3.4 keeps running.
            if (Vector3.Distance(_contTarget.objPlayerModel.transform.position, _contSelf.objPlayerModel.transform.position) <= _fStopDistance)
            {
                //相当于设置下次要使用的技能
                this._selfAIData._idNextAvailableSkillTarget = _idTarget;
                return true;
            }

            return false;
        }

        public override void onEnter()
        {
            if (null == _selfAIData)
                return;
            _contSelf = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_selfAIData.PlayerData.idPlayer);
            // While the unit is mid-skill no run order is sent, but the target lookups below still
            // run for whatever _idTarget holds.
            if (null != _contSelf && _contSelf.ActionState != EBattlePlayerActionState.eSkilling)
            {
                int targetId = this._selfAIData.getNearestEnemyTarget();
                if (0 != targetId)
                {
                    this._idTarget = targetId;
                    _contSelf.runToTargetPlayer(_idTarget, _fStopDistance);
                }
            }

            _contTarget = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_idTarget);

            _targetData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(_idTarget);
        }

        public override void onExit()
        {
            if (null == _selfAIData)
                return;
            var cont = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_selfAIData.PlayerData.idPlayer);
            if (cont)
            {
                cont.NavAgent.isStopped = true;
                // Applies _fMoveSpeedRatio, which is 1 unless a subclass changes it.
                cont.setMoveSpeedRatio(_fMoveSpeedRatio);
            }
        }

        public override EAIActionStatus onExecute()
        {
            EAIActionStatus eStatus = EAIActionStatus.eActionRunning;
            if (null == _selfAIData)
                return eStatus;

            // checkArrived covers every end case, so anything it treats as invalid ends the action
            // on this tick.
            if (checkArrived())
            {
                eStatus = EAIActionStatus.eActionEnd;
            }

            return eStatus;
        }

        public override void clear()
        {
            base.clear();
            // Calling onExit here stops the agent when a parent preempts the move with clear.
            onExit();
        }
    }
}
