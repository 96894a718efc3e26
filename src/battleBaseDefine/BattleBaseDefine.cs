/*
 * Battle enums: error codes, operator mode, player action states, orders and types, results, scene
 * animation events, battle states and types, cast and skill stages, skill status, prop types and
 * camps.
 */
namespace battleBaseDefine
{
    public enum EBattleErrorCode
    {
        /// <summary>
        /// eNone at 0 is the default, so an unset code reads as eNone.
        /// </summary>
        eNone = 0,
        eSkillCDing = 1,
        eSkillSilenced = 2,
        eSkillLocked = 3,
        eNoValidTarget = 4,
        eSkillPlayerDead = 5,
        eNotMeetAutoBattleCondition = 6,
        eNotMeetAutoSkillCondition = 7,
        ePassiveSkill = 8,
        eNoValidMGSkill = 9,
    }

    public enum EBattleOperator
    {
        eManual = 0,
        eAuto = 1,
    }

    public enum EBattlePlayerActionState
    {
        eIdle = 0,
        eRunning = 1,
        eRequestSkill = 2,
        eSkilling = 3,
        eSkillMoving = 4,
        eHitting = 5,
        eAttack = 6,
        eDead = 7,
    }

    /// <summary>
    /// Orders use distinct bits, so several can be combined; for example eMove with eSkillAtk gives
    /// 5, and eNone at 0 has no bit set.
    /// </summary>
    public enum EBattlePlayerOrder
    {
        eNone = 0,
        eMove = 1,
        eNormalAtk = 2,
        eSkillAtk = 4,
        eUserItem = 8,
        eSelected = 16,
        eAddState = 32,
    }

    public enum EBattlePlayerType
    {
        eNone = 0,
        eHero = 1,
        eMonster = 2,
        eBoss = 3,
        eChess = 4,
        eSummoned = 5,
        eDestructable = 6,
        eRefugee = 7,
    }

    public enum EBattleResult
    {
        eNone = 0,
        eVictory = 1,
        eFailure = 2,
    }

    public enum EBattleSceneAnimationEvent
    {
        eStart = 0,
        eEnd = 1,
    }

    public enum EBattleState
    {
        eNone = 0,
        eReady = 1,
        eRunning = 2,
        eEnd = 3,
    }

    public enum EBattleType
    {
        eNone = 0,
        eArena = 1,
        eTower = 2,
        eTrialCampaign = 3,
    }

    public enum ECastActionStage
    {
        eNone = 0,
        eFrontSwing = 1,
        eBackSwing = 2,
    }

    public enum EPropType
    {
        eNone = 0,
        eBlood = 1,
        eAttack = 2,
        eDefend = 3,
    }

    /// <summary>
    /// Stage values ascend from eStart at 1 to eEnd at 5, with eError at 6.
    /// </summary>
    public enum ESkillStage
    {
        eNone = 0,
        eStart = 1,
        eSinging = 2,
        eCast = 3,
        eTrajectory = 4,
        eEnd = 5,
        eError = 6,
    }

    public enum ESkillStatus
    {
        eNone = 0,
        eRunning = 1,
        eWaitingSettle = 2,
        eComplete = 3,
    }

    /// <summary>
    /// eCamp1 and eCamp2 are 1 and 2; eNone at 0 is the default.
    /// </summary>
    public enum EUserCamp
    {
        eNone = 0,
        eCamp1 = 1,
        eCamp2 = 2,
    }
}
