using UnityEngine;

/// <summary>
/// The name the Lua bindings also give this countdown; its TimeOverCallback has the same shape but is
/// a delegate type of its own.
/// </summary>
public class CooldownUpdate : SkillCooldownUpdate
{
    public new delegate void TimeOverCallback(GameObject obj, int iParam, string sParam);
}
