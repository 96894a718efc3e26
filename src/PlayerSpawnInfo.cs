/*
 * Plain data holder describing one unit to place in a battle: its wave, camp, type ids, scale,
 * position and direction, and attribute and skill tables.
 */
using UnityEngine;
using System.Collections;
using SLua;

[CustomLuaClass]
public class PlayerSpawnInfo
{
    public int 			wave = 0;			//对应note 区分第几波怪物
    public int 			camp = 0;			//属于哪方阵营 1为玩家阵营，2为怪物阵营
    public int 			heroType = 0;		//对应英雄表中的ID
    public int 			idEntity = 0;		//对应怪物中的id，英雄填0
    public int 			idModel = 0;

    public float 		scale = 1f;			//缩放值

    public Vector3 		v3Pos = Vector3.zero;
    public Vector3		v3Pos2 = Vector3.zero;
    public Vector3 		v3Dir = Vector3.zero;
    public Hashtable    hashAttr = null;
    public Hashtable    hashSkills = null;

    public PlayerSpawnInfo()
    {
        
    }

    /// <summary>
    /// Static factory; returns a new instance with the defaults above, same as the constructor.
    /// </summary>
    public static PlayerSpawnInfo New()
    {
        return new PlayerSpawnInfo();
    }
}
