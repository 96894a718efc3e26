namespace battleServer.database
{
    /// <summary>
    /// What a status state forbids its target. PlayerDataBase.addInvalidOrder/delInvalidOrder read
    /// these bits as battleBaseDefine.EBattlePlayerOrder bits, so each member carries the order bit
    /// it blocks (move 1, normal attack 2, skill 4, item 8, being selected 16, new states 32).
    /// </summary>
    public enum ESkillStateCommanderFilter
    {
        eMove = 1,
        eface = 2,
        eSkillCasting = 2,
        eSkill = 4,
        eAtk = 4,
        eview = 8,
        eCasting = 8,
        eOther = 16,
        eBeSelected = 16,
        eCallHp = 32,
    }

    /// <summary>SkillMoveState's _fData5: which way a forced move goes (see SkillMoveState.MoveType).</summary>
    public enum EMoveMode
    {
        EMOVE_HURT = 1,
        EMOVE_ATTACK = 2,
        EMOVE_MAGIC = 3,
    }
}
