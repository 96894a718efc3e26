/*
 * Provides a static, process-wide publish/subscribe hub for battle flow, loading, unit creation,
 * hero control and input notifications. Each event has a private static delegate field, an event
 * whose add and remove accessors combine into or take from that field, and a static fire method
 * that checks for null and then invokes it. Handlers run synchronously on the caller's thread, in
 * the order they were added, and an exception in one handler stops the later ones and propagates
 * out of the fire method. Two notifications, scene load completion and experience dropout, are
 * exposed as public delegate fields rather than events.
 */
using System;
using System.Diagnostics;
using UnityEngine;

namespace battleBaseDefine
{
	/// <summary>
	/// All members are static, so a subscription outlives any scene or object until it is removed.
	/// A subscriber that never unsubscribes keeps its target object reachable and keeps receiving
	/// calls. Adding the same handler twice makes it run twice per fire, and removing a handler
	/// that was never added leaves the list unchanged.
	/// </summary>
	public class BattleEventsDefine
	{
	    public delegate void onBattleSceneLoadedComplete();
	    public delegate void battleSceneStartAnimationPlay(EBattleSceneAnimationEvent eAnimationEvent);
		public delegate void delegatePreloadBattlePlayerModel(int idPlayer, int idShape, int nWeaponLev);
		public delegate void delegatePreloadBattleSkillsEffect();
		public delegate void battleStart();
		public delegate void battleTimeoutEndDelegate();
		/// <summary>
		/// Shared by the eight creation events below. nCurCount and nMaxCount are forwarded exactly
		/// as the fire caller gives them, and nothing here checks their range or order.
		/// </summary>
		public delegate void createPlayerGameObjectDelegate(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount);
		public delegate void onBattleMainWinCreateDelegate();
		public delegate void createHerosCompleteDelegate();
		/// <summary>
		/// Same payload as the creation delegate plus a Transform, which reaches handlers unchanged
		/// and may be null if the caller passes null.
		/// </summary>
		public delegate void insertHeroDelegate(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount, Transform tfDefault);
		public delegate void switchMainHero(int idOldMainHero , int idNewMainHero);
		public delegate void mainHeroMoveDelegate(Transform tf);
		public delegate void dynamicMagicEffectDelegate(battleServer.skill.SkillDynamicMagicEffectObject effectInfo);
		public delegate void golableRandomseedDelegate(int nRandomseed);
		public delegate void monsterGodSkillAnimationEnd(int UUIDSkill, int idPlayer);
		public delegate void delegateLeaderSkill ();
		public delegate void delegateBattleTimeUpdate(float fBattleTime);
		public delegate void delegateJoyStick ();
		public delegate void delegateJoyStickVisualCtrl(bool bVisual);
		public delegate void delegateSkillButtonComboClick(int idSkill);
		/// <summary>
		/// Experience is unsigned, so a handler never sees a negative amount through this
		/// signature.
		/// </summary>
		public delegate void battleExpDropoutDelegate(int idPlayer, UInt32 nExp);

