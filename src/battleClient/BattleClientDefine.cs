/// <summary>Animation ids of a fighter's model that the skill behaviours name.</summary>
public enum EActionDefine
{
    Move = 201,
    Attack = 301,
}

/// <summary>Model animation ids by the hero's state.</summary>
public enum EHeroState
{
    eIdle = 101,
    eSkillCast5 = 401,
}

/// <summary>Layers the battle puts objects on by number.</summary>
public enum ELayerDefine
{
    eSkillMeetObj = 18,
}

/// <summary>A skill's iGoalNeed: whether it needs a target (1) or not (0).</summary>
public enum EGoalNeedType
{
    eYes = 1,
}

public enum ETargetNeed
{
    NOT_NEED = 0,
    NEED = 1,
}

/// <summary>Why a skill could not be cast (sent to the UI); 4 is "no valid target", as EBattleErrorCode.eNoValidTarget.</summary>
public enum ESkillFailedReasonType
{
    eNoTarget = 4,
}

namespace battleBaseDefine
{
    public enum EBattleMessageType
    {
        FAILD_TO_CAST_SKILL = 4,
    }
}
