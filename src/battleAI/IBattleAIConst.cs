using UnityEngine;


namespace battleAI{
	/// <summary>
	/// AI节点类型.
	/// </summary>
	public enum EAINodeType{
		eNone,
		ePriority,
		eSequence,
		eParallel,
		eCondition,
		eAction,
	};
	
	/// <summary>
	/// 条件检测类型.
	/// </summary>
	public enum EConditionCheckType{
		/// <summary>
		/// eTrue is 0, so an unset check type defaults to eTrue.
		/// </summary>
		eTrue,		//条件成立
		eFalse,		//条件不成立
	};

	/// <summary>
	/// 并行节点逻辑类型.
	/// </summary>
	public enum EAIParallelLogicType{
		eAnd,
		eOr,
	}
	
	/// <summary>
	/// AI节点状态.
	/// </summary>
	public enum EAINodeStatus{
		eRunning,
		eEnd,
		eFailed,
	};

	/// <summary>
	/// AI行为状态.
	/// </summary>
	public enum EAIActionStatus{
		eActionReady,
		eActionRunning,
		eActionEnd,
	};

	/// <summary>
	/// AI角色状态.
	/// </summary>
	public enum EAIPlayerStatus{
		/// <summary>
		/// Same names and numbers (0, 1, 2) as EPlayerAnimState in battleServer.player.
		/// </summary>
		eIdle,
		eRunning,
		eAttacking,
	};

	public enum EFollowAction{
		eNone	=	0,
		eListen,
		eCancel,
	}
	
	
}
