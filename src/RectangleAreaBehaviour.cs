/*
 * Places a box-shaped trigger for a skill, reports which players it hits, and removes itself after
 * a lifetime chosen by BehaviourType. Start sets the position and scale, then either schedules
 * autoDestroyColliderArea or, for the expanding mode, leaves Update to grow the box and end it.
 * The trigger callbacks filter colliders by parent player, alive state and camp, then raise
 * hit-target add or remove events through BattleEventsManager. _idListTargets tracks who is
 * currently counted. OnDestroy runs after autoDestroyColliderArea calls Destroy and sends remove
 * events for the targets the timed mode still holds.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using battleBaseDefine;
using Utils;
using battleClient;
using battleClient.playerControl;
using battleServer.skill;
using battleServer.player;
using battleServer.database;


public class RectangleAreaBehaviour : MonoBehaviour {
    /// <summary>
    /// Lifetime modes read by Start and Update: eNone lasts 0.1 seconds, eTime lasts Duration
    /// seconds, and eDynExpandWithTime grows along z at ExpandSpeed until it reaches Length.
    /// </summary>
    public enum EBehaviourType
    {
        eNone,
        eTime,
        eDynExpandWithTime
    }

    [HideInInspector]
    public SkillDynamicObject DynSkillObj;

    [HideInInspector]
    public Transform TfPlayer;

    [HideInInspector]
    public EBehaviourType BehaviourType;

    [HideInInspector]
    public float ExpandSpeed;

    /// <summary>
    /// Optional; when set, it is called with DynSkillObj just before the object is destroyed.
    /// </summary>
    public AreaDestroyHandle areaDestoryCallBack;

    [HideInInspector]
    public Vector3 Position = Vector3.zero;

    [HideInInspector]
    [ObsoleteAttribute("该字段无效")]
    public Vector3 Forward = Vector3.forward;

    [HideInInspector]
    public float Width = 3;

    [HideInInspector]
    public float Length = 5;

    [HideInInspector]
    public float Duration = 0.5f;
    

    /// <summary>
    /// Sent as skillStage on add-hit events only; remove events do not carry it.
    /// </summary>
    [HideInInspector]
    public ESkillStage eEffectiveStage = ESkillStage.eEnd;

    /// <summary>
    /// Players currently counted as hit, without duplicates; emptied on destroy.
    /// </summary>
    private List<int> _idListTargets = new List<int>();

    /// <summary>
    /// Cleared after the first accepted hit when the skill's scope is eSingle; from then on every
    /// trigger callback returns at once, including exits.
    /// </summary>
    private bool _bValid = true;


    /// <summary>
    /// The callback runs first so the owner still sees DynSkillObj; Unity defers the destruction,
    /// and OnDestroy then sends any pending remove events.
    /// </summary>
    void autoDestroyColliderArea()
    {
        if (areaDestoryCallBack != null)
        {
            areaDestoryCallBack(DynSkillObj);
        }

        Destroy(gameObject);
    }

    void addHittedTarget(int idTarget)
    {
        // The list stays unique, but OnTriggerEnter still raises an add event on each accepted
        // entry, so a player who re-enters gets another add request.
        if (!_idListTargets.Contains(idTarget))
        {
            _idListTargets.Add(idTarget);
        }
    }

    void removeHittedTarget(int idTarget)
    {
        // Only players already in the list produce a remove event, so the exit of a player that
        // was never added stays silent.
        if (_idListTargets.Contains(idTarget))
        {
            _idListTargets.Remove(idTarget);

            BattleEventArgs csBattleEventArgs = BattleEventArgs.GetOne();
            csBattleEventArgs.iData1 = DynSkillObj.UUID;
            csBattleEventArgs.iData2 = idTarget;

            BattleEventsManager.CallEvent(BattleEventID.SKILL_REMOVE_HIT_TARGET_REQUEST, csBattleEventArgs);
        }
    }

    // Use this for initialization
    void Start()
    {
        transform.position = Position;
        gameObject.transform.localScale = new Vector3(Width, 1.1f, Length);
        // Example: eTime with Duration 0.5 calls autoDestroyColliderArea half a second after
        // Start.
        if (BehaviourType == EBehaviourType.eNone)
        {
            Invoke("autoDestroyColliderArea", 0.1f);
        }
        else if (BehaviourType == EBehaviourType.eTime)
        {
            Invoke("autoDestroyColliderArea", Duration);
        }
        else if (BehaviourType == EBehaviourType.eDynExpandWithTime)
        {
            // Starts flat; Update restores the full Width on its first frame and then grows only
            // z.
            gameObject.transform.localScale = new Vector3(0.0f, 1.1f, 0.0f);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (BehaviourType == EBehaviourType.eDynExpandWithTime)
        {
            // Example: ExpandSpeed 10 with Length 5 reaches the end after about 0.5 seconds of
            // frames.
            float fNewZ = ExpandSpeed * Time.deltaTime + transform.localScale.z;
            transform.localScale = new Vector3(Width, 1.1f, fNewZ);

            if (fNewZ >= Length)
            {
                autoDestroyColliderArea();
            }
        }
    }



    void OnTriggerEnter(Collider other)
    {
        if (!_bValid)
        {
            return;
        }

        // 无效碰撞
        if (other.transform.parent == TfPlayer)
        {
            return;
        }


        // 无效碰撞
        if (other.transform.parent == null)
        {
            return;
        }

        GameObject objPlayer = other.transform.parent.gameObject;
        // The player controller is looked up on the collider's parent; colliders whose parent
        // lacks one, or whose player is dead, are ignored.
        BattlePlayerController csPlayerCtrl = objPlayer.GetComponent<BattlePlayerController>();
        if (csPlayerCtrl != null && !csPlayerCtrl.Dead)
        {            
            // 判断是否是敌人
            PlayerDataBase csPlayerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(DynSkillObj.idPlayer);
            PlayerDataBase csPlayerDataTarget = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(csPlayerCtrl.idPlayer);

            // If either side is missing from PlayerDataMgr, no camp can be compared, so the
            // collision is dropped.
            if (csPlayerData == null || csPlayerDataTarget == null)
                return;
            
            ETargetSelectType eTargetSelectType = DynSkillObj.CfgData.eStartTargetType;
            // An unset target type is treated as enemy.
            if (eTargetSelectType == ETargetSelectType.eNull)
            {
                eTargetSelectType = ETargetSelectType.eEnemy;
            }

            // 实际为id所在阵营
            int iTargetCamp = (int)csPlayerDataTarget.UserCamp;
            int iMyCamp = (int)csPlayerData.UserCamp;

            // Enemy mode accepts only a different camp and friend mode only the same camp; any
            // other target type accepts nobody.
            if (eTargetSelectType == ETargetSelectType.eEnemy)
            {                
                if (iTargetCamp != iMyCamp)
                {
                    addHittedTarget(csPlayerCtrl.idPlayer);

                    BattleEventArgs csBattleEventArgs = BattleEventArgs.GetOne();
                    csBattleEventArgs.iData1 = DynSkillObj.UUID;
                    csBattleEventArgs.iData2 = csPlayerCtrl.idPlayer;
                    csBattleEventArgs.skillStage = eEffectiveStage;

                    BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, csBattleEventArgs);

                    if (DynSkillObj.CfgData.eTargetScopeType == ESKillTargetScopeType.eSingle)
                    {
                        _bValid = false;
                    }
                }
            }
            else if (eTargetSelectType == ETargetSelectType.eFriend)
            {
                if (iTargetCamp == iMyCamp)
                {
                    addHittedTarget(csPlayerCtrl.idPlayer);

                    BattleEventArgs csBattleEventArgs = BattleEventArgs.GetOne();
                    csBattleEventArgs.iData1 = DynSkillObj.UUID;
                    csBattleEventArgs.iData2 = csPlayerCtrl.idPlayer;
                    csBattleEventArgs.skillStage = eEffectiveStage;

                    BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, csBattleEventArgs);

                    if (DynSkillObj.CfgData.eTargetScopeType == ESKillTargetScopeType.eSingle)
                    {
                        _bValid = false;
                    }
                }
            }
        }
    }

    void OnTriggerStay(Collider other)
    {
        // No per-frame work beyond the guard; membership changes only on enter and exit.
        if (!_bValid)
        {
            return;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (!_bValid)
        {
            return;
        }
        // 无效碰撞
        if (other.transform.parent == null)
        {
            return;
        }

        // Only the timed mode withdraws hits when a player leaves; the instant and expanding modes
        // keep every hit they made.
        if (BehaviourType == EBehaviourType.eTime)
        {
            GameObject objPlayer = other.transform.parent.gameObject;
            BattlePlayerController csPlayerCtrl = objPlayer.GetComponent<BattlePlayerController>();
            if (csPlayerCtrl != null)
            {
                removeHittedTarget(csPlayerCtrl.idPlayer);
            }
        }
    }

    public void OnDestroy()
    {
        // For the timed mode, each add request still outstanding is balanced by a remove request;
        // the other modes send none.
        if (BehaviourType == EBehaviourType.eTime)
        {
            foreach (int idPlayer in _idListTargets)
            {
                BattleEventArgs csBattleEventArgs = BattleEventArgs.GetOne();
                csBattleEventArgs.iData1 = DynSkillObj.UUID;
                csBattleEventArgs.iData2 = idPlayer;

                BattleEventsManager.CallEvent(BattleEventID.SKILL_REMOVE_HIT_TARGET_REQUEST, csBattleEventArgs);
            }
        }

        _idListTargets.Clear();
    }
}
