/*
 * Owns the runtime skill instances of the battle, keyed by a generated skill id and created from
 * skill config by createSkillDynObject. initialize loads the config store and the stage processor
 * factory, and subscribes handlers that send stage requests, hit targets and silence changes to
 * the named skill. Each stage request is passed to the skill's processor for that stage; requests
 * for unknown skill ids are ignored. updateData advances every registered skill by the frame's
 * delta time, using a parallel id list in creation order.
 */
namespace battleServer.skill
{
    using battleBaseDefine;
    using battleServer.database;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class SkillDynamicDataManager
    {
        private ProcessorFactoryMananger _factoryMgr;
        private SkillBaseData _skillBaseData = new SkillBaseData();
        /// <summary>
        /// Runtime skills by id; _listQuickAuxiliary lists the same ids in creation order for
        /// updateData. Both are filled only by createSkillDynObject and emptied only by clear.
        /// </summary>
        private Dictionary<int, SkillDynamicObject> _dictDynamicSkills = new Dictionary<int, SkillDynamicObject>();
        private List<int> _listQuickAuxiliary = new List<int>();
        private List<int> _listWaiting = new List<int>();
        private List<int> _listRunning = new List<int>();
        
        public SkillDynamicDataManager()
        {
        }

        /// <summary>
        /// Stays null until initialize creates and initializes the factory.
        /// </summary>
        public  ProcessorFactoryMananger StageFactoryMgr
        {
            get
            {
                return this._factoryMgr;
            }
        }

        /// <summary>
        /// The start, sing, cast, trajectory and end handlers share one pattern: look up the skill
        /// in iData1, ask it for its processor for that stage, and call onRequest. An unknown skill
        /// id, or a stage with no processor, is ignored.
        /// </summary>
        private void onSkillStartStageRequestEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            if (this._dictDynamicSkills.ContainsKey(uuidSkill))
            {
                SkillDynamicObject skillDyn = this._dictDynamicSkills[uuidSkill];
                SkillStageProcessorBase stageProcessor = skillDyn.getStageProcessor(ESkillStage.eStart);
                if (stageProcessor != null)
                {
                    stageProcessor.onRequest(skillDyn);
                }
            }
        }