		/// <summary>
		/// The backing field is hidden from debugger variable windows; inspect the event or step
		/// into the fire method to see subscribers.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static golableRandomseedDelegate golableRandomseedDelegateEvent;
		/// <summary>
		/// Subscribing or unsubscribing changes only the private field, so outside code cannot
		/// invoke or reset the subscriber list through the event.
		/// </summary>
		public static event golableRandomseedDelegate onBattleRandomSeedEvent
		{
			add{ golableRandomseedDelegateEvent += value;}
			remove{golableRandomseedDelegateEvent -= value;}
		}
		/// <summary>
		/// Takes no argument and passes whatever IDGenerator.sRandomSeed holds at the moment of the
		/// call, so the seed must be set before firing for handlers to receive the intended value.
		/// </summary>
		public static void fireBattleRandomseedEvent()
		{
			if (golableRandomseedDelegateEvent != null)
				golableRandomseedDelegateEvent(IDGenerator.sRandomSeed);
		}
		///////////////////////////////////////////////////////////////////////
		public static onBattleSceneLoadedComplete onBattleSceneLoadedCompleteEvent;
		/// <summary>
		/// onBattleSceneLoadedCompleteEvent is a public field, not an event: code elsewhere can
		/// assign it with = and drop every existing subscriber, or invoke it directly without going
		/// through this method.
		/// </summary>
		public static void fireSceneLoadCompleteEvent()
		{
		    if (onBattleSceneLoadedCompleteEvent != null)
		        onBattleSceneLoadedCompleteEvent();
		}
		///////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static onBattleMainWinCreateDelegate battleMainWinCreateHandler;
		/// <summary>
		/// Dedicated backing field; the main-window notification shares no subscribers with any
		/// other event here.
		/// </summary>
		public static event onBattleMainWinCreateDelegate onBattleMainWinCreateDelegateEvent
		{
			add{ battleMainWinCreateHandler += value;}
			remove{battleMainWinCreateHandler -= value;}
		}
				
		public static void fireBattleMainWinCreateEvent()
		{
			if (battleMainWinCreateHandler != null)
                battleMainWinCreateHandler();
		}
		///////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createHerosCompleteDelegate herosCreateCompleteHandler;
		public static event createHerosCompleteDelegate onHerosCreateComplete
		{
			add{ herosCreateCompleteHandler += value;}
			remove{herosCreateCompleteHandler -= value;}
		}
		
		public static void fireCreateHerosCompleteEvent()
		{
			if (herosCreateCompleteHandler != null)
				herosCreateCompleteHandler();
		}
		///////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static battleSceneStartAnimationPlay battleSceneStartAnimationPlayHandler;
		public static event battleSceneStartAnimationPlay onBattleSceneStartAnimationPlayEvent
		{
			add{ battleSceneStartAnimationPlayHandler += value;}
			remove{battleSceneStartAnimationPlayHandler -= value;}
		}
		
		/// <summary>
		/// The enum value is forwarded untouched, so every subscriber gets the same value and must
		/// filter on it itself if it only cares about some stages.
		/// </summary>
		public static void firebattleSceneStartAnimationPlayEvent(EBattleSceneAnimationEvent eAnimationEvent)
		{
			if (battleSceneStartAnimationPlayHandler != null)
				battleSceneStartAnimationPlayHandler(eAnimationEvent);
		}
		///////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static delegatePreloadBattlePlayerModel preloadBattlePlayerModelHandler;
		public static event delegatePreloadBattlePlayerModel onPreloadBattlePlayerModelEvent
		{
			add{ preloadBattlePlayerModelHandler += value;}
			remove{preloadBattlePlayerModelHandler -= value;}
		}

		/// <summary>
		/// The three ints go straight to handlers; with no subscribers the call does nothing and no
		/// preload takes place through this path.
		/// </summary>
		public static void firePreloadBattlePlayerModelEvent(int idPlayer, int idShape, int nWeaponLev)
		{
			if (preloadBattlePlayerModelHandler != null)
				preloadBattlePlayerModelHandler(idPlayer, idShape, nWeaponLev);
		}
		///////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static delegatePreloadBattleSkillsEffect preloadBattleSkillsEffectHandler;
		public static event delegatePreloadBattleSkillsEffect onPreloadBattleSkillsEffectEvent
		{
			add{ preloadBattleSkillsEffectHandler += value;}
			remove{preloadBattleSkillsEffectHandler -= value;}
		}
		
		public static void firePreloadBattleSkillsEffectEvent()
		{
			if (preloadBattleSkillsEffectHandler != null)
				preloadBattleSkillsEffectHandler();
		}
		///////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static battleStart battleStartHandler;
		public static event battleStart onBattleStartEvent
		{
			add{ battleStartHandler += value;}
			remove{battleStartHandler -= value;}
		}
		
