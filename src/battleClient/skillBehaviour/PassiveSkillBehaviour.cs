/*
 * Runs a passive skill whose trigger is chosen by _eCastType. Start records the owner's
 * normal-attack skill. It then either requests the next stage at once, for enter-scene skills, or
 * registers one battle event handler. Each handler checks the event against the owning player and,
 * on a match, requests the next stage with eNone. The cast stage plays no animation: the player
 * goes back to idle and eCast is requested straight away. At the end stage, non-multi skills send
 * a hit request for _idTarget, which checkSkillTarget may have set from the triggering event.
 */
namespace battleClient.skillBehaviour
{
    using battleBaseDefine;
    using battleServer.database;
    using battleServer.player;
    using battleServer.skill;
    using UnityEngine;
    using Utils;

    /// <summary>
    /// 被动技能
    /// </summary>
    public class PassiveSkillBehaviour : SkillBehaviourBase
    {
        /// <summary>
        /// UUID of the owner's first normal-attack skill, found by saveNormalSkill; stays 0 when
        /// there is none.
        /// </summary>
        private int _idNormalSkill; // 普通攻击技能
        /// <summary>
        /// Any serialized value is overwritten in Awake.
        /// </summary>
        public ESkillCastType _eCastType = ESkillCastType.eEnterSence;

        /// <summary>
        /// 技能一开始的处理
        /// </summary>
        public override void onSkillStartEventHandle(SkillDynamicObject skillInfo)
        {
            _objSkillDyna = skillInfo;

            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eStart);
        }

        public override void onSkillCastStartEventHandle(SkillDynamicObject skillInfo)
        {

            // The skill has no cast time: the action state goes straight to idle and the cast
            // stage is requested in the same call.
            _eActionStage = ECastActionStage.eNone;
            _csPlayerCtrl.ActionState = EBattlePlayerActionState.eIdle;

            if (skillInfo != null)
            {
                ESKillTargetScopeType pTst = skillInfo.CfgData.eTargetScopeType;
                if (pTst == ESKillTargetScopeType.eMulti)
                {
                }
            }

            sendSkillNextStageReq(_objSkillDyna, ESkillStage.eCast);
        }

