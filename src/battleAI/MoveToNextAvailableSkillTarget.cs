/*
 * Action that moves the unit into range of the skill chosen in _idNextAvailableSkill. On entry it
 * takes that skill's fire distance as the stop distance and runs toward the current enemy. Each
 * execute, while the unit can move, it retargets whenever the controller is idle and then checks
 * arrival. If the gap has not shrunk since the last check, it sends the run order again. It ends
 * on arrival (recording the target) or when a controller or data is missing or someone is dead. A
 * unit that cannot move has its agent stopped, and the action keeps running.
 */
using UnityEngine;
using battleBaseDefine;
using battleClient.playerControl;
using Utils;
using battleServer.player;

namespace battleAI
{
    public class MoveToNextAvailableSkillTarget : AIAction
    {
        private AIPlayerData _selfAIData;
        private PlayerDataBase _targetData;

        protected int _idTarget;
        private BattlePlayerController _contSelf;
        private BattlePlayerController _contTarget;

        private float _fStopDistance = 3f;
        /// <summary>
        /// Last measured gap. It starts high so the first check never re-sends the path, and it is
        /// not reset in onEnter, so a new entry compares against the previous entry's last gap.
        /// </summary>
        private float _fNowDistance = 99999f;

        public MoveToNextAvailableSkillTarget(AIPlayerData aiData, AIConditionNode condition = null)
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

            if (null == _contSelf || null == _contSelf.transform)
            {
                return true;
            }

            if (null == _contTarget || null == _contTarget.transform)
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

            // Measured between the controllers' own transforms, not the models.
            float dist = Vector3.Distance(_contTarget.transform.position, _contSelf.transform.position);
            // Example: with a skill range of 5, a gap of 4.2 arrives, while 6.0 keeps moving.
            if (dist <= _fStopDistance)
            {
                //相当于设置下次要使用的技能
                this._selfAIData._idNextAvailableSkillTarget = _idTarget;
                return true;
            }

            // The gap did not shrink since the last frame (the target moved away, or the run
            // stopped short of the range), so the path is sent again.
            if (dist >= _fNowDistance)
            {
                _contSelf.runToTargetPlayer(_idTarget, _fStopDistance);
            }
            // Example: gaps of 8.0 and then 8.0 again re-send the run order on the second check.
            _fNowDistance = dist;

            return false;
        }

        // 选择技能去耦合
        private void selectTargetAndRunTo()
        {
            // With no chosen skill no target is picked, _idTarget stays 0 and checkArrived then
            // ends the action.
            if (null != _contSelf && _selfAIData._idNextAvailableSkill != 0)
            {
                // 选取最近头搜小怪物
                int targetId = _selfAIData.getNearestEnemyTarget();

                if (0 != targetId)
                {
                    _idTarget = targetId;
                    _contTarget = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_idTarget);
                    _targetData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(_idTarget);

                    // If the target is already in range, checkArrived records it and no run order
                    // is sent.
                    if (!checkArrived())
                    {
                        _contSelf.runToTargetPlayer(_idTarget, _fStopDistance);
                    }
                }
            }
        }

        public override void onEnter()
        {
            if (_selfAIData == null)
                return;

            // Gives 3 when the skill is unknown or passive.
            _fStopDistance = _selfAIData.getSkillAtkDistance(_selfAIData._idNextAvailableSkill);
            _contSelf = Battle3DManager.getInstance().BattlePlayerMgr.getBattlePlayerController(_selfAIData.PlayerData.idPlayer);
            // Cleared so a target from a previous entry is not reused when no enemy is found now.
            _idTarget = 0;

            selectTargetAndRunTo();
        }

        public override void onExit()
        {
            if (null == _selfAIData)
                return;
            if (null != _contSelf && null != _contSelf.NavAgent && _contSelf.NavAgent.isOnNavMesh)
            {
                _contSelf.NavAgent.isStopped = true;
            }
        }

        public override EAIActionStatus onExecute()
        {
            EAIActionStatus eStatus = EAIActionStatus.eActionRunning;
            // Without its own controller the action ends immediately.
            if (null == _contSelf)
                return EAIActionStatus.eActionEnd;

            if (null != _selfAIData && null != _selfAIData.PlayerData && _selfAIData.PlayerData.canMove())
            {
                // Idle here means the last run finished or never started, so a fresh target is
                // picked and the run is reissued.
                if (_contSelf.ActionState == EBattlePlayerActionState.eIdle)
                {
                    selectTargetAndRunTo();
                }

                if (checkArrived())
                {
                    eStatus = EAIActionStatus.eActionEnd;
                }
            }
            else if (null != _contSelf && null != _contSelf.NavAgent && _contSelf.NavAgent.isOnNavMesh)
            {
                // The unit cannot move, so its agent is held still while the action stays running.
                _contSelf.NavAgent.isStopped = true;
            }

            return eStatus;
        }

        public override void clear()
        {
            base.clear();
            // Calling onExit here stops the agent when a parent preempts the move.
            onExit();
        }
    }
}