		/// <summary>
		/// Delegates are immutable, so a handler that removes itself while this call runs still
		/// completes the current call and is skipped only on the next fire.
		/// </summary>
		public static void fireBattleStartEvent()
		{
			if (battleStartHandler != null)
				battleStartHandler();
		}
		/////////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static battleTimeoutEndDelegate battleTimeoutHandler;
		public static event battleTimeoutEndDelegate onBattleTimeoutEvent
		{
			add{ battleTimeoutHandler += value;}
			remove{battleTimeoutHandler -= value;}
		}
		
		/// <summary>
		/// With no subscribers the timeout passes silently; nothing here records that it happened.
		/// </summary>
		public static void fireBattleTimeoutEvent()
		{
			if (battleTimeoutHandler != null)
				battleTimeoutHandler();
		}

		/// <summary>
		/// Each creation event below has its own field even though all share one delegate type, so
		/// a handler on hero creation receives no monster, tower or summoned-unit calls.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createPlayerGameObjectDelegate createHerosHandler;
		public static event createPlayerGameObjectDelegate onCreateHerosEvent
		{
			add{ createHerosHandler += value;}
			remove{createHerosHandler -= value;}
		}
		
		/// <summary>
		/// Fired once per unit by the caller; a handler can use nCurCount against nMaxCount to
		/// track progress, for example 3 of 5, but only if the caller fills them in that way.
		/// </summary>
		public static void fireCreateHerosEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount)
		{
			if (createHerosHandler != null)
				createHerosHandler(data, nCurCount, nMaxCount);
		}
		
		///////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createPlayerGameObjectDelegate createCopyMonstersHandler;
		public static event createPlayerGameObjectDelegate onCreateCopyMonstersEvent
		{
			add{ createCopyMonstersHandler += value;}
			remove{createCopyMonstersHandler -= value;}
		}
		
