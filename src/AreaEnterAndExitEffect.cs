/*
 * Declares a callback that receives a skill's dynamic object, plus a use-type enum.
 */
using UnityEngine;
using battleServer.database;
using customerPath;
using battleServer.skill;

public delegate void AreaDestroyHandle(SkillDynamicObject skillInfo);

/// <summary>
/// Members start at 1, so default(UseType) is an unnamed 0.
/// </summary>
public enum UseType
{
    DefaultType = 1,
    Resignation = 2,
    ArenaClearCD = 3,
    ArenaChange = 4,
    TributeRefresh = 5,
    TributeSpeedUp = 6,
    BanditResearch = 7,
    BanditKill = 8,
    BanditSearch = 9,
    ShopRefresh = 10,
    TongQueTai = 11,
    ChangeSkill = 12,
};
