using System;
namespace SLua {
	/// <summary>
	/// SLua reads the number in this attribute to order binder classes, so changing it changes when
	/// these types get registered relative to the other binder lists.
	/// </summary>
	[LuaBinderAttribute(3)]
	public class BindCustom {
		/// <summary>
		/// The list is static and holds no state, so it can be called once per Lua state that needs
		/// these bindings.
		/// </summary>
		public static Action<IntPtr>[] GetBindList() {
			// Each entry takes the raw Lua state pointer and registers one exposed type. A type
			// with no reg entry here stays invisible to scripts from this binder, so any newly
			// generated Lua_ wrapper has to be added to this array.
			Action<IntPtr>[] list= {
				Lua_iTween.reg,
				Lua_iTween_EaseType.reg,

				Lua_DragonBones_Animation.reg,
				Lua_DragonBones_Tools.reg,
				Lua_DragonBones_EventObject.reg,
				Lua_DragonBones_UnityArmatureComponent.reg,

				Lua_ITweenAlpha.reg,
				Lua_ITweenPosition.reg,
				Lua_ITweenScale.reg,

				// Lua_PoolManager.reg, // left out: no line of the project names this class (README)
				Lua_AutoHideOrDestroyEffect.reg,
				Lua_ButtonEventListener.reg,
				Lua_ComponentData.reg,
				Lua_DragEvent.reg,
				Lua_DragMon.reg,
				Lua_DragToPoint.reg,
				Lua_GridCellMgr.reg,
				Lua_HighLightMono.reg,
				Lua_MouseEventMono.reg,
				Lua_RenderItem.reg,
				// Lua_SortingOrderMono.reg, // left out: no line of the project names this class (README)
				// Lua_SpriteAtlasMono.reg, // left out: no line of the project names this class (README)
				Lua_UIEventListener.reg,

				// Lua_SpriteAtlasTools.reg, // left out: no line of the project names this class (README)

				Lua_CooldownUpdate.reg,
				Lua_GoldFishEffect.reg,
				// Lua_HelperTools.reg, // left out: no line of the project names this class (README)
				Lua_PListMono.reg,
				// Lua_BarcodeCam.reg, // left out: no line of the project names this class (README)
				Lua_QuanoRia_MaterialTools.reg,
				Lua_SkillCooldownUpdate.reg,
				Lua_UtilTools.reg,
				Lua_Battle2DManager.reg,

				Lua_Battle2DMoveMono.reg,

				Lua_HeroComponent.reg,
				Lua_MonsterComponent.reg,

				Lua_Battle3DHPManager_STUB.reg,
				Lua_Battle3DHurtManager_STUB.reg,
				Lua_PlayerSpawnInfo.reg,
				Lua_Battle3DManager_STUB.reg,
				Lua_Battle3DManager.reg,
				Lua_SkillFormula_FormulaNodeBase.reg,
				Lua_SkillFormula_Formula.reg,
				Lua_SkillFormula_RootNode.reg,
				Lua_SkillFormula_Sequence.reg,
				Lua_SkillFormula_Lookup.reg,
				Lua_SkillFormula_GetProperty.reg,
				Lua_SkillFormula_AtkCounterDef.reg,
				Lua_SkillFormula_DefCounterAtk.reg,
				Lua_SkillFormula_Add.reg,
				Lua_SkillFormula_Subtract.reg,
				Lua_SkillFormula_Multiply.reg,
				Lua_SkillFormula_Divide.reg,
				Lua_SkillFormula_If.reg,
				Lua_SkillFormula_Abs.reg,
				Lua_SkillFormula_Floor.reg,
				Lua_SkillFormula_Ceil.reg,
				Lua_SkillFormula_Random01.reg,
				Lua_SkillFormula_RandomInt.reg,
				Lua_SkillFormula_Clamp.reg,
				Lua_SkillFormula_Value.reg,
				Lua_BattleEventArgs.reg,
				Lua_battleBaseDefine_BattleEventsManager.reg,
				Lua_ClientDefine.reg,
				// Lua_GameText.reg, // left out: no line of the project names this class (README)
				// Lua_effect_EffectManager.reg, // left out: no line of the project names this class (README)
				Lua_effect_EffectObject.reg,
				Lua_ConfigDataMgr.reg,
				// Lua_GameDataMgr.reg, // left out: no line of the project names this class (README)
				// Lua_ShopData.reg, // left out: no line of the project names this class (README)
				Lua_EventManager_DelegateType.reg,
				// Lua_EventManager_EventSystem.reg, // left out: no line of the project names this class (README)
				// Lua_EventManager_EventID.reg, // left out: no line of the project names this class (README)
				Lua_EventManager_EventMultiArgs.reg,
				// Lua_EventManager_UIEventCachePool.reg, // left out: no line of the project names this class (README)
				// Lua_EventManager_UIEventID.reg, // left out: no line of the project names this class (README)
				// Lua_ITweenDial.reg, // left out: no line of the project names this class (README)
				Lua_JARUtilTools.reg,
				// Lua_UnityEngine_UI_LoopScrollRect.reg, // left out: no line of the project names this class (README)
				// Lua_UnityEngine_UI_LoopVerticalScrollRect.reg, // left out: no line of the project names this class (README)
				Lua_FastAction_FastMove.reg,
				// Lua_FastAction_FastMoveManager.reg, // left out: no line of the project names this class (README)
				Lua_PreloadCacheResources.reg,
				Lua_UnpackResources.reg,
				Lua_asset_AssetManager.reg,
				Lua_player_ModelDelegate.reg,
				Lua_player_Model.reg,
				Lua_Scene_GameSceneManager.reg,
				Lua_Scene_StartUpScene.reg,
				Lua_sdk_SDKManager.reg,
				Lua_sound_QuanoRia_SoundEffect.reg,
				// Lua_UI_Controller_ControllerBase.reg, // left out: no line of the project names this class (README)
				// Lua_ItemBehavior.reg, // left out: no line of the project names this class (README)
				Lua_UI_Controller_UILevel.reg,
				// Lua_UI_Controller_UIDepth.reg, // left out: no line of the project names this class (README)
				Lua_UI_Controller_UIManager.reg,
				// Lua_sluaAux_luaMonoBehaviour.reg, // left out: no line of the project names this class (README)
				// Lua_sluaAux_luaProtobuf.reg, // left out: no line of the project names this class (README)
				Lua_sluaAux_luaSvrManager.reg,

				Lua_System_Collections_Hashtable.reg,

				Lua_System_Collections_Generic_List_1_int.reg,
				Lua_System_Collections_Generic_Dictionary_2_int_string.reg,
				Lua_System_String.reg,
			};

			// Every call builds and returns a fresh array.
			return list;
		}
	}
}