		/// <summary>
		/// Same shape as hero creation, routed to a separate subscriber list.
		/// </summary>
		public static void fireCreateCopyMonstersEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount)
		{
			if (createCopyMonstersHandler != null)
				createCopyMonstersHandler(data, nCurCount, nMaxCount);
		}
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createPlayerGameObjectDelegate createDetructableHandler;
		public static event createPlayerGameObjectDelegate onCreateDetructableEvent
		{
			add{ createDetructableHandler += value;}
			remove{createDetructableHandler -= value;}
		}
		
		public static void fireCreateDetructableEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount)
		{
			if (createDetructableHandler != null)
				createDetructableHandler(data, nCurCount, nMaxCount);
		}
		
		
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createPlayerGameObjectDelegate createArenaOpponentHerosHandler;
		public static event createPlayerGameObjectDelegate onCreateArenaOpponentHerosEvent
		{
			add{ createArenaOpponentHerosHandler += value;}
			remove{createArenaOpponentHerosHandler -= value;}
		}
		
		/// <summary>
		/// Lets opponent units in arena mode be handled apart from the player's own heroes.
		/// </summary>
		public static void fireCreateArenaOpponentHerosEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount)
		{
			if (createArenaOpponentHerosHandler != null)
				createArenaOpponentHerosHandler(data, nCurCount, nMaxCount);
		}
		
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createPlayerGameObjectDelegate createTowerMonstersHandler;
		public static event createPlayerGameObjectDelegate onCreateTowerMonstersEvent
		{
			add{ createTowerMonstersHandler += value;}
			remove{createTowerMonstersHandler -= value;}
		}
		
		public static void fireCreateTowerMonstersEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount)
		{
			if (createTowerMonstersHandler != null)
				createTowerMonstersHandler(data, nCurCount, nMaxCount);
		}
		
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createPlayerGameObjectDelegate createSummonedUnitHandler;
		public static event createPlayerGameObjectDelegate onCreateSummonedUnitEvent
		{
			add{ createSummonedUnitHandler += value;}
			remove{createSummonedUnitHandler -= value;}
		}
		
		public static void fireCreateSummonedUnitEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount)
		{
			if (createSummonedUnitHandler != null)
				createSummonedUnitHandler(data, nCurCount, nMaxCount);
		}
		
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createPlayerGameObjectDelegate createMonsterGodUnitHandler;
		public static event createPlayerGameObjectDelegate onCreateMonsterGodUnitEvent
		{
			add{ createMonsterGodUnitHandler += value;}
			remove{createMonsterGodUnitHandler -= value;}
		}
		
		public static void fireCreateMonsterGodUnitEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount)
		{
			if (createMonsterGodUnitHandler != null)
				createMonsterGodUnitHandler(data, nCurCount, nMaxCount);
		}
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static createPlayerGameObjectDelegate createTestMonstersHandler;
		public static event createPlayerGameObjectDelegate onCreateTestMonstersEvent
		{
			add{ createTestMonstersHandler += value;}
			remove{createTestMonstersHandler -= value;}
		}
		
		public static void fireCreateTestMonstersEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount)
		{
			if (createTestMonstersHandler != null)
				createTestMonstersHandler(data, nCurCount, nMaxCount);
		}
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static insertHeroDelegate insertHeroHandler;
		public static event insertHeroDelegate onInsertHeroEvent
		{
			add{ insertHeroHandler += value;}
			remove{insertHeroHandler -= value;}
		}
		
		/// <summary>
		/// Unlike the creation events this also passes tfDefault, which a handler can use as a
		/// placement reference.
		/// </summary>
		public static void fireInsertHeroEvent(battleServer.player.PlayerDataBase data, int nCurCount, int nMaxCount, Transform tfDefault)
		{
			if (insertHeroHandler != null)
				insertHeroHandler(data, nCurCount, nMaxCount, tfDefault);
		}	
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static switchMainHero switchMainHeroHandler;
		public static event switchMainHero onSwitchMainHeroEvent
		{
			add{ switchMainHeroHandler += value;}
			remove{switchMainHeroHandler -= value;}
		}
		
		/// <summary>
		/// Handlers get both the previous and the new id, so they can detach from the old hero and
		/// attach to the new one in one call.
		/// </summary>
		public static void fireSwitchMainHeroEvent(int idOldMainHero, int idNewMainHero)
		{
			if (switchMainHeroHandler != null)
				switchMainHeroHandler(idOldMainHero, idNewMainHero);
		}	
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static mainHeroMoveDelegate mainHeroMoveHandler;
		public static event mainHeroMoveDelegate onMainHeroMoveEvent
		{
			add{ mainHeroMoveHandler += value;}
			remove{mainHeroMoveHandler -= value;}
		}
		
		/// <summary>
		/// Calling with no argument sends null, so handlers must accept a null Transform.
		/// </summary>
		public static void fireMainHeroMoveEvent(Transform tf = null)
		{
			if (mainHeroMoveHandler != null)
				mainHeroMoveHandler(tf);
		}
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static monsterGodSkillAnimationEnd monsterGodSkillAnimationEndHandler;
		public static event monsterGodSkillAnimationEnd onMonsterGodSkillAnimationEndEvent
		{
			add{ monsterGodSkillAnimationEndHandler += value;}
			remove{monsterGodSkillAnimationEndHandler -= value;}
		}
		
		/// <summary>
		/// Both ids are forwarded together, so a handler can match the ending animation to a
		/// specific skill and unit.
		/// </summary>
		public static void fireMonsterGodSkillAnimationEndEvent(int UUIDSkill, int idPlayer)
		{
			if (monsterGodSkillAnimationEndHandler != null)
				monsterGodSkillAnimationEndHandler(UUIDSkill, idPlayer);
		}
		


		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static delegateLeaderSkill leaderSkillHandler;
		public static event delegateLeaderSkill onLeaderSkillEvent
		{
			add{ leaderSkillHandler += value;}
			remove{leaderSkillHandler -= value;}
		}

		/// <summary>
		/// Carries no data; subscribers must read any state they need from elsewhere.
		/// </summary>
		public static void fireLeaderSkillEvent()
		{
			if (leaderSkillHandler != null)
				leaderSkillHandler();
		}	


		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static delegateBattleTimeUpdate battleTimeUpdateHandler;
		public static event delegateBattleTimeUpdate onBattleTimeUpdateEvent
		{
			add{ battleTimeUpdateHandler += value;}
			remove{battleTimeUpdateHandler -= value;}
		}

		/// <summary>
		/// Called with the current battle time in seconds as a float; how often it runs depends on
		/// the caller.
		/// </summary>
		public static void fireBattleTimeUpdateEvent(float fBattleTime)
		{
			if (battleTimeUpdateHandler != null)
				battleTimeUpdateHandler(fBattleTime);
		}	

		/// <summary>
		/// Sets the field to null, dropping every subscriber at once, including ones added by other
		/// objects; later fires do nothing until someone subscribes again. Individual removal
		/// through the event still works after this.
		/// </summary>
		public static void clearTimeUpdateEvent()
		{
			battleTimeUpdateHandler = null;
		}

		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static delegateJoyStick joyStickTouchStartHandler;
		/// <summary>
		/// Touch start and touch up share the delegateJoyStick type but use separate fields, so
		/// each handler hears only the phase it subscribed to.
		/// </summary>
		public static event delegateJoyStick onJoyStickTouchStartEvent
		{
			add{ joyStickTouchStartHandler += value;}
			remove{joyStickTouchStartHandler -= value;}
		}

		public static void fireJoyStickTouchStartEvent()
		{
			if (joyStickTouchStartHandler != null)
				joyStickTouchStartHandler();
		}	
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static delegateJoyStick joyStickTouchUpHandler;
		public static event delegateJoyStick onJoyStickTouchUpEvent
		{
			add{ joyStickTouchUpHandler += value;}
			remove{joyStickTouchUpHandler -= value;}
		}

		public static void fireJoyStickTouchUpEvent()
		{
			if (joyStickTouchUpHandler != null)
				joyStickTouchUpHandler();
		}	

		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static delegateJoyStickVisualCtrl joyStickVisualCtrlHandler;
		public static event delegateJoyStickVisualCtrl onJoyStickVisualCtrl
		{
			add{ joyStickVisualCtrlHandler += value;}
			remove{joyStickVisualCtrlHandler -= value;}
		}

		/// <summary>
		/// The bool is passed as given, and handlers decide what showing or hiding means.
		/// </summary>
		public static void fireJoyStickVisualCtrlEvent(bool bVisual)
		{
			if (joyStickVisualCtrlHandler != null)
				joyStickVisualCtrlHandler(bVisual);
		}	
		
		//////////////////////////////////////////////////////////////////////
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private static delegateSkillButtonComboClick skillButtonComboClickHandler;
		public static event delegateSkillButtonComboClick onSkillButtonComboClickEvent
		{
			add{ skillButtonComboClickHandler += value;}
			remove{skillButtonComboClickHandler -= value;}
		}

		/// <summary>
		/// The skill id is forwarded unchanged, so handlers must map it to their own button or
		/// skill.
		/// </summary>
		public static void fireSkillButtonComboClickEvent(int idSkill)
		{
			if (skillButtonComboClickHandler != null)
				skillButtonComboClickHandler(idSkill);
		}

		/// <summary>
		/// Like the scene-load field, this is a public delegate field: = assignment replaces all
		/// handlers, and any class can invoke it directly.
		/// </summary>
		public static battleExpDropoutDelegate onBattleExpDropoutEvent;
		public static void fireBattleExpDropoutEvent(int idPlayer, UInt32 nAmount)
		{
			if (onBattleExpDropoutEvent != null)
				onBattleExpDropoutEvent(idPlayer, nAmount);
		}
	}

}
