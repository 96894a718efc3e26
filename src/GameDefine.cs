/*
 * Shared game definitions: number display kinds, object and camp types, entity states, frame-rate
 * levels, slider data, path settings, resource request and SDK types, and a no-argument timer
 * callback.
 */
using UnityEngine;
using UnityEngine.UI;

public enum ENumberType
{
    eAtk = 0,
    eHurt = 1,
    eMagicHurt = 2,
    eCrit = 3,
    eHeal = 4,
    eDodge = 5,
    eImmunity = 6,
}

/// <summary>
/// Members start at 1, so 0 has no name here.
/// </summary>
public enum EObjectType
{
    ITEM = 1,
    HERO = 2,
    GOLD = 3,
    DIAMOND = 4,
    HONOR = 5,
    PLAYER_EXP = 6,
}

public enum EntityCamp
{
    Unknow = 0,
    Teammate = 1,
    Enemy = 2,
}

public enum EntityState
{
    Unknow = 0,
    Idle = 1,
    Attack = 2,
    Die = 3,
}

public enum FPSLevel
{
    Normal = 0,
    OnlyUI = 1,
}

/// <summary>
/// Links a UI slider to a role id; copies of the struct refer to the same slider.
/// </summary>
public struct HPData
{
    public Slider hpprogress;
    public int roleid;
}

public interface IGameData
{
    void ClearData();
}

public struct PathConfig
{
    public int pathType;
    public Vector3 pointBegin;
    public Vector3 pointEnd;
    public Vector3 pointParam1;
    public Vector3 pointParam2;
    public int lookAtType;
    public Vector3 pointLookAt1;
    public Vector3 pointLookAt2;
    public Vector3 pointLookAtOffset;
    public float distance;
    public float perCircleDistance;
}

public enum ResourceRequestType
{
    Ordinary = 0,
    Async = 1,
}

public enum SDKType
{
    No = 0,
    Seed = 1,
    Custom = 2,
}

public delegate void TimerEvent();
