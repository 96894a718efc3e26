/*
 * Carries battle event data in a set of plain fields. All instances are created and kept in a
 * static pool. GetOne returns the first instance not flagged as in use, starting at the slot after
 * the last handout and wrapping to the start. If none is free, it appends a new one. Clear marks
 * every pooled instance as free.
 */
using UnityEngine;
using System.Collections.Generic;

[SLua.CustomLuaClass]
public class BattleEventArgs
{
	#region 参数定义
	public bool bData1;
	public bool bData2;
	public bool bData3;
	public bool bData4;

	public int iData1;
	public int iData2;
	public int iData3;
	public int iData4;

	public uint uData1;
	public uint uData2;

	public float fData1;
	public float fData2;
	public float fData3;
	public float fData4;

	public string sData1 = string.Empty;
	public string sData2 = string.Empty;
	public string sData3 = string.Empty;
	public string sData4 = string.Empty;

	public Vector3 pos1;
	public Color color1;
	public Transform tf1;
	public battleServer.skill.SkillDynamicObject skillDyn;
	public battleServer.skill.SkillDynamicMagicEffectObject magicDyn;
	public battleServer.player.PlayerDataBase playerData;
	public battleBaseDefine.ESkillStage skillStage;

    public int[] iArray;

	private uint _eventID;

	private bool _bUsing; // 使用中
	#endregion
	/// <summary>
	/// The private constructor means every instance comes from GetOne and stays in the pool.
	/// </summary>
	private BattleEventArgs()
	{ }
	
	/// <summary>
	/// Copies every field except _bUsing. Objects and iArray are shared with arg, not cloned.
	/// </summary>
	public void Init(BattleEventArgs arg)
	{
		this.bData1 = arg.bData1;
		this.bData2 = arg.bData2;
		this.bData3 = arg.bData3;
		this.bData4 = arg.bData4;
		this.iData1 = arg.iData1;
		this.iData2 = arg.iData2;
		this.iData3 = arg.iData3;
		this.iData4 = arg.iData4;
		this.uData1 = arg.uData1;
		this.uData2 = arg.uData2;
		this.fData1 = arg.fData1;
		this.fData2 = arg.fData2;
		this.fData3 = arg.fData3;
		this.fData4 = arg.fData4;
		this.sData1 = arg.sData1;
		this.sData2 = arg.sData2;
		this.sData3 = arg.sData3;
		this.sData4 = arg.sData4;
		this.pos1 = arg.pos1;
		this.color1 = arg.color1;
		this.tf1  = arg.tf1;
		this.skillDyn = arg.skillDyn;
		this.playerData = arg.playerData;
		this.skillStage = arg.skillStage;
		this.magicDyn = arg.magicDyn;
		this.iArray = arg.iArray;
		this._eventID = arg._eventID;
	}

	// 是否正在使用中
	public bool GetUsing()
	{
		return this._bUsing;
	}
	public void SetUsing(bool value)
	{
		this._bUsing = value;
	}
	// Get id
	public uint GetID()
	{
		return this._eventID;
	}
	public void SetID(uint id)
	{
		this._eventID = id;
	}

    private static List<BattleEventArgs> mCellPool = new List<BattleEventArgs>(); // 列表用于缓存 Cell, 以避免每次都new出来一个
    private static int usedIndex = 0;
    /// <summary>
    /// Neither the in-use flag nor old field values change here. For example, with 3 pooled
    /// entries, usedIndex 2 and entry 2 in use, the scan wraps and returns entry 0, then sets
    /// usedIndex to 1.
    /// </summary>
    public static BattleEventArgs GetOne()
    {
        int i;
        for (i = usedIndex; i < mCellPool.Count; i++)
        {
            if (!mCellPool[i].GetUsing())
            {
                usedIndex = i + 1;
                return mCellPool[i];
            }
        }
        for (i = 0; i < usedIndex; i++)
        {
            if (!mCellPool[i].GetUsing())
            {
                usedIndex = i + 1;
                return mCellPool[i];
            }
        }
        BattleEventArgs cell = new BattleEventArgs();
        mCellPool.Add(cell);
        // After growth, the next search starts from the front of the pool.
        usedIndex = 0;
        if (mCellPool.Count > 20)
        {
            // The warning reports the event id of the entry added just before the new one.
            Debug.LogWarning("警告：BattleEventArgs池太大，请检查是否Update停止执行了。count=" + mCellPool.Count + ",  eventID=" + mCellPool[mCellPool.Count - 2]._eventID);
        }
        return cell;
    }

    // 清空所有
    public static void Clear()
    {
        for (int i = 0; i < mCellPool.Count; i++)
        {
            mCellPool[i].SetUsing(false);
        }
    }
}