        public override void onSkillEndEventHandle(SkillDynamicObject skillInfo)
        {
            base.onSkillEndEventHandle(skillInfo);

            if (skillInfo != null)
            {
                ESKillTargetScopeType pTst = skillInfo.CfgData.eTargetScopeType;
                // Multi-target skills send nothing here. Other scopes report _idTarget at eEnd,
                // which is 0 once checkSkillTarget has seen a self-targeted skill.
                if (pTst != ESKillTargetScopeType.eMulti)
                {
                    BattleEventArgs args = BattleEventArgs.GetOne();
                    args.iData1 = UUIDSkill;
                    args.iData2 = _idTarget;
                    args.skillStage = ESkillStage.eEnd;
                    BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args);
                }
            }
        }

        // 敌方玩家的英雄死亡
        private void onEnemyPlayerDeadEventHandle(BattleEventArgs args)
        {
            // Triggers when the dead player's camp differs from the owner's; if either player's
            // data is missing, the event is ignored.
            int idPlayer = args.iData1;
            if (_objSkillDyna == null)
            {
                return;
            }
            int idMyPlayer = _objSkillDyna.idPlayer;
            PlayerDataManager dataMgr = Singleton<Battle3DManager>.getInstance().PlayerDataMgr;
            PlayerDataBase dieData = dataMgr.getPlayerData(idPlayer);
            PlayerDataBase meData = dataMgr.getPlayerData(idMyPlayer);
            if (dieData == null || meData == null)
            {
                return;
            }

            if (dieData.UserCamp != meData.UserCamp)
            {
                sendSkillNextStageReq(UUIDSkill, ESkillStage.eNone);
            }
        }

        // 友方玩家倒下
        private void onFriendPlayerDeadEventHandle(BattleEventArgs args)
        {
            // Triggers for a dead teammate of the owner, but not for the owner itself.
            int idPlayer = args.iData1;
            if (_objSkillDyna == null)
            {
                return;
            }
            int idMyPlayer = _objSkillDyna.idPlayer;
            if (idPlayer == idMyPlayer)
            {
                return;
            }

            PlayerDataManager dataMgr = Singleton<Battle3DManager>.getInstance().PlayerDataMgr;
            PlayerDataBase dieData = dataMgr.getPlayerData(idPlayer);
            PlayerDataBase meData = dataMgr.getPlayerData(idMyPlayer);
            if (dieData == null || meData == null)
            {
                return;
            }

            if (dieData.UserCamp == meData.UserCamp)
            {
                sendSkillNextStageReq(UUIDSkill, ESkillStage.eNone);
            }
        }


        // 英雄死亡
        private void onSelfPlayerDeadEventHandle(BattleEventArgs args)
        {
            // Triggers only on the owner's own death, and only while the owner's player data still
            // exists.
            int idPlayer = args.iData1;
            if (_objSkillDyna == null)
            {
                return;
            }
            int idMyPlayer = _objSkillDyna.idPlayer;
            if (idPlayer != idMyPlayer)
            {
                return;
            }

            PlayerDataManager dataMgr = Singleton<Battle3DManager>.getInstance().PlayerDataMgr;
            PlayerDataBase meData = dataMgr.getPlayerData(idMyPlayer);
            if (meData == null)
            {
                return;
            }

            sendSkillNextStageReq(UUIDSkill, ESkillStage.eNone);
        }

        // 技能攻击到了目标
        private void onSkillHitTargetEventHandle(BattleEventArgs args)
        {
            int idCfg = args.iData1;
            int idTarget = args.iData2;
            // iData1 must equal _idNormalSkill, so only the owner's normal attack triggers this;
            // with no normal attack found the value is 0, and only an event carrying 0 would
            // match.
            if (_idNormalSkill != idCfg)
            {
                return;
            }

            // The hit target becomes _idTarget for single-target enemy skills. The hit request
            // then goes out directly at eEnd, with no new stage request.
            checkSkillTarget(idTarget);

            BattleEventArgs args1 = BattleEventArgs.GetOne();
            args1.iData1 = UUIDSkill;
            args1.iData2 = _idTarget;
            args1.skillStage = ESkillStage.eEnd;
            BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, args1);
        }

        private void onPlayerHurtEventHandle(BattleEventArgs args)
        {
            int idAttacker = args.iData1;
            int idPlayer = args.iData2;
            int iCurHP = args.iData3;
            int iHurtValue = args.iData4;
            bool bCritical = args.bData1;
            bool bMiss = args.bData2;
            // Only the owner's own damage triggers; a miss or negative HP does not, zero HP still does.
            if (idPlayer != _csPlayerCtrl.idPlayer || bMiss || iCurHP < 0)
            {
                return;
            }

            // For single-target enemy skills the attacker becomes the target before the skill is
            // triggered.
            checkSkillTarget(idAttacker);

            sendSkillNextStageReq(UUIDSkill, ESkillStage.eNone);
        }

        private void onPlayerSkillCastEventHandle(BattleEventArgs args)
        {
            // Triggers when the owner casts any non-passive skill listed in its own SkillList.
            SkillDynamicObject objSkill = args.skillDyn;
            if (objSkill == null)
            {
                return;
            }
            if (_objSkillDyna == null)
            {
                return;
            }
            // 被动技能
            if (objSkill.isPassiveSkill())
            {
                return;
            }
            if (objSkill.idPlayer != _objSkillDyna.idPlayer)
            {
                return;
            }

            PlayerDataBase data = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_csPlayerCtrl.idPlayer);
            if (data == null)
            {
                return;
            }

            if (data.SkillList.Contains(objSkill.UUID))
            {
                sendSkillNextStageReq(UUIDSkill, ESkillStage.eNone);
            }
        }

        /// <summary>
        /// Takes the first skill in the owner's SkillList whose dynamic object is a normal attack.
        /// With no controller or no player data, _idNormalSkill keeps its value.
        /// </summary>
        private void saveNormalSkill()
        {
            if (_csPlayerCtrl == null)
            {
                return;
            }

            PlayerDataBase playerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(_csPlayerCtrl.idPlayer);
            if (playerData == null)
            {
                return;
            }

            foreach (int uuidSkill in playerData.SkillList)
            {
                SkillDynamicObject dynData = Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(uuidSkill);
                if (dynData.isNormalAtkSkill())
                {
                    _idNormalSkill = uuidSkill;
                    break;
                }
            }
        }

        /// <summary>
        /// Self-targeted skills clear _idTarget; enemy-targeted skills with no scope or a single
        /// scope take idTarget; every other combination leaves _idTarget unchanged.
        /// </summary>
        private void checkSkillTarget(int idTarget)
        {
            if (_objSkillDyna == null)
            {
                return;
            }

            SkillDataItem data = _objSkillDyna.CfgData;
            ETargetSelectType startTargetType = data.eStartTargetType;
            ESKillTargetScopeType checkTargetType = data.eTargetScopeType;
            if (startTargetType == ETargetSelectType.eSelf)
            {
                // 目标类型是自身，无需检测
                this._idTarget = 0;
                return;
            }

            if (startTargetType == ETargetSelectType.eEnemy)
            {
                // 效果范围是 单个目标
                if (checkTargetType == ESKillTargetScopeType.eNone || checkTargetType == ESKillTargetScopeType.eSingle)
                {
                    this._idTarget = idTarget;
                    return;
                }
            }
        }

        /// <summary>
        /// 被动区域行为
        /// </summary>
        protected void addPermanentColliderArea()
        {
            string prefab = string.Empty;

            // Only sector areas get a collider; other area types add nothing.
            if (_objSkillDyna.CfgData.objRange._eType == SkillAreaRule.EAreaType.eSector)
            {
                prefab = "Prefabs/CircleCollider";

                Object ob = Singleton<asset.AssetManager>.getInstance().loadPrefab(prefab);
                Transform bp = _csPlayerCtrl.ModelData.getBp("bp_root");
                GameObject go = GameObject.Instantiate(ob) as GameObject;

                // Parenting the copy to the player makes it move with the player, while Position
                // is read from bp_root once, at creation.
                go.transform.parent = _csPlayerCtrl.transform;

                SectorAreaBehaviour sab = go.AddComponent<SectorAreaBehaviour>();
                sab.eEffectiveStage = ESkillStage.eEnd;
                sab.DynSkillObj = _objSkillDyna;
                sab.TfPlayer = _csPlayerCtrl.transform;
                sab.Forward = _csPlayerCtrl.transform.forward;
                sab.Angle = _objSkillDyna.CfgData.objRange.SectorAngle;
                sab.Position = bp.position;
                sab.Radius = _objSkillDyna.CfgData.objRange.Radius;

                // A zero fColliderAreaActionTime selects eNone; any other value selects eTime,
                // with that value as Duration.
                if (LocalMathf.Approximately(_objSkillDyna.CfgData.fColliderAreaActionTime, 0))
                {
                    sab.BehaviourType = SectorAreaBehaviour.EBehaviourType.eNone;
                }
                else
                {
                    sab.BehaviourType = SectorAreaBehaviour.EBehaviourType.eTime;
                    sab.Duration = _objSkillDyna.CfgData.fColliderAreaActionTime;
                }
            }
        }

        /// <summary>
        /// Awake runs before Start, and at once on AddComponent, so any other trigger must be
        /// assigned after Awake and before Start.
        /// </summary>
        public void Awake()
        {
            // 默认 开局被动技能
            _eCastType = ESkillCastType.eEnterSence;
        }

        /// <summary>
        /// 启动
        /// </summary>
        public override void Start()
        {
            base.Start();
            saveNormalSkill();

            // 如果这个技能是进场激活的，则直接激活
            if (_eCastType == ESkillCastType.eEnterSence)
            {
                // Enter-scene skills are triggered once here and register no handler.
                sendSkillNextStageReq(this.UUIDSkill, ESkillStage.eNone);
            }
            else if (_eCastType == ESkillCastType.eEnemyDead)
            {
                // Only one handler is registered, chosen by _eCastType; a value not tested in this
                // chain registers nothing.
                BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_DEAD, onEnemyPlayerDeadEventHandle);
            }
            else if (_eCastType == ESkillCastType.eFriendDead)
            {
                BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_DEAD, onFriendPlayerDeadEventHandle);
            }
            else if (_eCastType == ESkillCastType.eSelfDead)
            {
                BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_DEAD, onSelfPlayerDeadEventHandle);
            }
            else if (_eCastType == ESkillCastType.eNormalAttack)
            {
                BattleEventsManager.RegisterEvent(BattleEventID.SKILL_HIT_TARGET, onSkillHitTargetEventHandle);
            }
            else if (_eCastType == ESkillCastType.eDamaged)
            {
                BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_HURT, onPlayerHurtEventHandle);
            }
            else if (_eCastType == ESkillCastType.eSkill)
            {
                BattleEventsManager.RegisterEvent(BattleEventID.SKILL_CAST_START, onPlayerSkillCastEventHandle);
            }
        }

        /// <summary>
        /// 销毁时
        /// </summary>
        public void OnDestroy()
        {
            // Removes every handler Start could have registered, whichever one _eCastType picked.
            BattleEventsManager.RemoveEvent(BattleEventID.PLAYER_DEAD, onEnemyPlayerDeadEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.PLAYER_DEAD, onFriendPlayerDeadEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.PLAYER_DEAD, onSelfPlayerDeadEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_HIT_TARGET, onSkillHitTargetEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.PLAYER_HURT, onPlayerHurtEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_CAST_START, onPlayerSkillCastEventHandle);
        }
    }
}
