/*
 * Keeps the battle's scene object for each player id and answers targeting queries over them.
 * createPlayerObject builds a GameObject with a BattlePlayerController and registers both under
 * the id; destroyPlayerObject and clear remove entries. Target searches walk the registered
 * objects, filter each player by life, selectability, summoned type and camp using
 * PlayerDataManager data, and compare 3D distances. getNearestTargetPlayer also remembers a locked
 * enemy per caster, which later calls reuse while that enemy lives. The wave helpers move living
 * camp-one players to their stored second position and report when all have arrived. In every
 * search, 0 means no target.
 */
using UnityEngine;
using System.Collections.Generic;
using battleClient;
using battleServer;
using battleServer.player;
using battleServer.database;
using battleBaseDefine;
using Utils;
using player;

namespace battleClient.playerControl
{
    public class BattlePlayerManager
    {
        public BattlePlayerManager()
        {
        }

        #region helpFunction    
        /// <summary>
        /// Both maps are keyed by player id and filled together by createPlayerObject. Entries are
        /// removed only by destroyPlayerObject and clear.
        /// </summary>
        private Dictionary<int, GameObject> _playerObjects = new Dictionary<int, GameObject>();
        private Dictionary<int, BattlePlayerController> _playerCtrls = new Dictionary<int, BattlePlayerController>();
        public Transform getPlayerTrfm( int idPlayer)
        {
            // Also returns null when the entry remains but its GameObject was destroyed, because
            // Unity's null comparison treats destroyed objects as null.
            if (_playerObjects.ContainsKey(idPlayer) && _playerObjects[idPlayer] != null)
            {
                return _playerObjects[idPlayer].transform;
            }
            return null;
        }
        public BattlePlayerController getPlayerCtrl(int idPlayer)
        {
            if(_playerCtrls.ContainsKey(idPlayer))
            {
                return _playerCtrls[idPlayer];
            }
            return null;
        }
        /// <summary>
        /// Precondition: the id must not be registered yet, since Dictionary.Add throws on a
        /// duplicate. A preloaded model must also exist for the id, because it is used without a
        /// null check.
        /// </summary>
        public void createPlayerObject(PlayerSpawnInfo info, PlayerDataBase data)
        {
            Battle3DManager battle3DMgr = Battle3DManager.getInstance();
            player.Model model =  battle3DMgr.preloadMgr.getPreloadModel(data.idPlayer);
            
            model.createModel();
            model.setScale(info.scale);
            GameObject go;
            // The name joins the player id and the shape id; for example, player 12 with shape 3
            // becomes "12_3".
            go = new GameObject(data.idPlayer + "_" + data.idShape);
            go.transform.parent = battle3DMgr.TeamateRoot;
            go.transform.position = info.v3Pos;
            // LookAt takes a world point, so v3Dir is treated as a position to face, not as a
            // direction.
            go.transform.LookAt(info.v3Dir);
            go.layer = LayerMask.NameToLayer("Scene");
            BattlePlayerController ctrl = go.AddComponent<BattlePlayerController>();
            ctrl.idPlayer = data.idPlayer;
            ctrl.PlayerType = data.PlayerType;
            if (data.PlayerType == EBattlePlayerType.eSummoned)
            {
                // Summoned players must be BattleSummonedUnitData, since this cast throws
                // otherwise.
                ctrl.idMaster = ((BattleSummonedUnitData)data).idMaster;
            }
            ctrl.ModelData = battle3DMgr.preloadMgr.getPreloadModel(data.idPlayer);
            ctrl.ZeroNav = true;
            ctrl.Vector3Pos2 = info.v3Pos2;
            ctrl.Scale = info.scale;
            _playerObjects.Add(data.idPlayer, go);
            _playerCtrls.Add(data.idPlayer, ctrl);
        }

