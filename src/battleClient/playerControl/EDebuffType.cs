using UnityEngine;
using battleAI;

namespace battleClient.playerControl{
		public enum EDebuffType
		{
			/// <summary>
			/// Explicit codes 0 to 6; eNone is what a default field holds.
			/// </summary>
			eNone			=	0,
			ePetrification	=	1,	//石化
			ePoison			=	2,	//中毒
			eFiring			=	3,	//灼烧
			eFrozen			=	4,	//冰冻
			eBlooding		=	5,	//流血
			eCustomer		=	6,	//自定义
		}
}
