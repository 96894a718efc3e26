/*
 * Enums for when a trajectory effect starts relative to an animation, how its targets are chosen,
 * and ejection modes.
 */
using UnityEngine;
using player;
using battleServer.skill;
using battleClient.battleController;
using battleServer.database;
using battlebase;

namespace battleClient.skillBehaviour
{
    public enum ETrajEffectStartTime
    {
        eAnimStart,			//播放动作同时
        eAnimKeyFrame,		//关键帧
        eAnimEnd,			//结束
    }

	/// <summary>
	/// Implicit values run from 0 to 2.
	/// </summary>
	public enum ETrajTargetType
	{
		eFixed,
		eDyn,
		eOneDyn,
	}

	public enum EjectionType
	{
		eReapt,
		eNotReapt,
		eToOther,
	}

}