        private void onSkillSingStageRequestEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            if (this._dictDynamicSkills.ContainsKey(uuidSkill))
            {
                SkillDynamicObject skillDyn = this._dictDynamicSkills[uuidSkill];
                SkillStageProcessorBase stageProcessor = skillDyn.getStageProcessor(ESkillStage.eSinging);
                if (stageProcessor != null)
                {
                    stageProcessor.onRequest(skillDyn);
                }
            }
        }

        private void onSkillCastStageRequestEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            if (this._dictDynamicSkills.ContainsKey(uuidSkill))
            {
                SkillDynamicObject skillDyn = this._dictDynamicSkills[uuidSkill];
                SkillStageProcessorBase stageProcessor = skillDyn.getStageProcessor(ESkillStage.eCast);
                if (stageProcessor != null)
                {
                    stageProcessor.onRequest(skillDyn);
                }
            }
        }

        private void onSkillTrajectStageRequestEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            if (this._dictDynamicSkills.ContainsKey(uuidSkill))
            {
                SkillDynamicObject skillDyn = this._dictDynamicSkills[uuidSkill];
                SkillStageProcessorBase stageProcessor = skillDyn.getStageProcessor(ESkillStage.eTrajectory);
                if (stageProcessor != null)
                {
                    stageProcessor.onRequest(skillDyn);
                }
            }
        }

        private void onSkillEndStageRequestEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            if (this._dictDynamicSkills.ContainsKey(uuidSkill))
            {
                SkillDynamicObject skillDyn = this._dictDynamicSkills[uuidSkill];
                SkillStageProcessorBase stageProcessor = skillDyn.getStageProcessor(ESkillStage.eEnd);
                if (stageProcessor != null)
                {
                    stageProcessor.onRequest(skillDyn);
                }
            }
        }

        /// <summary>
        /// Passes the target in iData2 to the processor of the stage named in args.skillStage, not
        /// a fixed stage.
        /// </summary>
        private void onSkillAddHitTargetRequestEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            int hitTarget = args.iData2;
            ESkillStage skillStage = args.skillStage;
            if (this._dictDynamicSkills.ContainsKey(uuidSkill))
            {
                SkillDynamicObject skillDyn = this._dictDynamicSkills[uuidSkill];
                SkillStageProcessorBase stageProcessor = skillDyn.getStageProcessor(skillStage);
                if (stageProcessor != null)
                {
                    stageProcessor.onHitTargetRequest(skillDyn, hitTarget);
                }
            }
        }

        /// <summary>
        /// A normal-attack hit triggers the end-stage effects of every normal-attack skill the
        /// caster owns at level 1 or higher. This includes the skill that hit. skillDyn is reused for
        /// each skill in the loop.
        /// </summary>
        private void onSkillHitTargetEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            int target = args.iData2;
            if (this._dictDynamicSkills.ContainsKey(uuidSkill))
            {
                SkillDynamicObject skillDyn = this._dictDynamicSkills[uuidSkill];
                if (skillDyn.isNormalAtkSkill())
                {
                    battleServer.player.PlayerDataBase playerData = Utils.Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(skillDyn.idPlayer);
                    if (playerData != null)
                    {
                        foreach (int uuidOwnedSkill in playerData.SkillList)
                        {
                            if (this._dictDynamicSkills.ContainsKey(uuidOwnedSkill))
                            {
                                skillDyn = this._dictDynamicSkills[uuidOwnedSkill];
                                if (((skillDyn != null) && (skillDyn.CfgData.eCastType == ESkillCastType.eNormalAttack)) && (skillDyn.Level > 0))
                                {
                                    skillDyn.createStageDynMagicEffect(ESkillStage.eEnd, target);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the silence flag from bData1 on the skill in iData1; unknown ids are ignored.
        /// </summary>
        public void onSkillSilencedEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            bool silenced = args.bData1;
            if (this._dictDynamicSkills.ContainsKey(uuidSkill))
            {
                SkillDynamicObject skillDyn = this._dictDynamicSkills[uuidSkill];
                skillDyn.Silence = silenced;
            }
        }

        /// <summary>
        /// Forwards the shake source position and power from the event to
        /// Battle3DManager.CameraShake.
        /// </summary>
        private void onBattleCameraShakeEventHandle(BattleEventArgs eventargs)
        {
            Vector3 posSource = eventargs.pos1;
            float power = eventargs.fData1;
            Utils.Singleton<Battle3DManager>.getInstance().CameraShake(posSource, power);
        }

        /// <summary>
        /// Loads skill config and creates the stage processor factory before subscribing, so the
        /// handlers above never run without them.
        /// </summary>
        public void initialize()
        {
            this._skillBaseData.initialize();
            this._factoryMgr = new ProcessorFactoryMananger();
            this._factoryMgr.initialize();
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_START_REQUEST, new EventManager.DelegateType.BattleEventCallback(this.onSkillStartStageRequestEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_SING_REQUEST, new EventManager.DelegateType.BattleEventCallback(this.onSkillSingStageRequestEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_CAST_REQUEST, new EventManager.DelegateType.BattleEventCallback(this.onSkillCastStageRequestEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_TRAJECT_REQUEST, new EventManager.DelegateType.BattleEventCallback(this.onSkillTrajectStageRequestEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_END_REQUEST, new EventManager.DelegateType.BattleEventCallback(this.onSkillEndStageRequestEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, new EventManager.DelegateType.BattleEventCallback(this.onSkillAddHitTargetRequestEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_HIT_TARGET, new EventManager.DelegateType.BattleEventCallback(this.onSkillHitTargetEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.CAMERA_SHAKE, new EventManager.DelegateType.BattleEventCallback(this.onBattleCameraShakeEventHandle));
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_SILENCED_REQUEST, new EventManager.DelegateType.BattleEventCallback(this.onSkillSilencedEventHandle));
        }

        /// <summary>
        /// Creates a runtime skill for a player from the config of idSkillType and returns its new
        /// id. It returns 0 when the config has no such type, and callers read 0 as no skill
        /// created.
        /// </summary>
        public int createSkillDynObject(int idPlayer, int idSkillType, int nLev = 1)
        {
            SkillDataItem cfgData = this._skillBaseData.geSkillDataByTypeID(idSkillType);
            if (cfgData == null)
            {
                return 0;
            }
            int uuid = IDGenerator.UUIDSkillGenerator();
            SkillDynamicObject skillDyn = new SkillDynamicObject(idPlayer, uuid, cfgData, nLev);
           
            if (skillDyn != null)
            {
                // The id comes from IDGenerator. The indexer would replace an existing entry but
                // still append a second copy of the id to the update list.
                this._dictDynamicSkills[uuid] = skillDyn;
                this._listQuickAuxiliary.Add(uuid);
                return uuid;
            }
            return 0;
        }
        /// <summary>
        /// Returns the magic effect type ids from the skill's config entry, or null when the type
        /// is unknown. Callers skip zero entries.
        /// </summary>
        public int[] GetSkillMagicList(int idSkillType)
        {
            SkillDataItem item = this._skillBaseData.geSkillDataByTypeID(idSkillType);
            if (item == null)
            {
                return null;
            }
            return item.arrMagicEffect;
        }

        /// <summary>
        /// Returns null for an unknown id instead of throwing.
        /// </summary>
        public SkillDynamicObject getSkillDynObj(int uuid)
        {
            if (this._dictDynamicSkills.ContainsKey(uuid))
            {
                return this._dictDynamicSkills[uuid];
            }
            return null;
        }

        /// <summary>
        /// Empties the runtime skill collections, including the waiting and running lists.
        /// </summary>
        public void clear()
        {
            this._dictDynamicSkills.Clear();
            this._listQuickAuxiliary.Clear();
            this._listWaiting.Clear();
            this._listRunning.Clear();
        }

        private void Start()
        {
        }

        /// <summary>
        /// Calls updateData with Time.deltaTime on every registered skill, in creation order.
        /// </summary>
        public void updateData()
        {
            // The count is read once, so skills created while this loop runs are first updated on
            // the next call.
            int count = this._listQuickAuxiliary.Count;
            for (int i = 0; i < count; i++)
            {
                this._dictDynamicSkills[this._listQuickAuxiliary[i]].updateData(Time.deltaTime);
            }
        }

        [Obsolete("暂时没有用到")]
        public void addSkillToRunningList(int uuidSkill)
        {
            if (!this._listRunning.Contains(uuidSkill))
            {
                this._listRunning.Add(uuidSkill);
            }
        }

        [Obsolete("暂时没有用到")]
        public void removeFromRunningList(int uuidSkill)
        {
            if (this._listRunning.Contains(uuidSkill))
            {
                this._listRunning.Remove(uuidSkill);
            }
        }
    }
}
