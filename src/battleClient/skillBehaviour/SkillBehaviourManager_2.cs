/*
 * Connects the client's skill stage events to per-instance SkillBehaviourBase objects and holds
 * the lookup tables those behaviours are built from. initialize creates the behaviour config,
 * subscribes the event handlers and fills two maps keyed by skill type id: behaviour class names,
 * and effect resource paths to preload. registerSkillBehaviour stores a behaviour under its skill
 * instance UUID with its config record attached. Each handler then finds that behaviour by the
 * UUID the event carries and forwards the stage, after checking the owning player where the stage
 * needs it. Skill data can also come from per-hero Lua files: GetSkillLuaTable loads and caches
 * their tables by skill type id, and InitObjectData and InitMagicData copy table entries onto
 * object fields by reflection. cleanUp unsubscribes the handlers and empties the behaviour and
 * preload maps.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Utils;
using battleBaseDefine;
using battleClient.playerControl;
using battleClient.skillBehaviour;
using battleServer.skill;
using SLua;
using sluaAux;
using System.Reflection;
using battlebase;



namespace battleClient.skillBehaviour
{
    /// <summary>
    /// The manually selected target and position are not held here: the MANUALLY_SELECT_TARGET
    /// handler writes them into static fields of SkillBehaviourBase, so they are the same for every
    /// behaviour instance and are not reset by cleanUp or clear.
    /// </summary>
    public class SkillBehaviourManager_2
    {
        /// <summary>
        /// Stays null until initialize creates it. registerSkillBehaviour indexes it by skill type
        /// id, so behaviours must be registered only after initialize has run. cleanUp and clear
        /// leave it in place.
        /// </summary>
        SkillBehaviourConfig _behaviourConfig = null;
        /// <summary>
        /// unique skill id
        /// </summary>
        private Dictionary<int, SkillBehaviourBase> _dictSkillBehaviours = new Dictionary<int, SkillBehaviourBase>();
        /// <summary>
        /// Maps a skill type id to a behaviour class name. It is filled only by
        /// registerSkillBehaviourClassNames and read only by getSkillBehaviourClassNameByType.
        /// Neither cleanUp nor clear empties it, so the names survive until the manager itself is
        /// dropped.
        /// </summary>
        private Dictionary<int, string> _dictSkillBehaviourNames = new Dictionary<int, string>();
        /// <summary>
        /// Maps a skill type id to effect resource paths. It is keyed by type, not by instance, so
        /// every caller asking for one type id gets the same List instance. It can grow at runtime
        /// through addSkillStatePreloadEffects, and cleanUp empties it.
        /// </summary>
        private Dictionary<int, List<string>> _dictSkillPreloadEffects = new Dictionary<int, List<string>>();
        /// <summary>
        /// Cache of Lua skill tables keyed by skill type id as text. One file load stores every
        /// table-valued entry of that hero module, not just the one requested. No method here
        /// removes entries, so the cache outlives cleanUp and clear.
        /// </summary>
        private Dictionary<string, LuaTable> _dictSkillLuaTable = new Dictionary<string, LuaTable>();

        /// <summary>
        /// Does no setup: the maps start empty and the config is null until initialize runs.
        /// </summary>
        public SkillBehaviourManager_2()
        {

        }

#region skill stage event handle
        /// <summary>
        /// Handles SKILL_START. A registered skill starts only when its behaviour's player exists,
        /// is alive, and is in neither eSkilling nor eSkillMoving; otherwise the skill object is
        /// reset and the behaviour never sees the start. When the behaviour picks a non-zero
        /// idTarget, a SHOW_SKILL_RANG_AREA event is raised for that skill, player and target.
        /// Example: a player already in eSkillMoving presses a second skill; the gate fails and
        /// only skillDynamic.reset() runs.
        /// </summary>
        private void onSkillStartEventHandle(BattleEventArgs args)
        {
            // Events that carry no skill object are dropped here without a warning, before any
            // lookup.
            SkillDynamicObject skillDynamic = args.skillDyn;
            if (null == skillDynamic)
            {
                return;
            }

            // Behaviours are keyed by the instance UUID. The type id is read only to name the
            // skill in the warning below, so two unregistered instances of one type log identical
            // text.
            int uuidSkill = skillDynamic.UUID;
            int idSkillType = skillDynamic.CfgData.idSkillType;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                Debug.LogWarning("The skill has not been registered: " + idSkillType);
                return;
            }

            SkillBehaviourBase skillBehaviour = _dictSkillBehaviours[uuidSkill];
            // The player comes from the behaviour, not from the event, so the checks below apply
            // to whichever controller the behaviour was bound to.
            BattlePlayerController playerCtrl = skillBehaviour.PlayerCtrl;
            if (null != playerCtrl
                && !playerCtrl.Dead
                && playerCtrl.ActionState != EBattlePlayerActionState.eSkilling
                && playerCtrl.ActionState != EBattlePlayerActionState.eSkillMoving
                )
            {
                // The action state is set before the behaviour runs, so the behaviour's own start
                // logic already sees the player as skilling and a second SKILL_START in the same
                // frame is rejected. A behaviour that finds no target resets the skill, and the
                // player is idle again.
                playerCtrl.ActionState = EBattlePlayerActionState.eSkilling;

                skillBehaviour.onSkillStartEventHandle(skillDynamic);
                // Only eNone sends the player back to eIdle. Any other status leaves the player in
                // eSkilling, and a further SKILL_START for any skill of that player is then reset
                // by the gate above.
                if (skillDynamic.Status == ESkillStatus.eNone)
                {
                    playerCtrl.ActionState = EBattlePlayerActionState.eIdle;
                }

                // Zero means no target. The range-area event depends only on idTarget, so it is
                // raised even when the status check above has just returned the player to eIdle.
                if (0 != skillBehaviour.idTarget)
                {
                    // The skill UUID, player id and target id go into the three integer slots. The
                    // flag, the 0.2 value and the white colour are passed unchanged to whatever
                    // handles SHOW_SKILL_RANG_AREA.
                    BattleEventArgs args1 = BattleEventArgs.GetOne();
                    args1.iData1 = skillDynamic.UUID;
                    args1.iData2 = skillDynamic.idPlayer;
                    args1.iData3 = skillBehaviour.idTarget;
                    args1.bData1 = true;
                    args1.fData1 = 0.2f;
                    args1.color1 = Color.white;
                    BattleEventsManager.CallEvent(BattleEventID.SHOW_SKILL_RANG_AREA, args1);
                }
            }
            else
            {
                // Reached for a missing or dead player and for one already in a skill state. The
                // skill is reset without the behaviour's start handler running, and ActionState is
                // left as it was.
                skillDynamic.reset();
            }
        }

        /// <summary>
        /// Handles SKILL_SING_START. Unlike the start handler, it checks only that the player
        /// exists and is alive, not the action state. When that check fails it does not reset the
        /// skill; the stage is simply dropped.
        /// </summary>
        private void onSkillSingStartEventHandle(BattleEventArgs args)
        {
            SkillDynamicObject skillDynamic = args.skillDyn;
            if (null == skillDynamic)
            {
                return;
            }

            int uuidSkill = skillDynamic.UUID;
            int idSkillType = skillDynamic.CfgData.idSkillType;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                Debug.LogWarning("The skill has not been registered: " + idSkillType);
                return;
            }

            SkillBehaviourBase skillBehaviour = _dictSkillBehaviours[uuidSkill];
            BattlePlayerController playerCtrl = skillBehaviour.PlayerCtrl;
            if (null != playerCtrl
                && !playerCtrl.Dead)
            {
                // Recorded before the behaviour runs, so behaviour code that reads idSkillLastCast
                // already sees this skill. The cast-start handler writes the same field, so
                // whichever of the two stages arrives last sets its value.
                playerCtrl.idSkillLastCast = uuidSkill;
                // Same object as skillBehaviour above, fetched by a second dictionary lookup.
                _dictSkillBehaviours[uuidSkill].onSkillSingStartEventHandle(skillDynamic);
            }

        }

        [System.Obsolete("Sing end event is discarded")]
        private void onSkillSingEndEventHandle(BattleEventArgs args)
        {
            SkillDynamicObject skillDynamic = args.skillDyn;
            if (null == skillDynamic)
            {
                return;
            }

            int uuidSkill = skillDynamic.UUID;
            int idSkillType = skillDynamic.CfgData.idSkillType;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                Debug.LogWarning("The skill has not been registered: " + idSkillType);
                return;
            }

            _dictSkillBehaviours[uuidSkill].onSkillSingEndEventHandle(skillDynamic);

        }

        /// <summary>
        /// Handles SKILL_CAST_START with the same living-player check and the same idSkillLastCast
        /// update as the sing-start handler. A dead player's cast stage is dropped without
        /// resetting the skill.
        /// </summary>
        private void onSkillCastStartEventHandle(BattleEventArgs args)
        {
            SkillDynamicObject skillDynamic = args.skillDyn;
            if (null == skillDynamic)
            {
                return;
            }

            int uuidSkill = skillDynamic.UUID;
            int idSkillType = skillDynamic.CfgData.idSkillType;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                Debug.LogWarning("The skill has not been registered: " + idSkillType);
                return;
            }

            SkillBehaviourBase skillBehaviour = _dictSkillBehaviours[uuidSkill];
            BattlePlayerController playerCtrl = skillBehaviour.PlayerCtrl;
            if (null != playerCtrl
                && !playerCtrl.Dead)
            {
                playerCtrl.idSkillLastCast = uuidSkill;
                _dictSkillBehaviours[uuidSkill].onSkillCastStartEventHandle(skillDynamic);
            }

        }

        [System.Obsolete("Cast end event is discarded")]
        private void onSkillCastEndEventHandle(BattleEventArgs args)
        {
            SkillDynamicObject skillDynamic = args.skillDyn;
            if (null == skillDynamic)
            {
                return;
            }

            int uuidSkill = skillDynamic.UUID;
            int idSkillType = skillDynamic.CfgData.idSkillType;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                Debug.LogWarning("The skill has not been registered: " + idSkillType);
                return;
            }

            _dictSkillBehaviours[uuidSkill].onSkillCastEndEventHandle(skillDynamic);

        }

        /// <summary>
        /// Handles SKILL_TRAJ_START. It needs a living player like the sing and cast stages, but
        /// leaves idSkillLastCast untouched.
        /// </summary>
        private void onSkillTrajStartEventHandle(BattleEventArgs args)
        {
            SkillDynamicObject skillDynamic = args.skillDyn;
            if (null == skillDynamic)
            {
                return;
            }

            int uuidSkill = skillDynamic.UUID;
            int idSkillType = skillDynamic.CfgData.idSkillType;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                Debug.LogWarning("The skill has not been registered: " + idSkillType);
                return;
            }

            SkillBehaviourBase skillBehaviour = _dictSkillBehaviours[uuidSkill];
            BattlePlayerController playerCtrl = skillBehaviour.PlayerCtrl;
            // A missing or dead player drops this stage silently. Unlike SKILL_START, the skill
            // object is not reset here.
            if (null != playerCtrl
                && !playerCtrl.Dead)
            {
                _dictSkillBehaviours[uuidSkill].onSkillTrajStartEventHandle(skillDynamic);
            }

        }

        [System.Obsolete("Trajectory end event is discarded")]
        private void onSkillTrajEndEventHandle(BattleEventArgs args)
        {
            SkillDynamicObject skillDynamic = args.skillDyn;
            if (null == skillDynamic)
            {
                return;
            }

            int uuidSkill = skillDynamic.UUID;
            int idSkillType = skillDynamic.CfgData.idSkillType;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                Debug.LogWarning("The skill has not been registered: " + idSkillType);
                return;
            }

            _dictSkillBehaviours[uuidSkill].onSkillTrajEndEventHandle(skillDynamic);

        }

        /// <summary>
        /// Handles SKILL_END. No player check is made, so the end stage reaches the behaviour even
        /// when its player is dead or missing. ActionState is not changed here.
        /// </summary>
        private void onSkillEndEventHandle(BattleEventArgs args)
        {
            SkillDynamicObject skillDynamic = args.skillDyn;
            if (null == skillDynamic)
            {
                return;
            }

            int uuidSkill = skillDynamic.UUID;
            int idSkillType = skillDynamic.CfgData.idSkillType;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                Debug.LogWarning("The skill has not been registered: " + idSkillType);
                return;
            }

            _dictSkillBehaviours[uuidSkill].onSkillEndEventHandle(skillDynamic);
        }

        /// <summary>
        /// Handles SKILL_INTERRUPT, which carries only the skill UUID in iData1 rather than a skill
        /// object.
        /// </summary>
        private void onSkillInterruptedEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                // The warning names the UUID here, since no type id is available without the skill
                // object.
                LogSys.LogWarning("The skill has not been registered: " + uuidSkill);
                return;
            }

            // Fetched through the battle manager singleton because this event does not carry the
            // dynamic object.
            SkillDynamicObject skillDynamic = Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(uuidSkill);
            if (null != skillDynamic)
            {
                // The reset comes before the behaviour is told, so the behaviour's interrupt
                // handler already sees the reset skill state.
                skillDynamic.reset();
            }

            // Called even when no dynamic object was found, so every interrupt for a registered
            // UUID reaches its behaviour.
            _dictSkillBehaviours[uuidSkill].onSkillInterruptedEventHandle(uuidSkill);
        }

        /// <summary>
        /// Handles SKILL_HIT_TARGET. iData1 is the skill UUID used to find the behaviour, and
        /// iData2 is the target's UUID passed on to it. No player or alive check is made, so a hit
        /// arriving after the owner dies is still delivered.
        /// </summary>
        private void onSkillHitTargetEventHandle(BattleEventArgs args)
        {
            int uuidSkill = args.iData1;
            int uuidTarget = args.iData2;
            if (!_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                LogSys.LogWarning("The skill has not been registered: " + uuidSkill);
                return;
            }

            _dictSkillBehaviours[uuidSkill].onSkillHitTarget(uuidTarget);

        }

        /// <summary>
        /// Handles MANUALLY_SELECT_TARGET by overwriting the static selection on SkillBehaviourBase
        /// with iData1 and pos1. No skill lookup is involved, so the selection applies to all
        /// behaviours at once and the latest event replaces any earlier one.
        /// </summary>
        private void onManuallySelectTargetEventHandle(BattleEventArgs args)
        {
            SkillBehaviourBase.s_idTargetManuallySelected = args.iData1;
            SkillBehaviourBase.s_v3PositionManuallySelected = args.pos1;
        }
#endregion

        /// <summary>
        /// Subscribes eight handlers. cleanUp removes exactly these eight pairs, so a handler added
        /// here must also be removed there, or it stays subscribed after cleanUp.
        /// </summary>
        private void registerSkillStageEvent()
        {
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_START, onSkillStartEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_SING_START, onSkillSingStartEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_CAST_START, onSkillCastStartEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_TRAJ_START, onSkillTrajStartEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_END, onSkillEndEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_INTERRUPT, onSkillInterruptedEventHandle);

            // These last two events carry their ids in the integer fields of the event data
            // instead of a skill object.
            BattleEventsManager.RegisterEvent(BattleEventID.SKILL_HIT_TARGET, onSkillHitTargetEventHandle);
            BattleEventsManager.RegisterEvent(BattleEventID.MANUALLY_SELECT_TARGET, onManuallySelectTargetEventHandle);
        }

        /// <summary>
        /// Fills the name and preload maps by plain key assignment, so a key written twice keeps
        /// the later value. In each group whose names run from an id ending in 00 to one ending in
        /// 04, preload lists are given for 00, 01, 02 and 04 but not 03. getSkillPreloadEffects
        /// therefore returns null for the 03 id. An id mapped to an empty list, such as 3300304,
        /// instead returns a list with Count 0.
        /// </summary>
        private void registerSkillBehaviourClassNames()
        {
            // Stored under key 0, which no skill section below uses, so it is returned only for a
            // request with type id 0.
            _dictSkillPreloadEffects[0] = new List<string> {
                "Effects/xuanyun",
                "Effects/zhuoshao",
                "Effects/zhongdu",
                "Effects/bingdong",

                "Effects/tongyongjinzhanshouji_red",
                "Effects/tongyongjinzhanshouji_green",
                "Effects/tongyongjinzhanshouji_blue",
                "Effects/tongyongjinzhanshouji_purple",
                "Effects/tongyongjinzhanshouji_Rose",
                "Effects/juesheguangxiao"
            };

            //****************************************************************************
            // simayi.
            //****************************************************************************
            _dictSkillBehaviourNames[3101000] = "Skill_3101000";
            _dictSkillBehaviourNames[3101001] = "Skill_3101001";
            _dictSkillBehaviourNames[3101002] = "Skill_3101002";
            _dictSkillBehaviourNames[3101003] = "Skill_3101003";
            _dictSkillBehaviourNames[3101004] = "Skill_3101004";
            _dictSkillPreloadEffects[3101000] = new List<string>
            {
                "Effects/simayi/pugong",
                "Effects/tongyongjinzhanshouji_purple"
            };
            _dictSkillPreloadEffects[3101001] = new List<string>
            {
                "Effects/simayi/jineng1/shifa1",
                "Effects/simayi/jineng1/liuxinggongji1"
            };
            _dictSkillPreloadEffects[3101002] = new List<string>
            {
                "Effects/simayi/jineng2/shifa2",
                "Effects/simayi/jineng2/jineng2",
            };
            _dictSkillPreloadEffects[3101004] = new List<string>
            {
                "Effects/simayi/jineng3/shifa3",
                "Effects/simayi/jineng3/daliuxing",
            };

            //****************************************************************************
            // zhangliao.
            //****************************************************************************
            _dictSkillBehaviourNames[3100100] = "Skill_3100100";
            _dictSkillBehaviourNames[3100101] = "Skill_3100101";
            _dictSkillBehaviourNames[3100102] = "Skill_3100102";
            _dictSkillBehaviourNames[3100103] = "Skill_3100103";
            _dictSkillBehaviourNames[3100104] = "Skill_3100104";
            _dictSkillPreloadEffects[3100100] = new List<string>
            {
                "Effects/zhangliao/gongji/daoguang01",
                "Effects/zhangliao/gongji/daoguang02",
                "Effects/zhangliao/baoji"
            };
            _dictSkillPreloadEffects[3100101] = new List<string>
            {
                "Effects/zhangliao/zhendanghongji/zhendanghongji"
            };
            _dictSkillPreloadEffects[3100102] = new List<string>
            {
                "Effects/zhangliao/daobingji/daobingji"
            };
            _dictSkillPreloadEffects[3100104] = new List<string>
            {
                "Effects/zhangliao/guizhuangjia/guizhuangjia"
            };

            //****************************************************************************
            // guanyu.
            //****************************************************************************
            _dictSkillBehaviourNames[3200500] = "Skill_3200500";
            _dictSkillBehaviourNames[3200501] = "Skill_3200501";
            _dictSkillBehaviourNames[3200502] = "Skill_3200502";
            _dictSkillBehaviourNames[3200503] = "Skill_3200503";
            _dictSkillBehaviourNames[3200504] = "Skill_3200504";
            _dictSkillPreloadEffects[3200500] = new List<string>
            {
                "Effects/guanyu/daoguang01",
                "Effects/guanyu/daoguang02",
                "Effects/guanyu/baoji"
            };
            _dictSkillPreloadEffects[3200501] = new List<string>
            {
                "Effects/guanyu/qinglongzhan"
            };
            _dictSkillPreloadEffects[3200502] = new List<string>
            {
                "Effects/guanyu/shizizhan/shizhizhang",
                "Effects/guanyu/shizizhan/shizhizhangshouji"
            };
            _dictSkillPreloadEffects[3200504] = new List<string>
            {
                "Effects/guanyu/qinglongluanwu/qinglongluanwu"
            };

            //****************************************************************************
            // huangzhong.
            //****************************************************************************
            _dictSkillBehaviourNames[3200900] = "Skill_3200900";
            _dictSkillBehaviourNames[3200901] = "Skill_3200901";
            _dictSkillBehaviourNames[3200902] = "Skill_3200902";
            _dictSkillBehaviourNames[3200903] = "Skill_3200903";
            _dictSkillBehaviourNames[3200904] = "Skill_3200904";
            _dictSkillPreloadEffects[3200900] = new List<string>
            {
                "Effects/huangzhong/gongji1/gongjijian",
                "Effects/tongyongjinzhanshouji_red"
            };
            _dictSkillPreloadEffects[3200901] = new List<string>
            {
                "Effects/huangzhong/huojian/huojianqishi",
                "Effects/huangzhong/huojian/huojian",
                "Effects/huangzhong/huojian/huojianhit"
            };
            _dictSkillPreloadEffects[3200902] = new List<string>
            {
                "Effects/huangzhong/jianshu/jianshu"
            };
            _dictSkillPreloadEffects[3200904] = new List<string>
            {
                "Effects/huangzhong/baibuchuangyang/baibuchuangyangqishou",
                "Effects/huangzhong/baibuchuangyang/baibuchuangyanghit"
            };

            //****************************************************************************
            // guojia.
            //****************************************************************************
            _dictSkillBehaviourNames[3100900] = "Skill_3100900";
            _dictSkillBehaviourNames[3100901] = "Skill_3100901";
            _dictSkillBehaviourNames[3100902] = "Skill_3100902";
            _dictSkillBehaviourNames[3100903] = "Skill_3100903";
            // 3200904 was already set to this same string in the group above, so this write leaves
            // the map unchanged. This group's own fifth id follows on the next line.
            _dictSkillBehaviourNames[3200904] = "Skill_3200904";
            _dictSkillBehaviourNames[3100904] = "Skill_3100904";
            _dictSkillPreloadEffects[3100900] = new List<string>
            {
                "Effects/guojia/pugong",
                "Effects/guojia/pugongshouji"
            };
            _dictSkillPreloadEffects[3100901] = new List<string>
            {
                "Effects/guojia/hanbingbao/hanbingbaoqishi",
                "Effects/guojia/hanbingbao/bingbao"
            };
            _dictSkillPreloadEffects[3100902] = new List<string>
            {
                "Effects/guojia/yaomufaguang/yaomufaguang"
            };
            _dictSkillPreloadEffects[3100904] = new List<string>
            {
                "Effects/guojia/binghebaoliepo/shifa",
                "Effects/guojia/binghebaoliepo/beihebaoliepo"
            };

            //****************************************************************************
            // dianwei.
            //****************************************************************************
            _dictSkillBehaviourNames[3100300] = "Skill_3100300";
            _dictSkillBehaviourNames[3100301] = "Skill_3100301";
            _dictSkillBehaviourNames[3100302] = "Skill_3100302";
            _dictSkillBehaviourNames[3100303] = "Skill_3100303";
            _dictSkillBehaviourNames[3100304] = "Skill_3100304";
            _dictSkillPreloadEffects[3100300] = new List<string>
            {
                "Effects/dianwei/daoguang01",
                "Effects/dianwei/daoguang02",
                "Effects/dianwei/baoji"
            };
            _dictSkillPreloadEffects[3100301] = new List<string>
            {
                "Effects/dianwei/dongdiduo"
            };
            _dictSkillPreloadEffects[3100302] = new List<string>
            {
                "Effects/dianwei/yexingzhanhun"
            };
            _dictSkillPreloadEffects[3100304] = new List<string>
            {
                "Effects/dianwei/yaohuo"
            };

            //****************************************************************************
            // jiaxu.
            //****************************************************************************
            _dictSkillBehaviourNames[3101200] = "Skill_3101200";
            _dictSkillBehaviourNames[3101201] = "Skill_3101201";
            _dictSkillBehaviourNames[3101202] = "Skill_3101202";
            _dictSkillBehaviourNames[3101203] = "Skill_3101203";
            _dictSkillBehaviourNames[3101204] = "Skill_3101204";
            _dictSkillPreloadEffects[3101200] = new List<string>
            {
                "Effects/jiaxu/pugong",
                "Effects/tongyongjinzhanshouji_red"
            };
            _dictSkillPreloadEffects[3101201] = new List<string>
            {
                "Effects/jiaxu/huoqiu/huoqiu",
                "Effects/jiaxu/huoqiu/huoqiuhit"
            };
            _dictSkillPreloadEffects[3101202] = new List<string>
            {
                "Effects/jiaxu/shixuesu/shixuesu"
            };
            _dictSkillPreloadEffects[3101204] = new List<string>
            {
                "Effects/jiaxu/shixuebaohong/shixuebaohong01",
                "Effects/jiaxu/shixuebaohong/shixuebaohong02"
            };

            //****************************************************************************
            // zhugeliang.
            //****************************************************************************
            _dictSkillBehaviourNames[3201400] = "Skill_3201400";
            _dictSkillBehaviourNames[3201401] = "Skill_3201401";
            _dictSkillBehaviourNames[3201402] = "Skill_3201402";
            _dictSkillBehaviourNames[3201403] = "Skill_3201403";
            _dictSkillBehaviourNames[3201404] = "Skill_3201404";
            _dictSkillPreloadEffects[3201400] = new List<string>
            {
                "Effects/zhugeliang/gongji"
            };
            _dictSkillPreloadEffects[3201401] = new List<string>
            {
                "Effects/zhugeliang/luolei"
            };
            _dictSkillPreloadEffects[3201402] = new List<string>
            {
                "Effects/zhugeliang/jidongningjie"
            };
            _dictSkillPreloadEffects[3201404] = new List<string>
            {
                "Effects/zhugeliang/wolongguangxian01",
                "Effects/zhugeliang/wolongguangxian02"
            };

            //****************************************************************************
            // lvbu.
            //****************************************************************************
            _dictSkillBehaviourNames[3400100] = "Skill_3400100";
            _dictSkillBehaviourNames[3400101] = "Skill_3400101";
            _dictSkillBehaviourNames[3400102] = "Skill_3400102";
            _dictSkillBehaviourNames[3400103] = "Skill_3400103";
            _dictSkillBehaviourNames[3400104] = "Skill_3400104";
            _dictSkillPreloadEffects[3400100] = new List<string>
            {
                "Effects/lvbu/daoguang1",
                "Effects/lvbu/daoguang2",
                "Effects/lvbu/baoji"
            };
            _dictSkillPreloadEffects[3400101] = new List<string>
            {
                "Effects/lvbu/baonuqishi/baonuqishi"
            };
            _dictSkillPreloadEffects[3400102] = new List<string>
            {
                "Effects/lvbu/muxue/muxue"
            };
            _dictSkillPreloadEffects[3400104] = new List<string>
            {
                "Effects/lvbu/zhansha/zhansha"
            };

            //****************************************************************************
            // taishici.
            //****************************************************************************
            _dictSkillBehaviourNames[3300300] = "Skill_3300300";
            _dictSkillBehaviourNames[3300301] = "Skill_3300301";
            _dictSkillBehaviourNames[3300302] = "Skill_3300302";
            _dictSkillBehaviourNames[3300303] = "Skill_3300303";
            _dictSkillBehaviourNames[3300304] = "Skill_3300304";
            _dictSkillPreloadEffects[3300300] = new List<string>
            {
                "Effects/taishici/daoguang01",
                "Effects/taishici/gongji2",
                "Effects/taishici/baoji",
                "Effects/tongyongjinzhanshouji_red"
            };
            _dictSkillPreloadEffects[3300301] = new List<string>
            {
                "Effects/taishici/jiaozheng"
            };
            _dictSkillPreloadEffects[3300302] = new List<string>
            {
                "Effects/taishici/mingwanbianji"
            };
            // An empty list rather than a missing key: callers get a list with no paths instead of
            // null.
            _dictSkillPreloadEffects[3300304] = new List<string>
            {
            };

            //****************************************************************************
            // yuanshao.
            //****************************************************************************
            _dictSkillBehaviourNames[3400900] = "Skill_3400900";
            _dictSkillBehaviourNames[3400901] = "Skill_3400901";
            _dictSkillBehaviourNames[3400902] = "Skill_3400902";
            _dictSkillBehaviourNames[3400903] = "Skill_3400903";
            _dictSkillBehaviourNames[3400904] = "Skill_3400904";
            _dictSkillPreloadEffects[3400900] = new List<string>
            {
                "Effects/yuanshao/shuiqiu/shuiqiushouji",
                "Effects/yuanshao/shuiqiu/shuiqiu",
                "Effects/tongyongjinzhanshouji_red"
            };
            _dictSkillPreloadEffects[3400901] = new List<string>
            {
                "Effects/yuanshao/bolan/shuizhushifa",
                "Effects/yuanshao/bolan/bolanshouji",
                "Effects/yuanshao/bolan/bolan"
            };
            _dictSkillPreloadEffects[3400902] = new List<string>
            {
                "Effects/yuanshao/xuanwo/xuanwoqishi",
                "Effects/yuanshao/xuanwo/xuanwo"
            };
            _dictSkillPreloadEffects[3400904] = new List<string>
            {
                "Effects/yuanshao/shuizhu/shuizhuqishi",
                "Effects/yuanshao/shuizhu/shuizhu",
                "Effects/yuanshao/shuiqiu/shuiqiu"
            };

            //****************************************************************************
            // zhaoyun.
            //****************************************************************************
            _dictSkillBehaviourNames[3200100] = "Skill_3200100";
            _dictSkillBehaviourNames[3200101] = "Skill_3200101";
            _dictSkillBehaviourNames[3200102] = "Skill_3200102";
            _dictSkillBehaviourNames[3200103] = "Skill_3200103";
            _dictSkillBehaviourNames[3200104] = "Skill_3200104";
            _dictSkillPreloadEffects[3200100] = new List<string>
            {
                "Effects/zhaoyun/gongji1/gongji1",
                "Effects/zhaoyun/gongji2/gongji2",
                "Effects/zhaoyun/baoji",
                "Effects/tongyongjinzhanshouji_blue"
            };
            _dictSkillPreloadEffects[3200101] = new List<string>
            {
                "Effects/zhaoyun/changqiangtuci/changqiangtuci"
            };
            _dictSkillPreloadEffects[3200102] = new List<string>
            {
                "Effects/zhaoyun/hengsaoqianjun"
            };
            _dictSkillPreloadEffects[3200104] = new List<string>
            {
                "Effects/zhaoyun/wushuang/wushuang"
            };

            //****************************************************************************
            // zhangfei.
            //****************************************************************************
            _dictSkillBehaviourNames[3200600] = "Skill_3200600";
            _dictSkillBehaviourNames[3200601] = "Skill_3200601";
            _dictSkillBehaviourNames[3200602] = "Skill_3200602";
            _dictSkillBehaviourNames[3200603] = "Skill_3200603";
            _dictSkillBehaviourNames[3200604] = "Skill_3200604";
            _dictSkillPreloadEffects[3200600] = new List<string>
            {
                "Effects/zhangfei/gongji/daoguang01",
                "Effects/zhangfei/gongji/daoguang02",
                "Effects/zhangfei/baoji"
            };
            _dictSkillPreloadEffects[3200601] = new List<string>
            {
                "Effects/zhangfei/dongdiduo/dongdiduo"
            };
            _dictSkillPreloadEffects[3200602] = new List<string>
            {
                "Effects/zhangfei/baonu/zhangfeibaonuqishi"
            };
            _dictSkillPreloadEffects[3200604] = new List<string>
            {
                "Effects/zhangfei/wanfumodi/wanfumodi"
            };

            //****************************************************************************
            // weiyan.
            //****************************************************************************
            _dictSkillBehaviourNames[3200400] = "Skill_3200400";
            _dictSkillBehaviourNames[3200401] = "Skill_3200401";
            _dictSkillBehaviourNames[3200402] = "Skill_3200402";
            _dictSkillBehaviourNames[3200403] = "Skill_3200403";
            _dictSkillBehaviourNames[3200404] = "Skill_3200404";
            _dictSkillPreloadEffects[3200400] = new List<string>
            {
                "Effects/weiyan/gongji1",
                "Effects/weiyan/daoguang02",
                "Effects/weiyan/baoji"
            };
            _dictSkillPreloadEffects[3200401] = new List<string>
            {
                "Effects/weiyan/daoqiguangchuang"
            };
            _dictSkillPreloadEffects[3200402] = new List<string>
            {
                "Effects/weiyan/jianrupanshi"
            };
            _dictSkillPreloadEffects[3200404] = new List<string>
            {
                "Effects/weiyan/renhuolun"
            };

            //****************************************************************************
            // maochao.
            //****************************************************************************
            _dictSkillBehaviourNames[3200200] = "Skill_3200200";
            _dictSkillBehaviourNames[3200201] = "Skill_3200201";
            _dictSkillBehaviourNames[3200202] = "Skill_3200202";
            _dictSkillBehaviourNames[3200203] = "Skill_3200203";
            _dictSkillBehaviourNames[3200204] = "Skill_3200204";
            _dictSkillPreloadEffects[3200200] = new List<string>
            {
                "Effects/maochao/gongji1",
                "Effects/maochao/daoguang2",
                "Effects/maochao/baoji"
            };
            _dictSkillPreloadEffects[3200201] = new List<string>
            {
                "Effects/maochao/machaochongci"
            };
            _dictSkillPreloadEffects[3200202] = new List<string>
            {
                "Effects/maochao/gelie"
            };
            _dictSkillPreloadEffects[3200204] = new List<string>
            {
                "Effects/maochao/zhange"
            };

            //****************************************************************************
            // pangde.
            //****************************************************************************
            _dictSkillBehaviourNames[3100200] = "Skill_3100200";
            _dictSkillBehaviourNames[3100201] = "Skill_3100201";
            _dictSkillBehaviourNames[3100202] = "Skill_3100202";
            _dictSkillBehaviourNames[3100203] = "Skill_3100203";
            _dictSkillBehaviourNames[3100204] = "Skill_3100204";
            _dictSkillPreloadEffects[3100200] = new List<string>
            {
                "Effects/pangde/gongji01",
                "Effects/pangde/gongji02",
                "Effects/pangde/baoji"
            };
            _dictSkillPreloadEffects[3100201] = new List<string>
            {
                "Effects/pangde/shuidizhongji"
            };
            _dictSkillPreloadEffects[3100202] = new List<string>
            {
                "Effects/pangde/shizichousha"
            };
            _dictSkillPreloadEffects[3100204] = new List<string>
            {
                "Effects/pangde/fengkuansaodan",
                "Effects/pangde/pangdecaijiao"
            };

            //****************************************************************************
            // sunshangxiang.
            //****************************************************************************
            _dictSkillBehaviourNames[3201000] = "Skill_3201000";
            _dictSkillBehaviourNames[3201001] = "Skill_3201001";
            _dictSkillBehaviourNames[3201002] = "Skill_3201002";
            _dictSkillBehaviourNames[3201003] = "Skill_3201003";
            _dictSkillBehaviourNames[3201004] = "Skill_3201004";
            _dictSkillPreloadEffects[3201000] = new List<string>
            {
                "Effects/sunshangxiang/gongji/pugong"
            };
            _dictSkillPreloadEffects[3201001] = new List<string>
            {
                "Effects/sunshangxiang/lianshe/lianshe",
                "Effects/tongyongjinzhanshouji_red"
            };
            _dictSkillPreloadEffects[3201002] = new List<string>
            {
                "Effects/sunshangxiang/320101_401",
                "Effects/sunshangxiang/320101_401hit"
            };
            _dictSkillPreloadEffects[3201004] = new List<string>
            {
                "Effects/sunshangxiang/shilianshe/shilianshe",
                "Effects/sunshangxiang/lianshe/lianseshouji"
            };

            //****************************************************************************
            // diaochan.
            //****************************************************************************
            _dictSkillBehaviourNames[3400600] = "Skill_3400600";
            _dictSkillBehaviourNames[3400601] = "Skill_3400601";
            _dictSkillBehaviourNames[3400602] = "Skill_3400602";
            _dictSkillBehaviourNames[3400603] = "Skill_3400603";
            _dictSkillBehaviourNames[3400604] = "Skill_3400604";
            _dictSkillPreloadEffects[3400600] = new List<string>
            {
                "Effects/diaochan/gongji/daoguang01",
                "Effects/diaochan/gongji/gongji2",
                "Effects/diaochan/baoji"
            };
            _dictSkillPreloadEffects[3400601] = new List<string>
            {
                "Effects/diaochan/dubiao/dubiao"
            };
            _dictSkillPreloadEffects[3400602] = new List<string>
            {
                "Effects/diaochan/shanxian/jineng2gongjidaoguang",
                "Effects/diaochan/shanxian/jineng2tiaoyue",
                "Effects/diaochan/shanxian/jineng2shouji"
            };
            _dictSkillPreloadEffects[3400604] = new List<string>
            {
                "Effects/diaochan/shayizhiwu"
            };

            //****************************************************************************
            // daqiao.
            //****************************************************************************
            _dictSkillBehaviourNames[3300500] = "Skill_3300500";
            _dictSkillBehaviourNames[3300501] = "Skill_3300501";
            _dictSkillBehaviourNames[3300502] = "Skill_3300502";
            _dictSkillBehaviourNames[3300503] = "Skill_3300503";
            _dictSkillBehaviourNames[3300504] = "Skill_3300504";
            _dictSkillPreloadEffects[3300500] = new List<string>
            {
                "Effects/daqiao/gongji01",
                "Effects/daqiao/gongji02"
            };
            _dictSkillPreloadEffects[3300501] = new List<string>
            {
                "Effects/daqiao/guangbo/guangbo",
                "Effects/daqiao/guangbo/guangboshouji"
            };
            _dictSkillPreloadEffects[3300502] = new List<string>
            {
                "Effects/daqiao/lingdongzhiwu/lingdongzhiwu",
                "Effects/daqiao/lingdongzhiwu/lingdongzhiwutuowei",
                "Effects/daqiao/lingdongzhiwu/lingdongzhiwushouji"
            };
            _dictSkillPreloadEffects[3300504] = new List<string>
            {
                "Effects/daqiao/yushangxianyu/yunshangxianyuqishou",
                "Effects/daqiao/yushangxianyu/yunshangxianyu"
            };

            //****************************************************************************
            // xiahoudun.
            //****************************************************************************
            _dictSkillBehaviourNames[3100400] = "Skill_3100400";
            _dictSkillBehaviourNames[3100401] = "Skill_3100401";
            _dictSkillBehaviourNames[3100402] = "Skill_3100402";
            _dictSkillBehaviourNames[3100403] = "Skill_3100403";
            _dictSkillBehaviourNames[3100404] = "Skill_3100404";
            _dictSkillPreloadEffects[3100400] = new List<string>
            {
                "Effects/xiahoudun/daoguang1",
                "Effects/xiahoudun/daoguang2",
                "Effects/xiahoudun/baoji"
            };
            _dictSkillPreloadEffects[3100401] = new List<string>
            {
                "Effects/xiahoudun/fenghuotengkong/fenghuotengkong"
            };
            _dictSkillPreloadEffects[3100402] = new List<string>
            {
                "Effects/xiahoudun/yaosu/yaosushifa",
                "Effects/xiahoudun/yaosu/yaosushouji"
            };
            _dictSkillPreloadEffects[3100404] = new List<string>
            {
                "Effects/xiahoudun/huoyudshenyong/huoyushenyong"
            };
            // These two six-digit keys get preload lists but no class name, so
            // getSkillBehaviourClassNameByType returns an empty string for them.
            _dictSkillPreloadEffects[310050] = new List<string>
            {
                "Effects/3D_Effects/31005/31005bp_root_pugong",
                "Effects/3D_Effects/31005/31005bp_root_hit"
            };
            _dictSkillPreloadEffects[310051] = new List<string>
            {
                "Effects/3D_Effects/31005/31005bp_root_dazhao"
            };
            //****************************************************************************
            // ganning.
            //****************************************************************************
            _dictSkillBehaviourNames[3300200] = "Skill_3300200";
            _dictSkillBehaviourNames[3300201] = "Skill_3300201";
            _dictSkillBehaviourNames[3300202] = "Skill_3300202";
            _dictSkillBehaviourNames[3300203] = "Skill_3300203";
            _dictSkillBehaviourNames[3300204] = "Skill_3300204";
            _dictSkillPreloadEffects[3300200] = new List<string>
            {
                "Effects/ganning/daoguang1",
                "Effects/ganning/gongji2",
                "Effects/ganning/baoji"
            };
            _dictSkillPreloadEffects[3300201] = new List<string>
            {
                "Effects/ganning/gouzi"
            };
            _dictSkillPreloadEffects[3300202] = new List<string>
            {
                "Effects/ganning/ezhao"
            };
            // The second path lies under another group's folder and is the same string as in the
            // list for 3200502. Paths are plain resource names, and one path may be listed for
            // several skills.
            _dictSkillPreloadEffects[3300204] = new List<string>
            {
                "Effects/ganning/jingfu/jingfuliangzi",
                "Effects/guanyu/shizizhan/shizhizhang"
            };

            //****************************************************************************
            // pangtong.
            //****************************************************************************
            _dictSkillBehaviourNames[3201100] = "Skill_3201100";
            _dictSkillBehaviourNames[3201101] = "Skill_3201101";
            _dictSkillBehaviourNames[3201102] = "Skill_3201102";
            _dictSkillBehaviourNames[3201103] = "Skill_3201103";
            _dictSkillBehaviourNames[3201104] = "Skill_3201104";
            _dictSkillPreloadEffects[3201100] = new List<string>
            {
                "Effects/pangtong/pugong",
                "Effects/pangtong/pugongshouji"
            };
            _dictSkillPreloadEffects[3201101] = new List<string>
            {
                "Effects/pangtong/chihongzhidian/chihongzhidian",
                "Effects/pangtong/chihongzhidian/chihongzhidianshouji"
            };
            _dictSkillPreloadEffects[3201102] = new List<string>
            {
                "Effects/pangtong/huoyanjiasuo/huoyanjiasuo"
            };
            _dictSkillPreloadEffects[3201104] = new List<string>
            {
                "Effects/pangtong/fenghuangshouwei/huoqiu",
                "Effects/pangtong/fenghuangshouwei/fenghuang"
            };

            //****************************************************************************
            // wenchou.
            //****************************************************************************
            _dictSkillBehaviourNames[3400400] = "Skill_3400400";
            _dictSkillBehaviourNames[3400401] = "Skill_3400401";
            _dictSkillBehaviourNames[3400402] = "Skill_3400402";
            _dictSkillBehaviourNames[3400403] = "Skill_3400403";
            _dictSkillBehaviourNames[3400404] = "Skill_3400404";
            _dictSkillPreloadEffects[3400400] = new List<string>
            {
                "Effects/wenchou/daoguang1",
                "Effects/wenchou/daoguang2",
                "Effects/wenchou/baoji"
            };
            _dictSkillPreloadEffects[3400401] = new List<string>
            {
                "Effects/wenchou/kunlunpo"
            };
            _dictSkillPreloadEffects[3400402] = new List<string>
            {
                "Effects/wenchou/gongshoujianbeiqishi"
            };
            _dictSkillPreloadEffects[3400404] = new List<string>
            {
                "Effects/wenchou/wangxiangtianzhengshifa",
                "Effects/wenchou/wangxiangtianzheng"
            };

            //****************************************************************************
            // dongzhuo.
            //****************************************************************************
            _dictSkillBehaviourNames[3400200] = "Skill_3400200";
            _dictSkillBehaviourNames[3400201] = "Skill_3400201";
            _dictSkillBehaviourNames[3400202] = "Skill_3400202";
            _dictSkillBehaviourNames[3400203] = "Skill_3400203";
            _dictSkillBehaviourNames[3400204] = "Skill_3400204";
            _dictSkillPreloadEffects[3400200] = new List<string>
            {
                "Effects/dongzhuo/gongji1/daoguang",
                "Effects/dongzhuo/gongji2/daoguang02",
                "Effects/dongzhuo/baoji"
            };
            _dictSkillPreloadEffects[3400201] = new List<string>
            {
                "Effects/dongzhuo/qidan/qidan",
                "Effects/dongzhuo/qidan/shouji"
            };
            _dictSkillPreloadEffects[3400202] = new List<string>
            {
                "Effects/dongzhuo/liegu/liegu"
            };
            _dictSkillPreloadEffects[3400204] = new List<string>
            {
                "Effects/dongzhuo/guishou/yuanyu"
            };

            //****************************************************************************
            // zhoutai.
            //****************************************************************************
            _dictSkillBehaviourNames[3300100] = "Skill_3300100";
            _dictSkillBehaviourNames[3300101] = "Skill_3300101";
            _dictSkillBehaviourNames[3300102] = "Skill_3300102";
            _dictSkillBehaviourNames[3300103] = "Skill_3300103";
            _dictSkillBehaviourNames[3300104] = "Skill_3300104";
            _dictSkillPreloadEffects[3300100] = new List<string>
            {
                "Effects/zhoutai/daoguang1",
                "Effects/zhoutai/daoguang2",
                "Effects/zhoutai/baoji"
            };
            _dictSkillPreloadEffects[3300101] = new List<string>
            {
                "Effects/zhoutai/dabi/dabi"
            };
            _dictSkillPreloadEffects[3300102] = new List<string>
            {
                "Effects/zhoutai/huxi/huxidaoguang"
            };
            _dictSkillPreloadEffects[3300104] = new List<string>
            {
                "Effects/zhoutai/buqu/buquqishou"
            };

            //****************************************************************************
            // fazheng.
            //****************************************************************************
            _dictSkillBehaviourNames[3201300] = "Skill_3201300";
            _dictSkillBehaviourNames[3201301] = "Skill_3201301";
            _dictSkillBehaviourNames[3201302] = "Skill_3201302";
            _dictSkillBehaviourNames[3201303] = "Skill_3201303";
            _dictSkillBehaviourNames[3201304] = "Skill_3201304";
            _dictSkillPreloadEffects[3201300] = new List<string>
            {
                "Effects/fazheng/pugong",
            };
            _dictSkillPreloadEffects[3201301] = new List<string>
            {
                "Effects/fazheng/chonggushifa",
                "Effects/fazheng/chonggu"
            };
            _dictSkillPreloadEffects[3201302] = new List<string>
            {
                "Effects/fazheng/seguqishi",
                "Effects/fazheng/shegu"
            };
            _dictSkillPreloadEffects[3201304] = new List<string> {
                "Effects/fazheng/wuduzuzhou",
            };

            //****************************************************************************
            // zhouyu.
            //****************************************************************************
            _dictSkillBehaviourNames[3300400] = "Skill_3300400";
            _dictSkillBehaviourNames[3300401] = "Skill_3300401";
            _dictSkillBehaviourNames[3300402] = "Skill_3300402";
            _dictSkillBehaviourNames[3300403] = "Skill_3300403";
            _dictSkillBehaviourNames[3300404] = "Skill_3300404";
            _dictSkillPreloadEffects[3300400] = new List<string>
            {
                "Effects/zhouyu/daoguang01",
                "Effects/zhouyu/gongji2",
                "Effects/zhouyu/baoji"
            };
            _dictSkillPreloadEffects[3300401] = new List<string>
            {
                "Effects/zhouyu/zhengkongren"
            };
            _dictSkillPreloadEffects[3300402] = new List<string>
            {
                "Effects/zhouyu/jifengzheng"
            };
            _dictSkillPreloadEffects[3300404] = new List<string>
            {
                "Effects/zhouyu/kunlongzheng"
            };

            //****************************************************************************
            // xiahouyuan.
            //****************************************************************************
            _dictSkillBehaviourNames[3100600] = "Skill_3100600";
            _dictSkillBehaviourNames[3100601] = "Skill_3100601";
            _dictSkillBehaviourNames[3100602] = "Skill_3100602";
            _dictSkillBehaviourNames[3100603] = "Skill_3100603";
            _dictSkillBehaviourNames[3100604] = "Skill_3100604";
            _dictSkillPreloadEffects[3100600] = new List<string>
            {
                "Effects/xiahouyuan/gongji01",
                "Effects/xiahouyuan/gongji02",
                "Effects/xiahouyuan/baoji"
            };
            _dictSkillPreloadEffects[3100601] = new List<string>
            {
                "Effects/xiahouyuan/FenShengZhan"
            };
            _dictSkillPreloadEffects[3100602] = new List<string>
            {
                "Effects/xiahouyuan/xunmeng"
            };
            _dictSkillPreloadEffects[3100604] = new List<string>
            {
                "Effects/xiahouyuan/shengwaifengshen"
            };

            //****************************************************************************
            // menghuo.
            //****************************************************************************
            _dictSkillBehaviourNames[3200300] = "Skill_3200300";
            _dictSkillBehaviourNames[3200301] = "Skill_3200301";
            _dictSkillBehaviourNames[3200302] = "Skill_3200302";
            _dictSkillBehaviourNames[3200303] = "Skill_3200303";
            _dictSkillBehaviourNames[3200304] = "Skill_3200304";
            _dictSkillPreloadEffects[3200300] = new List<string>
            {
                "Effects/menghuo/daoguang1",
                "Effects/menghuo/daoguang2",
                "Effects/menghuo/baoji"
            };
            _dictSkillPreloadEffects[3200301] = new List<string>
            {
                "Effects/menghuo/gutou"
            };
            _dictSkillPreloadEffects[3200302] = new List<string>
            {
                "Effects/menghuo/menghuqin"
            };
            _dictSkillPreloadEffects[3200304] = new List<string>
            {
                "Effects/menghuo/fensheng"
            };

            //****************************************************************************
            // zhanghe.
            //****************************************************************************
            _dictSkillBehaviourNames[3100700] = "Skill_3100700";
            _dictSkillBehaviourNames[3100701] = "Skill_3100701";
            _dictSkillBehaviourNames[3100702] = "Skill_3100702";
            _dictSkillBehaviourNames[3100703] = "Skill_3100703";
            _dictSkillBehaviourNames[3100704] = "Skill_3100704";
            _dictSkillPreloadEffects[3100700] = new List<string>
            {
                "Effects/zhanghe/pugong"
            };
            _dictSkillPreloadEffects[3100701] = new List<string>
            {
                "Effects/zhanghe/juduci/juducishifa",
                "Effects/zhanghe/juduci/juducishifa02"
            };
            _dictSkillPreloadEffects[3100702] = new List<string>
            {
                "Effects/zhanghe/mabidusu/mabidusu",
                "Effects/zhanghe/mabidusu/mabidusu02"
            };
            _dictSkillPreloadEffects[3100704] = new List<string>
            {
                "Effects/zhanghe/wangjianduji/wangjiandujishifa",
                "Effects/zhanghe/wangjianduji/wangjiandujishifa02",
                "Effects/zhanghe/wangjianduji/wangjiandujishouji"
            };

            //****************************************************************************
            // xiaoqiao.
            //****************************************************************************
            _dictSkillBehaviourNames[3300700] = "Skill_3300700";
            _dictSkillBehaviourNames[3300701] = "Skill_3300701";
            _dictSkillBehaviourNames[3300702] = "Skill_3300702";
            _dictSkillBehaviourNames[3300703] = "Skill_3300703";
            _dictSkillBehaviourNames[3300704] = "Skill_3300704";
            _dictSkillPreloadEffects[3300700] = new List<string>
            {
                "Effects/xiaoqiao/pugong"
            };
            _dictSkillPreloadEffects[3300701] = new List<string>
            {
                "Effects/xiaoqiao/shanren"
            };
            _dictSkillPreloadEffects[3300702] = new List<string>
            {
                "Effects/xiaoqiao/longjuanfeng"
            };
            // Same path as in the list for 3300701, but held in a separate List instance, so
            // adding to one through addSkillStatePreloadEffects leaves the other unchanged.
            _dictSkillPreloadEffects[3300704] = new List<string>
            {
                "Effects/xiaoqiao/shanren"
            };

            //****************************************************************************
            // yanliang.
            //****************************************************************************
            _dictSkillBehaviourNames[3400300] = "Skill_3400300";
            _dictSkillBehaviourNames[3400301] = "Skill_3400301";
            _dictSkillBehaviourNames[3400302] = "Skill_3400302";
            _dictSkillBehaviourNames[3400303] = "Skill_3400303";
            _dictSkillBehaviourNames[3400304] = "Skill_3400304";
            _dictSkillPreloadEffects[3400300] = new List<string>
            {
                "Effects/yanliang/daoguang01",
                "Effects/yanliang/daoguang02",
                "Effects/yanliang/baoji"
            };
            _dictSkillPreloadEffects[3400301] = new List<string>
            {
                "Effects/yanliang/zhendiji"
            };
            _dictSkillPreloadEffects[3400302] = new List<string>
            {
                "Effects/yanliang/kuangregongji"
            };
            _dictSkillPreloadEffects[3400304] = new List<string>
            {
                "Effects/yanliang/xuligongji"
            };

            //****************************************************************************
            // jiguanshou.
            //****************************************************************************
            _dictSkillBehaviourNames[3600100] = "Skill_3600100";
            _dictSkillBehaviourNames[3600101] = "Skill_3600101";
            _dictSkillBehaviourNames[3600102] = "Skill_3600102";
            _dictSkillBehaviourNames[3600103] = "Skill_3600103";
            _dictSkillBehaviourNames[3600104] = "Skill_3600104";
            _dictSkillBehaviourNames[3600105] = "Skill_3600105";
            _dictSkillBehaviourNames[3600106] = "Skill_3600106";
            // This group names seven ids, 3600100 to 3600106, and its lists start at 3600101, so
            // 3600100 has a name but no list. 3600104 to 3600106 repeat the paths of 3600101 to
            // 3600103 in separate List instances.
            _dictSkillPreloadEffects[3600101] = new List<string>
            {
                "Effects/jiguanshou/jiguanshouhuotexiao"
            };
            _dictSkillPreloadEffects[3600102] = new List<string>
            {
                "Effects/jiguanshou/xuanzhuan/jiguanshouxuanzhuantexiao",
                "Effects/jiguanshou/xuanzhuan/daoguangyou",
                "Effects/jiguanshou/xuanzhuan/daoguangzuo"
            };
            _dictSkillPreloadEffects[3600103] = new List<string>
            {
                "Effects/jiguanshou/jiguanshouzhaditexiao"
            };
            _dictSkillPreloadEffects[3600104] = new List<string>
            {
                "Effects/jiguanshou/jiguanshouhuotexiao"
            };
            _dictSkillPreloadEffects[3600105] = new List<string>
            {
                "Effects/jiguanshou/xuanzhuan/jiguanshouxuanzhuantexiao",
                "Effects/jiguanshou/xuanzhuan/daoguangyou",
                "Effects/jiguanshou/xuanzhuan/daoguangzuo"
            };
            _dictSkillPreloadEffects[3600106] = new List<string>
            {
                "Effects/jiguanshou/jiguanshouzhaditexiao"
            };


            //****************************************************************************
            // lvqiling.
            //****************************************************************************
            _dictSkillBehaviourNames[3401200] = "Skill_3401200";
            _dictSkillBehaviourNames[3401201] = "Skill_3401201";
            _dictSkillBehaviourNames[3401202] = "Skill_3401202";
            _dictSkillBehaviourNames[3401203] = "Skill_3401203";
            _dictSkillBehaviourNames[3401204] = "Skill_3401204";
            _dictSkillPreloadEffects[3401200] = new List<string>
            {
                "Effects/lvqiling/gongji01",
                "Effects/lvqiling/gongji02",
                "Effects/lvqiling/baoji"
            };
            _dictSkillPreloadEffects[3401201] = new List<string>
            {
                "Effects/lvqiling/lengyanju",
                "Effects/lvqiling/lvqiling_feibiao_prefab"
            };
            _dictSkillPreloadEffects[3401202] = new List<string>
            {
                "Effects/lvqiling/baolv",
                "Effects/lvqiling/baolvzhuangtai"
            };
            // As elsewhere, a path need not sit under the group's own folder; the second one here
            // does not.
            _dictSkillPreloadEffects[3401204] = new List<string>
            {
                "Effects/lvqiling/jianlongyujia",
                "Effects/dianwei/yaohuozhuangtai"
            };


            //****************************************************************************
            // liubei.
            //****************************************************************************
            _dictSkillBehaviourNames[3201500] = "Skill_3201500";
            _dictSkillBehaviourNames[3201501] = "Skill_3201501";
            _dictSkillBehaviourNames[3201502] = "Skill_3201502";
            _dictSkillBehaviourNames[3201503] = "Skill_3201503";
            _dictSkillBehaviourNames[3201504] = "Skill_3201504";
            _dictSkillPreloadEffects[3201500] = new List<string>
            {
                "Effects/liubei/daoguang01",
                "Effects/liubei/gongji2",
                "Effects/liubei/baoji"
            };
            _dictSkillPreloadEffects[3201501] = new List<string>
            {
                "Effects/liubei/zhanjing"
            };
            _dictSkillPreloadEffects[3201502] = new List<string>
            {
                "Effects/liubei/renxinyidan"
            };
            _dictSkillPreloadEffects[3201504] = new List<string>
            {
                "Effects/liubei/yulongzaitian"
            };

            //****************************************************************************
            // huaxiong.
            //****************************************************************************
            _dictSkillBehaviourNames[3401800] = "Skill_3401800";
            _dictSkillBehaviourNames[3401801] = "Skill_3401801";
            _dictSkillBehaviourNames[3401802] = "Skill_3401802";
            _dictSkillBehaviourNames[3401803] = "Skill_3401803";
            _dictSkillBehaviourNames[3401804] = "Skill_3401804";
            _dictSkillPreloadEffects[3401800] = new List<string>
            {
                "Effects/huaxiong/daoguang01",
                "Effects/huaxiong/daoguang02",
                "Effects/huaxiong/baoji"
            };
            _dictSkillPreloadEffects[3401801] = new List<string>
            {
                "Effects/huaxiong/shishashifa"
            };
            _dictSkillPreloadEffects[3401802] = new List<string>
            {
                "Effects/huaxiong/hanxiongshifa"
            };
            _dictSkillPreloadEffects[3401804] = new List<string>
            {
                "Effects/huaxiong/tianbengdilie"
            };

            //****************************************************************************
            // miaoGuanYu.
            //****************************************************************************
            _dictSkillBehaviourNames[3300800] = "Skill_3300800";
            _dictSkillBehaviourNames[3300801] = "Skill_3300801";
            _dictSkillBehaviourNames[3300802] = "Skill_3300802";
            _dictSkillBehaviourNames[3300803] = "Skill_3300803";
            _dictSkillBehaviourNames[3300804] = "Skill_3300804";
            _dictSkillPreloadEffects[3300800] = new List<string>
            {
                "Effects/330081/330081_301",
                "Effects/330081/330081_302",
                "Effects/330081/330081_410"
            };
            // Empty list, so this type id yields Count 0 rather than null.
            _dictSkillPreloadEffects[3300801] = new List<string>
            {
            };
            _dictSkillPreloadEffects[3300802] = new List<string>
            {
                "Effects/330081/330081_402_01"
            };
            _dictSkillPreloadEffects[3300804] = new List<string>
            {
                "Effects/330081/330081_403_02"
            };

            //****************************************************************************
            // miaoHuangZhong.
            //****************************************************************************
            _dictSkillBehaviourNames[3101300] = "Skill_3101300";
            _dictSkillBehaviourNames[3101301] = "Skill_3101301";
            _dictSkillBehaviourNames[3101302] = "Skill_3101302";
            _dictSkillBehaviourNames[3101303] = "Skill_3101303";
            _dictSkillBehaviourNames[3101304] = "Skill_3101304";
            _dictSkillPreloadEffects[3101300] = new List<string>
            {
                "Effects/310131/310131_301",
                "Effects/310131/310131_302",
                "Effects/310131/310131_410"
            };
            _dictSkillPreloadEffects[3101301] = new List<string>
            {
                "Effects/310131/310131_401_01",
                "Effects/310131/310131_401_02"
            };
            _dictSkillPreloadEffects[3101302] = new List<string>
            {
                "Effects/310131/310131_402_01"
            };
            _dictSkillPreloadEffects[3101304] = new List<string>
            {
                "Effects/310131/310131_403"
            };

            //****************************************************************************
            // miaoSunShangXiang.
            //****************************************************************************
            _dictSkillBehaviourNames[3100800] = "Skill_3100800";
            _dictSkillBehaviourNames[3100801] = "Skill_3100801";
            _dictSkillBehaviourNames[3100802] = "Skill_3100802";
            _dictSkillBehaviourNames[3100803] = "Skill_3100803";
            _dictSkillBehaviourNames[3100804] = "Skill_3100804";
            _dictSkillPreloadEffects[3100800] = new List<string>
            {
                "Effects/310081/31008100_301",
                "Effects/310081/31008100_302",
                "Effects/310081/310081"
            };
            _dictSkillPreloadEffects[3100801] = new List<string>
            {
                "Effects/310081/310081_401_01",
                "Effects/310081/310081_401_02"
            };
            _dictSkillPreloadEffects[3100802] = new List<string>
            {
                "Effects/310081/310081_402"
            };
            _dictSkillPreloadEffects[3100804] = new List<string>
            {
                "Effects/310081/310081_403_01"
            };

            // Name only: getSkillPreloadEffects returns null for 8888888.
            _dictSkillBehaviourNames[8888888] = "Skill_Leader";

            //****************************************************************************
            // hope07 zhugeliang ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500100] = "Skill_3500100";
            // 3500100 is assigned here and again in the next section with the same name and
            // another empty list. The second write replaces this List instance.
            _dictSkillPreloadEffects[3500100] = new List<string>
            {

            };

            //****************************************************************************
            // hope07 huangzhong ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500100] = "Skill_3500100";
            // Overwrites the entries just made for 3500100. The map ends with one name and one
            // empty list for that key, and this section adds no id of its own.
            _dictSkillPreloadEffects[3500100] = new List<string>
            {

            };


            //****************************************************************************
            // hope07 jiaxu ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500200] = "Skill_3500200";
            _dictSkillPreloadEffects[3500200] = new List<string>
            {

            };

            //****************************************************************************
            // hope07 dianwei ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500300] = "Skill_3500300";
            // Lists a path from another group's folder, so that effect is also preloaded under
            // this type id.
            _dictSkillPreloadEffects[3500300] = new List<string>
            {
                "Effects/huangzhong/gongji1/gongjijian"
            };

            //****************************************************************************
            // hope07 yuan ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500400] = "Skill_3500400";
            _dictSkillPreloadEffects[3500400] = new List<string>
            {

            };

            //****************************************************************************
            // hope07 wangluo ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500500] = "Skill_3200900";
            // 3500500 maps to the class name of type 3200900 rather than to a name built from its
            // own id, so getSkillBehaviourClassNameByType(3500500) returns "Skill_3200900". Its
            // preload list has the same paths as the list for 3200900 but is a separate List
            // instance.
            _dictSkillPreloadEffects[3500500] = new List<string>
            {
                "Effects/huangzhong/gongji1/gongjijian",
                "Effects/tongyongjinzhanshouji_red"
            };

            //****************************************************************************
            // hope07 ganning ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500600] = "Skill_3500600";
            _dictSkillPreloadEffects[3500600] = new List<string>
            {

            };

            //****************************************************************************
            // hope07 xiaoqiao ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500700] = "Skill_3500700";
            _dictSkillPreloadEffects[3500700] = new List<string>
            {

            };

            //****************************************************************************
            // hope07 houdun ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500800] = "Skill_3500800";
            _dictSkillPreloadEffects[3500800] = new List<string>
            {

            };

            //****************************************************************************
            // hope07 zhugeliang ex07
            //****************************************************************************
            _dictSkillBehaviourNames[3500900] = "Skill_3500900";
            _dictSkillPreloadEffects[3500900] = new List<string>
            {

            };



            //****************************************************************************
            // yantong.
            //****************************************************************************
            _dictSkillBehaviourNames[3510000] = "Skill_3510000";
            _dictSkillPreloadEffects[3510000] = new List<string>
            {
                "Effects/tongyongjinzhanshouji_red",
                "Effects/pangtong/fenghuangshouwei/huoqiu"
            };


            //****************************************************************************
            // wu mie modao.
            //****************************************************************************
            _dictSkillBehaviourNames[3401300] = "Skill_3401300";
            _dictSkillPreloadEffects[3401300] = new List<string>
            {
                "Effects/simayi/pugong",
                "Effects/tongyongjinzhanshouji_red"
            };



            //****************************************************************************
            // zhoutai jiguanshou.
            //****************************************************************************
            _dictSkillBehaviourNames[3401400] = "Skill_3401400";
            _dictSkillPreloadEffects[3401400] = new List<string>
            {
                "Effects/zhoutai/daoguang1",
                "Effects/zhoutai/daoguang2",
                "Effects/tongyongjinzhanshouji_red"
            };


            //****************************************************************************
            // zhaoyun.
            //****************************************************************************
            _dictSkillBehaviourNames[3401500] = "Skill_3401500";
            _dictSkillPreloadEffects[3401500] = new List<string>
            {
                "Effects/zhaoyun/gongji1/gongji1",
                "Effects/zhaoyun/gongji2/daoguang02",
                "Effects/tongyongjinzhanshouji_red"
            };

            //****************************************************************************
            // halloween huangzhong.
            //****************************************************************************
            _dictSkillBehaviourNames[3401600] = "Skill_3401600";
            _dictSkillPreloadEffects[3401600] = new List<string>
            {
                "Effects/huangzhong/gongji1/gongjijian",
                "Effects/tongyongjinzhanshouji_red"
            };

            //****************************************************************************
            // noone zhangfei.
            //****************************************************************************
            _dictSkillBehaviourNames[3900101] = "Skill_3900101";
            _dictSkillPreloadEffects[3900101] = new List<string>
            {
                "Effects/360051/360051_401",
                "Effects/360051/360051_401_1"
            };

           //****************************************************************************
           // noone daqiao.
           //****************************************************************************
           _dictSkillBehaviourNames[3900201] = "Skill_3900201";
            _dictSkillPreloadEffects[3900201] = new List<string>
            {
                "Effects/390021/390021",
                "Effects/390021/390021_1"
            };

            //****************************************************************************
            // noone guanyu.
            //****************************************************************************
            _dictSkillBehaviourNames[3900301] = "Skill_3900301";
            _dictSkillPreloadEffects[3900301] = new List<string>
            {
                "Effects/390031/390031_1",
                "Effects/390031/390031_2"
            };


        }


        #region Initialize and Clean Up
        /// <summary>
        /// Must run before registerSkillBehaviour and before events arrive for registered
        /// behaviours. A second call builds a new config, calls RegisterEvent again for each
        /// handler and rewrites every table entry by key.
        /// </summary>
        public void initialize()
        {
            // Created first because registerSkillBehaviour indexes it. On a repeated call,
            // behaviours registered earlier keep the CfgData they were already given.
            _behaviourConfig = new SkillBehaviourConfig();
            _behaviourConfig.initialize();

            registerSkillStageEvent();

            // Runs after subscription. Both calls are synchronous, so the class-name and preload
            // lookups are complete by the time initialize returns.
            registerSkillBehaviourClassNames();
        }

        /// <summary>
        /// Empties the behaviour and preload maps and unsubscribes the eight handlers. The
        /// class-name map, the Lua table cache and the config are kept. Preload lists, including
        /// any added by addSkillStatePreloadEffects, are gone until initialize fills the hard-coded
        /// ones again, and getSkillPreloadEffects returns null meanwhile.
        /// </summary>
        public void cleanUp()
        {
            // No method is called on the removed behaviours; they are only dropped from the map.
            _dictSkillBehaviours.Clear();
            _dictSkillPreloadEffects.Clear();

            // Mirrors registerSkillStageEvent entry for entry, with the same event ids and method
            // groups.
            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_START, onSkillStartEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_SING_START, onSkillSingStartEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_CAST_START, onSkillCastStartEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_TRAJ_START, onSkillTrajStartEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_END, onSkillEndEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_INTERRUPT, onSkillInterruptedEventHandle);

            BattleEventsManager.RemoveEvent(BattleEventID.SKILL_HIT_TARGET, onSkillHitTargetEventHandle);
            BattleEventsManager.RemoveEvent(BattleEventID.MANUALLY_SELECT_TARGET, onManuallySelectTargetEventHandle);
        }
        #endregion

        #region public function
        /// <summary>
        /// Stores objSkillBehaviour under the skill instance UUID and attaches the config record
        /// for its skill type. A null object is ignored, and so is a UUID already present: the
        /// first registration wins and the later object gets no CfgData. Example: registering UUID
        /// 42 with behaviour A, then UUID 42 with B, leaves A in the map and B unchanged.
        /// </summary>
        public void registerSkillBehaviour(int uuidSkill, int idSkillType, SkillBehaviourBase objSkillBehaviour)
        {
            if (null == objSkillBehaviour)
            {
                return;
            }

            if (_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                return;
            }

            // Get the static data of the skill.
            SkillBehaviourData skillBehaviourConfig = _behaviourConfig[idSkillType];
            // The record is attached before the object becomes reachable through the map, so a
            // handler here cannot find a registered behaviour without its CfgData.
            objSkillBehaviour.CfgData = skillBehaviourConfig;

            _dictSkillBehaviours[uuidSkill] = objSkillBehaviour;
        }

        /// <summary>
        /// Returns the class name for a skill type, or an empty string for an unknown id; it never
        /// returns null. Example: 3500500 gives "Skill_3200900", while 310050 gives an empty string
        /// because that key has only a preload list.
        /// </summary>
        public string getSkillBehaviourClassNameByType(int idSkillType)
        {
            if (_dictSkillBehaviourNames.ContainsKey(idSkillType))
            {
                return _dictSkillBehaviourNames[idSkillType];
            }

            return string.Empty;
        }

        /// <summary>
        /// Looks up by instance UUID, not by type id. Returns null for an unregistered UUID, and
        /// for every UUID after clear or cleanUp.
        /// </summary>
        public SkillBehaviourBase getSkillBehaviourObjectByUUID(int uuidSkill)
        {
            if (_dictSkillBehaviours.ContainsKey(uuidSkill))
            {
                return _dictSkillBehaviours[uuidSkill];
            }

            return null;
        }
        /// <summary>
        /// Returns the stored List itself, not a copy, so a caller that modifies it changes what
        /// later callers receive. An unknown type id gives null, which is different from an id
        /// mapped to an empty list.
        /// </summary>
        public List<string> getSkillPreloadEffects(int idSkillType)
        {
            if (_dictSkillPreloadEffects.ContainsKey(idSkillType))
            {
                return _dictSkillPreloadEffects[idSkillType];
            }

            return null;
        }

        /// <summary>
        /// Appends the given paths to the type's list, creating the list if the id has none. An
        /// existing list is changed in place, so a reference obtained earlier from
        /// getSkillPreloadEffects sees the new entries. Duplicates are not filtered: adding "a" to
        /// a list that already holds "a" gives two entries. A null array throws when its Length is
        /// read.
        /// </summary>
        public void addSkillStatePreloadEffects(int idSkillType, string[] arrEffectsName)
        {
            List<string> effects;
            if (_dictSkillPreloadEffects.ContainsKey(idSkillType))
            {
                effects = _dictSkillPreloadEffects[idSkillType];
            }
            else
            {
                effects = new List<string>();
            }
            for (int i = 0; i < arrEffectsName.Length; i++)
            {
                effects.Add(arrEffectsName[i]);
            }
            // Needed only when the list was just created; for an existing list this stores the
            // same reference again.
            _dictSkillPreloadEffects[idSkillType] = effects;
        }

        /// <summary>
        /// Drops every registered behaviour but keeps the event subscriptions and all tables.
        /// Handlers stay live and log a warning for each later event whose UUID had been
        /// registered.
        /// </summary>
        public void clear()
        {
            _dictSkillBehaviours.Clear();
        }
        #endregion

        /// <summary>
        /// Returns the Lua table for a skill type, loading the hero's Lua file on a cache miss. The
        /// cache is checked by skill id alone, so an id cached from any hero file is returned
        /// whatever heroTypeID is passed. Example: for hero "100" and an uncached skill "1001",
        /// hero3d_100.lua is loaded, every table-valued entry of module hero3d_100 is cached, and
        /// the entry for "1001" is returned, or null if the module has none.
        /// </summary>
        public LuaTable GetSkillLuaTable(string heroTypeID, string skillTypeID)
        {
            if (_dictSkillLuaTable.ContainsKey(skillTypeID))
            {
                return _dictSkillLuaTable[skillTypeID];
            }

            // The module read below is named after the same hero id, so the file name and the
            // module name must stay in step.
            string fileName = "mono/Battle3DSkill/hero3d_" + heroTypeID + ".lua";
            bool isLoaded = Singleton<luaSvrManager>.getInstance().loadSkillLuaFile(fileName, string.Empty);
            // Fall back to the default hero package, for a skill: a magic effect has no default.
            if (!isLoaded && !"0".Equals(skillTypeID) && Singleton<Battle3DManager>.getInstance().MagicEffectDataMgr.getMagicEffectDataByTypeID(int.Parse(skillTypeID)) == null)
            {
                // The fallback is taken only for a skill id that is not "0" and has no magic
                // effect data. The "0" test comes first, so "0" never reaches int.Parse; any other
                // non-numeric id does, and int.Parse throws a FormatException.
                heroTypeID = "30000";
                skillTypeID = "300000";
                // The default id may already be cached from an earlier fallback, in which case the
                // default file is not loaded again.
                if (_dictSkillLuaTable.ContainsKey(skillTypeID))
                {
                    return _dictSkillLuaTable[skillTypeID];
                }
                fileName = "mono/Battle3DSkill/hero3d_" + heroTypeID + ".lua";
                isLoaded = Singleton<luaSvrManager>.getInstance().loadSkillLuaFile(fileName, string.Empty);
            }
            // After a fallback this reflects the load of the default file. When both loads fail,
            // null is returned and the cache is left as it was.
            if (isLoaded)
            {
                // The loaded file must provide a module named after the hero id; a null module
                // also ends in null.
                LuaTable heroLuaTable = Singleton<luaSvrManager>.getInstance().getLuaModuleData("hero3d_" + heroTypeID);
                if (null != heroLuaTable)
                {
                    string tmpSkillTypeID = null;
                    // Every entry is cached, not only the requested one, so later calls for other
                    // skills of the same hero hit the cache. An entry whose key was already cached
                    // from another file replaces the older table.
                    foreach (LuaTable.TablePair data in heroLuaTable)
                    {
                        // String keys are used as they are and other keys through ToString, so a
                        // numeric Lua key is looked up by its text form.
                        if (data.key.GetType() == typeof(string))
                        {
                            tmpSkillTypeID = (string)data.key;
                        }
                        else
                        {
                            tmpSkillTypeID = data.key.ToString();
                        }

                        // Only table values become cache entries. A key holding a string or number
                        // is skipped, so a later request for that key misses the cache and loads
                        // the file again.
                        if (data.value.GetType() != typeof(LuaTable))
                        {
                            continue;
                        }

                        _dictSkillLuaTable[tmpSkillTypeID] = (LuaTable)data.value;
                    }

                    // Uses skillTypeID as possibly replaced by the fallback, so after a fallback
                    // the default skill's table is returned.
                    if (_dictSkillLuaTable.ContainsKey(skillTypeID))
                    {
                        return _dictSkillLuaTable[skillTypeID];
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the TemplateClass value from the skill's Lua table, loading the hero file if
        /// needed. Returns an empty string when no table is found, or when the value is missing or
        /// not a string; it never returns null.
        /// </summary>
        public string GetTemplateClass(string heroTypeID, string skillID)
        {
            LuaTable skillLuaTable = GetSkillLuaTable(heroTypeID, skillID);
            if (null != skillLuaTable && skillLuaTable.GetType() == typeof(LuaTable))
            {
                object templateClass = skillLuaTable["TemplateClass"];
                if (null != templateClass && templateClass.GetType() == typeof(string))
                {
                    return (string)templateClass;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds a new list on each call from the PreloadEffectList table of the skill's Lua
        /// entry, converting each value with ToString in the table's iteration order. Returns null
        /// when the skill table or that key is missing or not a table, and an empty list for an
        /// empty table. This Lua-backed path is separate from the hard-coded map read by
        /// getSkillPreloadEffects.
        /// </summary>
        public List<string> GetPreloadEffects(string heroTypeID, string skillID)
        {
            LuaTable skillLuaTable = GetSkillLuaTable(heroTypeID, skillID);
            if (null != skillLuaTable && skillLuaTable.GetType() == typeof(LuaTable))
            {
                // The key is read from the skill's own table, not from the hero module.
                object preloadEffectList = skillLuaTable["PreloadEffectList"];
                if (preloadEffectList != null && preloadEffectList.GetType() == typeof(LuaTable))
                {
                    List<string> listPreloadEffects = new List<string>();
                    LuaTable preloadEffectListTbl = (LuaTable)preloadEffectList;
                    // Only values are kept; the table's keys are dropped.
                    foreach (LuaTable.TablePair data in preloadEffectListTbl)
                    {
                        listPreloadEffects.Add(data.value.ToString());
                    }

                    return listPreloadEffects;
                }
            }

            return null;
        }

        #region begin to use SkillStaticData
        /// <summary>
        /// Copies each entry of a Lua table onto the public field of the same name on the target
        /// object, choosing a conversion by the field's type. List&lt;string&gt;, List&lt;int&gt;
        /// and List&lt;float&gt; fields are rebuilt from the table's values, a Vector3 is read from
        /// positions 1 to 3, enums are parsed from the value's text, and every other type goes
        /// through Convert.ChangeType. Example: a key naming a List&lt;int&gt; field with the value
        /// {4, 5} sets that field to a new list [4, 5], replacing the old list rather than
        /// appending to it.
        /// </summary>
        private void InitDataFromLuaTable(object skillBase, LuaTable skillTbl) 
        {
            string fieldName;
            Type typeSkillBase = skillBase.GetType();
            Type typeListString = typeof(List<string>);
            Type typeListInt = typeof(List<int>);
            Type typeListFloat = typeof(List<float>);
            Type typeVector = typeof(Vector3);
            FieldInfo field = null;

            // Entries are handled one at a time in the table's iteration order. An exception on
            // one key leaves the fields set before it in place and skips the rest.
            foreach (LuaTable.TablePair pair in skillTbl)
            {
                fieldName = pair.key.ToString();

                // GetField with only a name finds public fields, case-sensitively. A key naming a
                // private field or a property is treated as unknown and skipped.
                field = typeSkillBase.GetField(fieldName);
                if (null == field)
                {
                    continue;
                }
                // Field types are compared exactly, so a field declared as IList<int> falls
                // through to the later branches.
                if (field.FieldType == typeListString)
                {
                    // A list field given a non-table value is left unchanged rather than cleared.
                    if (pair.value.GetType() != typeof(LuaTable))
                    {
                        continue;
                    }
                    List<string> listTmp = new List<string>();
                    LuaTable pairValueTbl = (LuaTable)(pair.value);
                    foreach (LuaTable.TablePair data in pairValueTbl)
                    {
                        listTmp.Add(data.value.ToString());
                    }

                    // use 'setvalue' to set the value into the static data.
                    field.SetValue(skillBase, listTmp);
                }
                else if (field.FieldType == typeListInt)
                {
                    if (pair.value.GetType() != typeof(LuaTable))
                    {
                        continue;
                    }
                    List<int> listTmp = new List<int>();
                    LuaTable pairValueTbl = (LuaTable)(pair.value);
                    foreach (LuaTable.TablePair data in pairValueTbl)
                    {
                        // Each value is parsed from its text form, so a value whose text is "3.5"
                        // throws a FormatException here.
                        listTmp.Add(int.Parse(data.value.ToString()));
                    }

                    field.SetValue(skillBase, listTmp);
                }
                else if (field.FieldType == typeListFloat)
                {
                    if (pair.value.GetType() != typeof(LuaTable))
                    {
                        continue;
                    }
                    List<float> listTmp = new List<float>();
                    LuaTable pairValueTbl = (LuaTable)(pair.value);
                    foreach (LuaTable.TablePair data in pairValueTbl)
                    {
                        // float.Parse reads the value's text using the current culture's number
                        // format.
                        listTmp.Add(float.Parse(data.value.ToString()));
                    }

                    field.SetValue(skillBase, listTmp);
                }
                else if (field.FieldType == typeVector)
                {
                    // A non-table value for a Vector3 field leaves the field unchanged, as in the
                    // list cases.
                    if (pair.value.GetType() != typeof(LuaTable))
                    {
                        continue;
                    }
                    Vector3 v3Tmp = new Vector3();
                    LuaTable pairValueTbl = (LuaTable)(pair.value);
                    // Indexes 1, 2 and 3 are the first three array positions of a Lua table: {1,
                    // 2, 3} gives x = 1, y = 2 and z = 3, and any further entries are ignored.
                    v3Tmp.x = float.Parse(pairValueTbl[1].ToString());
                    v3Tmp.y = float.Parse(pairValueTbl[2].ToString());
                    v3Tmp.z = float.Parse(pairValueTbl[3].ToString());


                    field.SetValue(skillBase, v3Tmp);
                }
                else if (field.FieldType.BaseType.FullName.Equals("System.Enum"))
                {
                    // set enum value.
                    object enumTmpValue = Enum.Parse(field.FieldType, pair.value.ToString());
                    // use 'setvalue' to set the value into the static data.
                    field.SetValue(skillBase, enumTmpValue);
                }
                else
                {
                    // Covers the remaining field types, such as int, float, bool and string.
                    // Convert.ChangeType throws InvalidCastException or FormatException when the
                    // value cannot be converted to the field type.
                    object tmpValue = Convert.ChangeType(pair.value, field.FieldType);
                    // use 'setvalue' to set the value into the static data.
                    field.SetValue(skillBase, tmpValue);
                }
            }
        }

        /// <summary>
        /// Fills skillBase from the Lua table for skillID under heroTypeID. GetSkillLuaTable loads
        /// and caches the table when needed, and its result is passed on even when the lookup
        /// returned null.
        /// </summary>
        public void InitObjectData(object skillBase, string heroTypeID, string skillID)
        {
            LuaTable skillTbl = GetSkillLuaTable(heroTypeID, skillID);
            InitDataFromLuaTable(skillBase, skillTbl);
        }

        /// <summary>
        /// Derives the hero id from the magic type id by dropping its first and last characters,
        /// then fills magicBase from that id's Lua table. Example: "1234567" gives the hero id
        /// "23456", and "abc" gives "b". An id shorter than three characters leaves the hero id
        /// empty, so the file requested is hero3d_.lua.
        /// </summary>
        public void InitMagicData(object magicBase, string magicTypeID)
        {
            string heroTypeID = string.Empty;
            if (magicTypeID.Length >= 3)
            {
                heroTypeID = magicTypeID.Substring(1, magicTypeID.Length - 2);
            }
            // The magic id also serves as the skill id here. When it has magic effect data,
            // GetSkillLuaTable does not fall back to the default hero after a failed load.
            LuaTable skillTbl = GetSkillLuaTable(heroTypeID, magicTypeID);
            InitDataFromLuaTable(magicBase, skillTbl);
        }
        #endregion end to use SkillStaticData
    } // end of class SkillBehaviourManager_2
} // end of namespace battleClient.skillBehaviour
