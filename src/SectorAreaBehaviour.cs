/*
 * Places a circular or cone-shaped trigger for a skill, reports which players it hits, and removes
 * itself after a lifetime chosen by BehaviourType. Start positions and scales it, schedules
 * destruction for the instant and timed modes, and records the start time and start angle. In most
 * modes OnTriggerEnter raises add-hit events directly after a cone check and a camp check. In the
 * rotation mode it only queues targets in _idListTargets, and Update hits each one when a sweep
 * line, turning a full circle over Duration, passes its bearing. Remove events come from exits,
 * from the cone re-check in OnTriggerStay, and from OnDestroy.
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


public class SectorAreaBehaviour : MonoBehaviour {
    /// <summary>
    /// eNone lasts 0.1 seconds and eTime lasts Duration seconds. eDynExpandWithTime grows x and z
    /// at ExpandSpeed until it reaches the full radius. eDynRotationWithTime keeps full size and
    /// ends once Duration has passed.
    /// </summary>
    public enum EBehaviourType
    {
        eNone,
        eTime,
        eDynExpandWithTime,
        eDynRotationWithTime,
    }


    [HideInInspector]
    public SkillDynamicObject DynSkillObj;

    [HideInInspector]
    public Transform TfPlayer;

    [HideInInspector]
    public EBehaviourType BehaviourType;
    [HideInInspector]
    public bool IsLocalPosition;

    [HideInInspector]
    public float ExpandSpeed;

    public AreaDestroyHandle areaDestoryCallBack;

    [HideInInspector]
    public Vector3 Position = Vector3.zero;

    [HideInInspector]
    public Vector3 Forward = Vector3.forward;

    [HideInInspector]
    public float Angle = 360;

    [HideInInspector]
    public float Radius = 3;

    [HideInInspector]
    public float Duration = 0.5f;

    /// <summary>
    /// The bearing in degrees, measured clockwise from Forward seen from above, where the rotation
    /// sweep begins; Start shifts a negative value by one turn.
    /// </summary>
    public float _fStartAngle = 0f;
    /// <summary>
    /// Time.time at Start; the sweep angle and the end of the rotation mode are measured from it.
    /// </summary>
    private float _fStartTime = 0.0f;

    [HideInInspector]
    public ESkillStage eEffectiveStage = ESkillStage.eEnd;

    /// <summary>
    /// In the rotation mode these are players inside the trigger still waiting for the sweep; in
    /// the other modes they are the players currently counted as hit.
    /// </summary>
    private List<int> _idListTargets = new List<int>();

    private bool _bValid = true;

    /// <summary>
    /// Players the sweep has already hit; never cleared, so each player is hit at most once per
    /// area.
    /// </summary>
    private List<int> _idListHitedTargets = new List<int>();


    public void autoDestroyColliderArea()
    {
        if (areaDestoryCallBack != null)
        {
            areaDestoryCallBack(DynSkillObj);
        }        

        Destroy(gameObject);
    }

    void addHittedTarget(int idTarget)
    {
        if (!_idListTargets.Contains(idTarget))
        {
            _idListTargets.Add(idTarget);
        }
    }

    void removeHittedTarget(int idTarget)
    {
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
        if (IsLocalPosition)
        {
            transform.localPosition = Position;
        }
        else
        {
            transform.position = Position;
        }

        float scale = Radius / 0.5f;
        gameObject.transform.localScale = new Vector3(scale, 0.1f, scale);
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
            // Starts flat; Update then grows x and z evenly.
            gameObject.transform.localScale = new Vector3(0.0f, 0.1f, 0.0f);            
        }

        this._fStartTime = Time.time;

        // Example: -90 becomes 270, the same bearing on the 0 to 360 scale that Update compares
        // against.
        if(this._fStartAngle < 0)
        {
            this._fStartAngle += 360f;
        }
    }
        
    // Update is called once per frame
    void Update()
    {
        if (BehaviourType == EBehaviourType.eDynExpandWithTime)
        {
            // Example: ExpandSpeed 12 with Radius 3 reaches the limit of 6 after about 0.5 seconds
            // of frames.
            float fNewScale = ExpandSpeed * Time.deltaTime + transform.localScale.x;
            transform.localScale = new Vector3(fNewScale, 0.1f, fNewScale);

            if (fNewScale >= Radius / 0.5f)
            {
                autoDestroyColliderArea();
            }
        }
        else if(BehaviourType == EBehaviourType.eDynRotationWithTime)
        {
            // Walks backwards because a target that is hit is removed from this list inside the
            // loop.
            for(int i = _idListTargets.Count - 1; i >= 0; i--)
            {
                int idTarget = _idListTargets[i];
                Transform tfTarget = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerTrfm(idTarget);
                BattlePlayerController csPlayerCtrl = tfTarget.GetComponent<BattlePlayerController>();

                // Dead players and players already swept are skipped and left in the list.
                if(csPlayerCtrl != null && !csPlayerCtrl.Dead && !_idListHitedTargets.Contains(idTarget) )
                {
                    // To count angle
                    Vector3 vVectoTarget = tfTarget.position - this.Position ;
                    Vector3 vVecterForward  = new Vector3(Forward.x, 0, Forward.z);
                    Vector3 vVectorToTargetHorizon = new Vector3(vVectoTarget.x, 0, vVectoTarget.z);
                    // Vector3.Angle gives 0 to 180 degrees. A negative cross-product y means the
                    // target lies left of Forward, so the angle becomes 360 minus itself. Bearings
                    // then run clockwise from Forward seen from above; a target directly to the
                    // left gives 270.
                    float fAngle = Vector3.Angle(vVecterForward , vVectorToTargetHorizon);
                    bool bCounterClockwise = (Vector3.Cross(vVecterForward ,vVectorToTargetHorizon ).y<0);
                    if(bCounterClockwise)
                    {
                        fAngle = 360-fAngle; //左-右+ 逆时针角度是-
                    }
                    // Bearings below the start are pushed one turn on, so they compare against a
                    // sweep that only grows from _fStartAngle.
                    if(fAngle< _fStartAngle)
                    {
                        fAngle += 360f;
                    }

                    // Example: start 270 and Duration 2, with 0.5 seconds elapsed, give 360. A
                    // target at 300 is hit, while one at 30, shifted to 390, waits until just past
                    // 0.67 seconds.
                    float fCurrentMaxAngle = this._fStartAngle + (360f * (Time.time - this._fStartTime) / Duration);
                    if(fAngle >= this._fStartAngle && fAngle < fCurrentMaxAngle)
                    {
                        // The target leaves the queue, which also raises a remove request. It is
                        // then recorded as swept before the add request, so later frames and
                        // re-entries cannot hit it again.
                        this.removeHittedTarget(idTarget);
                        this._idListHitedTargets.Add(idTarget);

                        BattleEventArgs csBattleEventArgs = BattleEventArgs.GetOne();
                        csBattleEventArgs.iData1 = DynSkillObj.UUID;
                        csBattleEventArgs.iData2 = idTarget;
                        csBattleEventArgs.skillStage = eEffectiveStage;
                        BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, csBattleEventArgs);                        
                    }
                }
            }
            // Checked after the sweep so the last frame still gets its hit tests; a full turn ends
            // at _fStartAngle plus 360.
            if(Time.time > this._fStartTime + Duration)
            {
                this.autoDestroyColliderArea();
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
        if (other.transform.parent == null)
        {
            return;
        }
        
        // 无效角度逻辑 360度
        if(Angle < 360)
        {
            // Cone test uses the full 3D offset from Position, so height also changes the angle.
            Vector3 vecToTarget = other.transform.position - Position;

            // 角度判定
            float angleToTarget = Vector3.Angle(Forward, vecToTarget);
            // Example: Angle 90 accepts colliders within 45 degrees of Forward.
            if (angleToTarget > Angle / 2)
            {
                return;
            }
        }

        GameObject objPlayer = other.transform.parent.gameObject;
        BattlePlayerController csPlayerCtrl = objPlayer.GetComponent<BattlePlayerController>();
        if (csPlayerCtrl != null && !csPlayerCtrl.Dead)
        {            
            // 判断是否是敌人
            if(checkTargetValid(csPlayerCtrl))
            {
                addHittedTarget(csPlayerCtrl.idPlayer);
                // In the rotation mode the player is only queued; Update raises the add request
                // when the sweep reaches it.
                if( BehaviourType != EBehaviourType.eDynRotationWithTime)
                {
                    // To Hit him
                    BattleEventArgs csBattleEventArgs = BattleEventArgs.GetOne();
                    csBattleEventArgs.iData1 = DynSkillObj.UUID;
                    csBattleEventArgs.iData2 = csPlayerCtrl.idPlayer;
                    csBattleEventArgs.skillStage = eEffectiveStage;

                    BattleEventsManager.CallEvent(BattleEventID.SKILL_ADD_HIT_TARGET_REQUEST, csBattleEventArgs);
                }
            }            
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (!_bValid)
        {
            return;
        }

        // 判断目标脱离攻击范围
        if (other.transform.parent == null)
        {
            return;
        }
        GameObject objPlayer = other.transform.parent.gameObject;
        BattlePlayerController csPlayerCtrl = objPlayer.GetComponent<BattlePlayerController>();
        if (csPlayerCtrl != null)
        {            
            int idPlayer = csPlayerCtrl.idPlayer;

            // For the timed cone, a player still inside the trigger but outside the cone's
            // half-angle is dropped and gets a remove request. OnTriggerEnter fires only on
            // entering the trigger, so the player is not added back for swinging into the cone
            // again.
            if (BehaviourType == EBehaviourType.eTime && Angle < 360)
            {
                // 有效角度逻辑 并且
                Vector3 vVec = other.transform.position - Position;
                float angle = Vector3.Angle(Forward, vVec);
                if (angle > Angle / 2)
                {
                    // 移出目标队列
                    removeHittedTarget(idPlayer);
                }
            }
            else if (BehaviourType == EBehaviourType.eDynRotationWithTime)
            {
                // 轮换全范围 累积计算角度
            }
        }
    }

    /// <summary>
    /// Returns true when the target's camp matches the skill's target type, where an unset type
    /// means enemy, and false when either player's data is missing. As a side effect, a
    /// single-scope skill clears _bValid on its first valid target, which stops every later trigger
    /// callback.
    /// </summary>
    private bool checkTargetValid(BattlePlayerController csPlayerCtrlTarget)
    {
        bool bValid = false;
        // 判断是否是敌人
        PlayerDataBase csPlayerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(DynSkillObj.idPlayer);
        PlayerDataBase csPlayerDataTarget = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(csPlayerCtrlTarget.idPlayer);
        if (csPlayerData == null || csPlayerDataTarget == null)
            return false;

        ETargetSelectType eTargetSelectType = DynSkillObj.CfgData.eStartTargetType;
        if (eTargetSelectType == ETargetSelectType.eNull)
        {
            eTargetSelectType = ETargetSelectType.eEnemy;
        }

        // 实际为id所在阵营
        int iTargetCamp = (int)csPlayerDataTarget.UserCamp;
        int iMyCamp = (int)csPlayerData.UserCamp;

        if (eTargetSelectType == ETargetSelectType.eEnemy)
        {
            if (iTargetCamp != iMyCamp)
            {
                bValid = true;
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
                bValid = true;
                if (DynSkillObj.CfgData.eTargetScopeType == ESKillTargetScopeType.eSingle)
                {
                    _bValid = false;
                }
            }
        }
        return bValid;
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

        // Only the timed mode withdraws hits on exit; in the rotation mode a queued player who
        // leaves stays queued and can still be swept.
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
        // Sends a remove request for each target the timed mode still holds, then empties the list
        // in every mode.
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