        /*  Summoned和Plot战斗飞走的召唤物对象删除操作 */
        public void destroyPlayerObject(int idPlayer)
        {
            // Removes the player from both maps and destroys its GameObject if it still exists.
            // Unknown ids are ignored.
            if (_playerObjects.ContainsKey(idPlayer))
            {
                GameObject obj = _playerObjects[idPlayer];
                _playerObjects.Remove(idPlayer);
                if(obj != null)
                {
                    GameObject.Destroy(obj);
                }
            }
            if (_playerCtrls.ContainsKey(idPlayer))
            {
                _playerCtrls.Remove(idPlayer);
            }
        }
        #endregion

        #region SelectTarget
        //选择锁定的敌方目标和范围敌方目标
        private bool isSelectEnemyTarget(ETargetSelectType eTargetSelect)
        {
            // Only these four enemy selections count; eFriend, eSelf and every other type return
            // false.
            switch (eTargetSelect)
            {
                case ETargetSelectType.eEnemy:
                case ETargetSelectType.eEnemyWater:
                case ETargetSelectType.eEnemyFire:
                case ETargetSelectType.eEnemyWind:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Maps a caster id to the enemy it last picked; a value of 0 marks a cleared lock.
        /// </summary>
        private Dictionary<int, int> _lockTargets = new Dictionary<int, int>();
        public int getNearestTargetPlayer(int idPlayer, ETargetSelectType eTargetSelect, EBattlePlayerType ePlayerType = EBattlePlayerType.eNone, float fMinDis = 9999.0f)
        {
            // eNull and ePoint never resolve to a player, and eSelf resolves to the caster without
            // any lookup.
            if (eTargetSelect == ETargetSelectType.eNull || eTargetSelect == ETargetSelectType.ePoint)
            {
                return 0;
            }
            else if (eTargetSelect == ETargetSelectType.eSelf)
            {
                return idPlayer;
            }
            int idRetPlayer = 0;
            PlayerDataManager playerMgr = Battle3DManager.getInstance().PlayerDataMgr;
            if (isSelectEnemyTarget(eTargetSelect) && _lockTargets.ContainsKey(idPlayer))
            {
                idRetPlayer = _lockTargets[idPlayer];
            }
            // A locked enemy is returned whenever its player data exists and it is not dead,
            // whatever its distance or fMinDis. If it is dead or has no data, the lock is zeroed
            // and a fresh search follows.
            if (idRetPlayer != 0)
            {					
                PlayerDataBase retPlayerData = playerMgr.getPlayerData(idRetPlayer);
                if (retPlayerData != null && !retPlayerData.isDead())
                {
                    return idRetPlayer;
                }
                _lockTargets[idPlayer] = 0;
            }

            // The caster must have player data and a registered object, otherwise these lookups
            // throw.
            float fMinDistance = fMinDis;
            PlayerDataBase playerData = playerMgr.getPlayerData(idPlayer);
            EUserCamp eCamp = playerData.UserCamp;
            Vector3 v3Pos = _playerObjects[idPlayer].transform.position;
            foreach (KeyValuePair<int, GameObject> pair in _playerObjects)
            {
                if (pair.Key == idPlayer)
                {
                    continue;
                }
                PlayerDataBase p = playerMgr.getPlayerData(pair.Key);
                // Dead, unselectable and summoned players are never chosen, for any selection
                // type.
                if(p == null || p.isDead() || !p.canBeSelected() || p.PlayerType == EBattlePlayerType.eSummoned)
                {
                    continue;
                }
                EUserCamp camp = p.UserCamp;
                // Enemy selections (elemental variants included) and eFriend filter by camp; other
                // types accept both camps.
                if (isSelectEnemyTarget(eTargetSelect))
                {
                    if (camp == eCamp)
                    {
                        continue;
                    }
                }
                else if (eTargetSelect == ETargetSelectType.eFriend)
                {
                    if (camp != eCamp)
                    {
                        continue;
                    }
                }
                // A candidate must be strictly closer than the best so far, which starts at
                // fMinDis. One exactly at fMinDis is therefore rejected, and on a tie the
                // candidate met first during enumeration stays.
                float fDis = Vector3.Distance(v3Pos, pair.Value.transform.position);
                if (fDis < fMinDistance)
                {
                    fMinDistance = fDis;
                    idRetPlayer = pair.Key;
                }
            }
            // Only enemy selections store the result as the caster's lock. A search that finds
            // nothing leaves a zeroed lock at 0.
            if (idRetPlayer != 0 && isSelectEnemyTarget(eTargetSelect))
            {
                if (_lockTargets.ContainsKey(idPlayer))
                {
                    _lockTargets[idPlayer] = idRetPlayer;
                }
                else
                {
                    _lockTargets.Add(idPlayer, idRetPlayer);
                }
            }
            return idRetPlayer;
        }

        public Vector3 getNearestPos(int idPlayer, ETargetSelectType eTargetSelect, EBattlePlayerType ePlayerType = EBattlePlayerType.eNone, float fMinDis = 9999.0f)
        {
            // The search radius is fixed at 99999, and fMinDis only caps how far the returned
            // point may lie. This call also refreshes the caster's enemy lock.
            int idEnemyPlayer = this.getNearestTargetPlayer(idPlayer, eTargetSelect, ePlayerType, 99999.0f);
            Transform casterTransform = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idPlayer);
            if (idEnemyPlayer != 0)
            {
                Transform trfm = Battle3DManager.getInstance().BattlePlayerMgr.getPlayerTrfm(idEnemyPlayer);
                // Example: fMinDis 3 and a target 12 units away give a Lerp factor of 3/12 = 0.25,
                // which is a point 3 units from the caster toward the target. A target within 3
                // units returns its own position.
                float fDis = Vector3.Distance(casterTransform.position, trfm.transform.position);
                if (fDis <= fMinDis)
                {
                    return trfm.transform.position;
                }
                else
                {
                    return Vector3.Lerp(casterTransform.position, trfm.position, fMinDis / fDis);
                }
            }
            // With no target found, the caster's own position is returned.
            return casterTransform.position;
        }

        /// <summary>
        /// Reused across calls and cleared each time. Callers get a new array from ToArray, never
        /// the list itself.
        /// </summary>
        List<int> _listTargetsCustomerSelect = new List<int>();
        public int[] getTargetWithCustomerCondition(System.Func<int, bool> condition)
        {
            _listTargetsCustomerSelect.Clear();
            if (condition == null)
            {
                return _listTargetsCustomerSelect.ToArray();
            }
            PlayerDataManager playerMgr = Battle3DManager.getInstance().PlayerDataMgr;
            foreach (KeyValuePair<int, GameObject> pair in _playerObjects)
            {
                PlayerDataBase data = playerMgr.getPlayerData(pair.Key);
                // The condition runs before canBeSelected and sees every registered id, summoned
                // ones included. Only selectable, non-summoned players with data are kept, and
                // dead players are not filtered here.
                if (data != null && condition(pair.Key) && data.canBeSelected()&& data.PlayerType != EBattlePlayerType.eSummoned)
                {
                    _listTargetsCustomerSelect.Add(pair.Key);
                }
            }
            return _listTargetsCustomerSelect.ToArray();
        }

        private bool isInSector(Transform casterTrfm, Vector3 vTarget, float fAngle)
        {
            // A target at exactly the caster's position has no direction and counts as outside.
            // Otherwise the angle between the caster's forward and the offset may be at most half
            // of fAngle. For example, fAngle 90 accepts up to 45 degrees on either side, and the
            // default 360 accepts any offset, since Vector3.Angle never exceeds 180.
            Vector3 v3CastPlayerPos = casterTrfm.position;
            Vector3 v3PosTemp = vTarget - v3CastPlayerPos;
            // v3PosTemp为施法者的位置不在扇形范围内
            if (v3PosTemp == Vector3.zero)
            {
                return false;
            }
            float fDegreeTemp = Vector3.Angle(casterTrfm.forward, v3PosTemp);
            if (fDegreeTemp > fAngle / 2)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the same filters as getNearestTargetPlayer but keeps no lock. The nearest candidate
        /// within fRadius (inclusive) that also lies in the caster's forward sector wins.
        /// </summary>
        public int getNearestTargetInSector(int idPlayer, ETargetSelectType eTargetSelect, EBattlePlayerType ePlayerType = EBattlePlayerType.eNone, float fRadius = 9999.0f, float fAngle = 360.0f)
        {
            if (eTargetSelect == ETargetSelectType.eNull || eTargetSelect == ETargetSelectType.ePoint)
            {
                return 0;
            }
            else if (eTargetSelect == ETargetSelectType.eSelf)
            {
                return idPlayer;
            }
            int idRetPlayer = 0;
            PlayerDataManager playerMgr = Battle3DManager.getInstance().PlayerDataMgr;

            float fMinDistance = fRadius;
            PlayerDataBase playerData = playerMgr.getPlayerData(idPlayer);
            EUserCamp eCamp = playerData.UserCamp;
            Vector3 v3Pos = _playerObjects[idPlayer].transform.position;
            foreach (KeyValuePair<int, GameObject> pair in _playerObjects)
            {
                if (pair.Key == idPlayer)
                {
                    continue;
                }
                PlayerDataBase p = playerMgr.getPlayerData(pair.Key);
                if(p == null || p.isDead() || !p.canBeSelected() || p.PlayerType == EBattlePlayerType.eSummoned)
                {
                    continue;
                }
                EUserCamp camp = p.UserCamp;
                if (isSelectEnemyTarget(eTargetSelect))
                {
                    if (camp == eCamp)
                    {
                        continue;
                    }
                }
                else if (eTargetSelect == ETargetSelectType.eFriend)
                {
                    if (camp != eCamp)
                    {
                        continue;
                    }
                }
                float fDis = Vector3.Distance(v3Pos, pair.Value.transform.position);
                // The sector check uses the caster's forward direction and runs only for
                // candidates that are at least as close as the current best.
                if (fDis <= fMinDistance && this.isInSector(_playerObjects[idPlayer].transform, pair.Value.transform.position, fAngle))
                {
                    fMinDistance = fDis;
                    idRetPlayer = pair.Key;
                }
            }
            return idRetPlayer;
        }
        public BattlePlayerController getBattlePlayerController(int idPlayer)
        {
            if(_playerCtrls.ContainsKey(idPlayer))
            {
                return _playerCtrls[idPlayer];
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Only living camp-one players are moved. ZeroNav is set again before each one runs to the
        /// Vector3Pos2 stored at creation.
        /// </summary>
        public void RunToNextWavePos()
        {
            PlayerDataManager playerMgr = Battle3DManager.getInstance().PlayerDataMgr;
            foreach (KeyValuePair<int, GameObject> pair in _playerObjects)
            {
                PlayerDataBase p = playerMgr.getPlayerData(pair.Key);
                if (p == null || p.UserCamp != EUserCamp.eCamp1 || p.isDead())//只对我伙伴生效
                {
                    continue;
                }
                BattlePlayerController ctl = this.getBattlePlayerController(pair.Key);
                if (ctl != null)
                {
                    ctl.ZeroNav = true;
                    ctl.runToTargetPosition(ctl.Vector3Pos2, 0.0f);
                }
            }
        }
        public bool IsAllArriveNextWavePos()
        {
            // Starts true, so the wave counts as reached when no living camp-one controller
            // exists. Players without a controller are ignored.
            bool bIsAll = true;
            PlayerDataManager playerMgr = Battle3DManager.getInstance().PlayerDataMgr;
            foreach (KeyValuePair<int, GameObject> pair in _playerObjects)
            {
                PlayerDataBase p = playerMgr.getPlayerData(pair.Key);
                if(p == null || p.UserCamp != EUserCamp.eCamp1 || p.isDead())//只对我伙伴生效
                {
                    continue;
                }
                BattlePlayerController ctl = this.getBattlePlayerController(pair.Key);
                if(ctl != null && !ctl.IsArrivePos2())
                {
                    bIsAll = false;
                }
            }
            return bIsAll;
        }
        
        public void initialize()
        {

        }
        public void updateData()
        {

        }
        /// <summary>
        /// Only empties the maps and locks; the registered GameObjects are not destroyed here.
        /// </summary>
        public void clear()
        {
            _playerObjects.Clear();
            _playerCtrls.Clear();
            _lockTargets.Clear();
        }
    }
}
