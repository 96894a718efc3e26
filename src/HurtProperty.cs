/*
 * Holds the state of one floating damage number, with its object, role, timing, position, type and
 * flags.
 */
using UnityEngine;

//伤害飘字详细属性
public class HurtProperty
{
    public GameObject hurtObj;
    public Vector3 initialScale = Vector3.one;
    public int roleId;
    public double startTime;
    public bool bReslease;
    public bool bMiss;
    public bool bShake;
    public bool bPlaying;
    public Vector3 startPos = Vector3.zero;
    public ENumberType type;
}
