/*
 * Runs one 3D battle from setup to teardown. Awake builds and initializes the player, skill,
 * effect, range, threat and AI managers and registers the battle event handlers. Init3DBattle then
 * prepares the scene roots, walk area and UI panel, and addPlayer queues spawns. Step1, Step2 and
 * Step3 are called in order: preload the models and effects, create the queued players one per
 * frame, then start the AI and victory checks. Each frame, Update ticks the managers only while
 * the state is eRunning, dispatches battle events and reports progress through Lua UI calls. clear
 * resets the state, raises BATTLE_END and destroys the scene objects.
 */
using battleClient.magicEffect;
using battleClient.playerControl;
using battleClient.skillBehaviour;
using battleClient.skillRange;
using battleServer.player;
using battleServer.skill;
using battleServer.threat;
using battleServer.database;
using battleAI;
using System.Collections.Generic;
using UI.Controller;
using UnityEngine;
using Utils;
using battleClient;
using asset;
using task;
using battleBaseDefine;


[SLua.CustomSingletonLuaClass]
public class Battle3DManager : Singleton< Battle3DManager >
{
	public bool AutoFireSkill
	{
		get { return _bAutoFireSkill; }
		set { _bAutoFireSkill = value; }
	}	
	public BattlePlayerManager BattlePlayerMgr
	{
		get { return _battlePlayerMgr; }
	}
	public PlayerDataManager PlayerDataMgr
	{
		get { return _playersDataMgr; }
	}
	public SkillDynamicDataManager SkillDynDataMgr
	{
		get { return _skillDynDataMgr; }
	}
	public SkillMagicEffectDataManager MagicEffectDataMgr
	{
		get { return _skillMagicEffectMgr; }
	}
	public SkillBehaviourManager_2 SkillBehaviourMgr2
	{
		get { return _skillBehaviourMgr2; }
	}
	public SkillHurtManager SkillHurtMgr
	{
		get { return _skillHurtMgr; }
	}
	public SkillFormula.Formula SkillFormula
	{
		get { return _skillHurtFormula; }
	}
	public MagicEffectBehaviourMgr MagicEffectMgr
	{
		get { return _magicEffectBehaviourMgr; }
	}
	public SkillRangeAreaManager SkillRangeMgr
	{
		get { return _skillRangeAreaMgr; }
	}
	public ThreatDataManager ThreatDataMgr
	{
		get { return _threatDataMgr; }
	}

	/// <summary>
	/// eNone after clear, eReady after Awake, Init3DBattle or a decided victory, eRunning from
	/// Step3_StartBattleAI, and eEnd after a last hit or QuitBattle.
	/// </summary>
	public EBattleState BattleState
	{
		get { return _eBattleState; }
	}
	/// <summary>
	/// The setter accepts any value, while Init3DBattle only accepts 0 to 3.
	/// </summary>
	public EBattleType BattleType
	{
		get { return _eBattleType; }
		set{ _eBattleType = value; }
	}

	public AIOrderCenter AICenter
	{
		get { return _aiOrderCenter; }
	}
	public Camera WorldCamera
	{
		get { return _worldCamera; }
	}

	/// <summary>
	/// Reads the spawn queue without dequeuing it, so call it after every addPlayer and before
	/// Step2_CreatPlayers. Completion comes back later as PRELOAD_COMPLETE.
	/// </summary>
	public void Step1_StartPreload()
	{
		_skillBehaviourMgr2.GetSkillLuaTable("30000", "300000");//预加载技能脚本

        foreach (var entry in _waitingCreateList)
        {
            PlayerSpawnInfo info = entry.Value;
            int idEntity = entry.Key;

            preloadMgr.addPreloadModelTask(idEntity, info.idModel);

            //预打开技能
            for (int index = 0; index < 4; ++index)
            {
                // Every spawn needs integer entries under "skill0" to "skill3", or this parse
                // throws; a value of 0 marks an empty slot.
                int skill = int.Parse(info.hashSkills["skill" + index.ToString()].ToString());
                if (skill != 0)
                {
                    List<string> files = _skillBehaviourMgr2.GetPreloadEffects(info.heroType.ToString(), skill.ToString());
                    // A null list means no effect files for that skill, and the skill is skipped.
                    if (files != null)
                    {
                        files.ForEach((str) =>
                        {
                            preloadMgr.addPreloadEffectTask(str);
                        });
                    }
                }
            }            
        }

		preloadMgr.startPreload();		
	}

	/// <summary>
	/// Only raises the flag; Update does the work. With 5 queued spawns, creation spans 5 frames,
	/// and the fifth frame calls CreateModelComplete and lowers the flag.
	/// </summary>
	public void Step2_CreatPlayers()
	{
		_startCreateModel = true;
	}

	public void Step3_StartBattleAI()
	{
		// 20 fixed steps per second while fighting; clear restores 0.1 seconds.
		Time.fixedDeltaTime = 0.05f;

		_eBattleState = EBattleState.eRunning;
		_fCombatTime = 0.0f;
		_fTimeScale = 1;

		// The flag is reset only in clear, so skill cooldowns start once per battle even if this
		// method is called again.
		if(_bFirstEnter_SkillCD)
		{
			_bFirstEnter_SkillCD = false;
			PlayerDataMgr.StartAllSkillCD();
		}

		_aiOrderCenter.EnableAI = true;
		
		_startCheckVictory = true;
	}
	/// <summary>
	/// Setting eEnd stops updateData from ticking the managers and makes later preload completions
	/// be ignored.
	/// </summary>
	void onLastHitEventHandle(BattleEventArgs args)
	{
		_eBattleState = EBattleState.eEnd;
	}
	private void onPreloadCompleteEventHandle(BattleEventArgs args)
	{
		// A preload that finishes after the battle has ended does not reach the UI.
		if (_eBattleState == EBattleState.eEnd)
			return;

		UIManager.CallLuaFuncParam("Battle3DWin:PreloadComplete", string.Empty, 0);
	}
	
	/// <summary>
	/// A type outside 0 to 3 keeps the previous _eBattleType; for example, 5 leaves it unchanged.
	/// "Scene/World", the battle window under it and "UIRoot/SceneCameraScale" must already exist,
	/// because their Find results are used directly.
	/// </summary>
	public void Init3DBattle( int iBattleType ,string walkPath)
	{
		_eBattleState = EBattleState.eReady;

		if( iBattleType >= 0 && iBattleType <= 3 )
		{
			_eBattleType = (EBattleType)iBattleType;
		}

		InitRoot();
		InitBattleWalk(walkPath);
		InitMapPanel();

		Singleton<Battle3DHPManager>.getInstance().InitData();
		Singleton<Battle3DHurtManager>.getInstance().InitData();
		_bCameraShaking = false;
	}
	
	public void QuitBattle()
	{
		// The state is eEnd while clear runs, including when BATTLE_END is raised, and clear
		// leaves it at eNone.
		_eBattleState = EBattleState.eEnd;
		clear();
	}

	/// <summary>
	/// The null checks let this run before Awake has built the managers. The destroyed roots keep
	/// their references, but Unity's == treats a destroyed object as null once the destroy takes
	/// effect at the end of the frame, so InitRoot recreates them.
	/// </summary>
	public void clear(bool clearAssets = true)
	{
		Time.fixedDeltaTime = 0.1f;

		_startCheckVictory = false;
        _bWaitRunToNextWavePos = false;
		// Resetting this makes the next Step3_StartBattleAI start the skill cooldowns again.
		_bFirstEnter_SkillCD = true;

		BattleEventsManager.clear();
		Singleton<Battle3DHPManager>.getInstance().clearData();
		Singleton<Battle3DHurtManager>.getInstance().clearData();

		if(_aiOrderCenter != null)
		{
			_aiOrderCenter.clear();
			_aiOrderCenter.EnableAI = false;
		}

		// Pass false to keep loaded assets for the next battle; QuitBattle uses the default of
		// true.
		if (clearAssets)
		{
			Singleton<AssetManager>.getInstance().regularlyClearAssets();
		}

		{
			// iData1 = 0 is the payload sent with this BATTLE_END.
			BattleEventArgs args = BattleEventArgs.GetOne();
			args.iData1 = 0;
			BattleEventsManager.CallEvent( BattleEventID.BATTLE_END , args, false);
		}
		if (_skillMagicEffectMgr != null)
		{
			_skillMagicEffectMgr.clear();
		}
		if (_skillDynDataMgr != null)
		{
			_skillDynDataMgr.clear();
		}
		if (_playersDataMgr != null)
		{
			_playersDataMgr.clear();
		}
		if(_battlePlayerMgr != null)
		{
			_battlePlayerMgr.clear();
		}
		if (_skillBehaviourMgr2 != null)
		{
            _skillBehaviourMgr2.clear();           
		}
		if (_magicEffectBehaviourMgr != null)
		{
			_magicEffectBehaviourMgr.clear();
		}
		if (_skillRangeAreaMgr != null)
		{
			_skillRangeAreaMgr.clear();
		}
		if (_threatDataMgr != null)
		{
			_threatDataMgr.clear();
		}
		if (_skillHurtMgr != null)
		{
			_skillHurtMgr.clear();
		}
		// Drops any spawns still queued, so nothing from this battle is created after a later
		// Step2_CreatPlayers.
		_waitingCreateList.Clear();
		_eBattleState = EBattleState.eNone;

		_fCombatTime = 0.0f;
		_fLatestBattleTimeUpdate = 0.0f;
		BattleEventsDefine.clearTimeUpdateEvent();

		preloadMgr.Clear();

		if(_enemysRoot != null)
		{
			GameObject.Destroy(_enemysRoot);
		}
		if(_teammatesRoot != null)
		{
			GameObject.Destroy(_teammatesRoot);
		}
		if(_walkArea != null)
		{
			GameObject.Destroy(_walkArea);
		}
	}

	/// <summary>
	/// _iSkillCDSwitch holds the last value sent, so SkillCDSwitch is called only on a change. It
	/// starts at 0, so the first frame outside eRunning sends 1 even if the battle never ran.
	/// </summary>
	void updateData()
	{
		if (_eBattleState == EBattleState.eRunning)
		{
			if (_iSkillCDSwitch == 1)
			{
				_iSkillCDSwitch = 0;
				UIManager.CallLuaFuncParam("Battle3DWin:SkillCDSwitch", string.Empty,0);
			}
		}
		else
		{
			if (_iSkillCDSwitch == 0)
			{
				_iSkillCDSwitch = 1;
				UIManager.CallLuaFuncParam("Battle3DWin:SkillCDSwitch", string.Empty,1);
			}
		}

		// Below this line, each manager ticks only while running, in a fixed order: skill data,
		// hurt, magic effect data, players, effect behaviour, then player objects.
		if (_eBattleState != EBattleState.eRunning)
			return;

		if (_skillDynDataMgr != null)
		{
			_skillDynDataMgr.updateData();
		}
		if (_skillHurtMgr != null)
		{
			_skillHurtMgr.updateData();
		}
		if (_skillMagicEffectMgr != null)
		{
			_skillMagicEffectMgr.updateData();
		}
		if (_playersDataMgr != null)
		{
			_playersDataMgr.updateData();
		}
		if (_magicEffectBehaviourMgr != null)
		{
			_magicEffectBehaviourMgr.updateData();
		}
		if (_battlePlayerMgr != null)
		{
			_battlePlayerMgr.updateData();
		}
	}

	/// <summary>
	/// Time.timeScale = 0 freezes deltaTime, including the one-second victory timer in Update,
	/// until something sets Time.timeScale again.
	/// </summary>
	public void pause()
	{
		UnityEngine.Time.timeScale = 0;
	}
	
	/// <summary>
	/// Every manager is constructed before the first initialize call, so each accessor on this
	/// class returns a non-null manager while any initialize runs. The formula and preloadMgr get
	/// no initialize call.
	/// </summary>
	public void Awake()
	{
		_eBattleState = EBattleState.eReady;
		_battlePlayerMgr = new BattlePlayerManager();
		_playersDataMgr = new PlayerDataManager();
		_skillDynDataMgr = new SkillDynamicDataManager();
		_skillMagicEffectMgr = new SkillMagicEffectDataManager();
		_skillBehaviourMgr2 = new SkillBehaviourManager_2();
		_skillHurtMgr = new SkillHurtManager();
		_skillHurtFormula = new SkillFormula.Formula();
		_magicEffectBehaviourMgr = new MagicEffectBehaviourMgr();
		_skillRangeAreaMgr = new SkillRangeAreaManager();
		_threatDataMgr = new ThreatDataManager();
		preloadMgr = new PreloadManager();

		_battlePlayerMgr.initialize();
		_playersDataMgr.initialize();
		_skillDynDataMgr.initialize();
		_skillMagicEffectMgr.initialize();
		_skillBehaviourMgr2.initialize();
		_skillHurtMgr.initialize();
		_magicEffectBehaviourMgr.initialize();
		_skillRangeAreaMgr.initialize();
		_threatDataMgr.initialize();

		initializeAI();

		BattleEventsManager.RegisterEvent(BattleEventID.LAST_HIT, new EventManager.DelegateType.BattleEventCallback(this.onLastHitEventHandle));
		BattleEventsManager.RegisterEvent( BattleEventID.PRELOAD_COMPLETE , onPreloadCompleteEventHandle );
		BattleEventsDefine.onCreateSummonedUnitEvent += onCreateSummonedUnitEventHandle;
	}

	/// <summary>
	/// Only the summoned-unit subscription is removed here; the two BattleEventsManager
	/// registrations are left as they are.
	/// </summary>
	void OnDestroy()
	{
		BattleEventsDefine.onCreateSummonedUnitEvent -= onCreateSummonedUnitEventHandle;
	}

	/// <summary>
	/// A summon stands beside its master, facing the same way, and fights as the other fighters do.
	/// </summary>
	void onCreateSummonedUnitEventHandle(PlayerDataBase data, int nCurCount, int nMaxCount)
	{
		// data must be a BattleSummonedUnitData whose master has a player object, or this line
		// throws.
		Transform master = _battlePlayerMgr.getPlayerTrfm(((BattleSummonedUnitData)data).idMaster);
		// The offset is nCurCount + 1 units along the master's right: 0 gives 1 unit, 2 gives 3
		// units.
		Vector3 v3Pos = master.position + master.right * (nCurCount + 1);
		preloadMgr.addPreloadModelTask(data.idPlayer, data.idShape);
		// Summons skip the spawn queue and are created at once. v3Dir gets a point one unit past
		// the summon along the master's forward.
		_battlePlayerMgr.createPlayerObject(new PlayerSpawnInfo { idEntity = data.idPlayer, camp = (int)data.UserCamp, heroType = data.heroType, idModel = data.idShape, v3Pos = v3Pos, v3Dir = v3Pos + master.forward }, data);
	}

	void Start()
	{
		// If the Lua global is not defined, func is null and no formula setup runs.
		var func = (SLua.LuaFunction)sluaAux.luaSvrManager.getInstance().luaSvr.luaState["___set_skill_formula___"];
		if (func != null)
		{
			func.call();
		}
	}	
	/// <summary>
	/// The host is created only once, so repeated calls reuse the same AIOrderCenter.
	/// DontDestroyOnLoad keeps it across scene loads, and AI stays off until Step3_StartBattleAI.
	/// </summary>
	void initializeAI()
	{
		if ( _objAIHost == null )
		{
			_objAIHost = new GameObject("BattleAIHost");
			DontDestroyOnLoad(_objAIHost);
			_aiOrderCenter = _objAIHost.AddComponent<AIOrderCenter>();
			_aiOrderCenter.EnableAI = false;
		}
	}

	void Update()
	{
		updateData();

		battleBaseDefine.BattleEventsManager.update();
		
		if(_startCheckVictory)
		{
			// Game time is added up and checked once it passes 1 second; the remainder is dropped
			// on reset. At 60 fps this is about every 61 frames.
			_lastUpdateTime += Time.deltaTime;
			if(_lastUpdateTime > 1.0f)
			{
				_lastUpdateTime = 0.0f;
				EUserCamp eVictoryCamp = _playersDataMgr.getVictoryCamp();
				if( eVictoryCamp != EUserCamp.eNone)
				{
					// 游戏结束
					_aiOrderCenter.EnableAI = false; // 关闭AI
					// Leaving eRunning stops the manager ticks, and the next updateData sends
					// SkillCDSwitch with 1.
					_eBattleState = EBattleState.eReady; // 战斗阶段结束
					// A win by eCamp1 gives 1; a win by any other camp gives 0.
					int iWinResult = eVictoryCamp == EUserCamp.eCamp1 ? 1 : 0;
					// 显示相关ui
					UIManager.CallLuaFuncParam("Battle3DWin:VictoryOrFailed", string.Empty, iWinResult);
					
					//为了跟进度条统一，停止检测
					_startCheckVictory = false;
				}
			}
		}

		// At most one player object is created per frame, to spread the creation cost.
		if ( _startCreateModel && _waitingCreateList.Count > 0 )
		{
			KeyValuePair<int,PlayerSpawnInfo> item = _waitingCreateList.Dequeue();
			PlayerSpawnInfo info = item.Value;
			int idEntity = item.Key;

			PlayerDataBase pd = _playersDataMgr.createHeroDataFromHashAttributes(info,idEntity);

			_battlePlayerMgr.createPlayerObject( info ,pd );

            // Keeps the most recently created camp-1 player for testSkill.
            if(info.camp == (int)EUserCamp.eCamp1)
            {
                __testPlayer = pd;
            }

			if(_waitingCreateList.Count==0)
			{
				UIManager.CallLuaFuncParam("Battle3DWin:CreateModelComplete", string.Empty, 0);
				_startCreateModel = false;
			}
		}

        // Polled every frame until IsAllArriveNextWavePos holds, which notifies the UI once.
        if(_bWaitRunToNextWavePos)
        {
            if (BattlePlayerMgr.IsAllArriveNextWavePos())
            {
                UIManager.CallLuaFuncParam("Battle3DWin:AllArriveNextWavePos", string.Empty, 0);
                _bWaitRunToNextWavePos = false;
            }
        }
    }

	/// <summary>
	/// Only queues the spawn; objects appear after Step2_CreatPlayers. A repeated idEntity is not
	/// rejected, and each entry is created.
	/// </summary>
	public void addPlayer(PlayerSpawnInfo info)
	{
		int idEntity = info.idEntity;

		// Unknown models are logged, then replaced with model 36010.
		if( !player.Model.IsExist( info.idModel.ToString() ) )
		{
			LogSys.LogError("要创建的模型不存在，用小马替代  modelType="+info.idModel.ToString());			
			info.idModel = 36010;
		}

		_waitingCreateList.Enqueue( new KeyValuePair<int,PlayerSpawnInfo>( idEntity , info ) );
	}

	/// <summary>
	/// Removes the player from the data manager, the scene and the AI order, in that order.
	/// </summary>
	public void removePlayer( int idPlayer )
	{
		_playersDataMgr.removePlayerData(idPlayer);
		_battlePlayerMgr.destroyPlayerObject(idPlayer);
		_aiOrderCenter.removeFromAIOrderCenter(idPlayer);
	}

	public string getPlayersBlood( int camp )
	{
		EUserCamp eCampID = EUserCamp.eNone;
		// Only 1 and 2 map to a camp; any other value, such as 0 or 3, queries eNone.
		if (camp > 0 && camp <= 2)
		{
			eCampID = (EUserCamp)camp;
		}
		return _playersDataMgr.getPlayersBlood(eCampID);
	}

	/// <summary>
	/// Returns 0 when the skill is queued, 1 with no player data, 2 when the player is dead or has
	/// no usable skill, 3 while cooling down, 4 when an attempt is already pending, and 5 when a
	/// needed target is out of range. Checks run in this order, so a dead player on cooldown gets 2
	/// and also loses its pending attempt.
	/// </summary>
	public int FireSkill( int idPlayer )
	{
		battleServer.player.PlayerDataBase pd = _playersDataMgr.getPlayerData(idPlayer);
		if (pd == null)
			return 1;
		if( pd.isDead() ) // 死亡状态
		{
			pd.idSkillAttempt = 0; // 清Skill
			return 2;
		}
		int skill = pd.getSkillID();
		if( skill == 0 ) // 没预设的技能
		{
			return 2;
		}
		SkillDynamicObject skillDyn = Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(skill);
		if( skillDyn == null ) // 没预设的技能
		{
			return 2;
		}
		if( skillDyn.isCoolingDown() ) // 冷却
		{
			return 3;
		}
		if( pd.idSkillAttempt != 0 ) // 已在预备状态
		{
			return 4;
		}
		// 检查有没有目标
		if( skillDyn.CfgData.iGoalNeed == (int)ETargetNeed.NEED ) // 需要目标
		{
			float fDist = skillDyn.CfgData.objRange.getFireDistance();
			BattlePlayerController bpc = _battlePlayerMgr.getBattlePlayerController( idPlayer );
			// Only enemies within the skill's fire distance count; 0 means none was found.
			int idTarget = bpc.getNearestTargetPlayer( ETargetSelectType.eEnemy , EBattlePlayerType.eNone , fDist );
			if( idTarget == 0 ) // 没找到目标
			{
				return 5;
			}
		}
		// Only records the attempt; the cast itself is not started here.
		pd.idSkillAttempt = skill;
		return 0;
	}

	public int getPlayerSkillUUID( int idPlayer )
	{
		battleServer.player.PlayerDataBase pd = _playersDataMgr.getPlayerData(idPlayer);
		// 0 doubles as the "no player" result and the "no skill" result.
		if (pd == null)
			return 0;
		return pd.getSkillID();
	}

    public void RunToNextWavePos()
    {
        // The flag makes Update watch for everyone to arrive.
        _bWaitRunToNextWavePos = true;
        _battlePlayerMgr.RunToNextWavePos();
    }

    public void ChangeNextWavePos(int playerid, Vector3 pos)
    {
        BattlePlayerController bplayer = BattlePlayerMgr.getBattlePlayerController(playerid);
        // An unknown player id is ignored.
        if(bplayer != null)
            bplayer.Vector3Pos2 = pos;
    }
    /// <summary>
    /// Sends the skill in slot index of the last camp-1 player straight to a stage request with
    /// eNone, skipping every FireSkill check.
    /// </summary>
    public void testSkill(int index)
    {
        int uuidSkill = __testPlayer.SkillList[index];
        SkillDynamicObject skillDyn = Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(uuidSkill);
        battleClient.skillBehaviour.SkillBehaviourBase.sendSkillNextStageReqStatic(skillDyn, battleBaseDefine.ESkillStage.eNone);
    }

	/// <summary>
	/// Valid only between InitRoot and the destroy in clear.
	/// </summary>
	public Transform TeamateRoot
	{
		get { return _teammatesRoot.transform; }
	}

	public Transform EnemyRoot
	{
		get { return _enemysRoot.transform; }
	}

	/// <summary>
	/// Each root is created only when missing and takes the layer of the same name, so Enemys and
	/// Teammates layers must exist.
	/// </summary>
	void InitRoot()
	{
		GameObject objWorld = GameObject.Find("Scene/World");

		if(_enemysRoot==null)
		{
			_enemysRoot = new GameObject();
			_enemysRoot.transform.SetParent(objWorld.transform);
			_enemysRoot.transform.name = "EnemysRoot";
			_enemysRoot.transform.localPosition = Vector3.zero;
			_enemysRoot.layer = LayerMask.NameToLayer("Enemys");
		}
		if( _teammatesRoot==null )
		{
			_teammatesRoot = new GameObject();
			_teammatesRoot.transform.SetParent(objWorld.transform);
			_teammatesRoot.transform.name = "TeammatesRoot";
			_teammatesRoot.transform.localPosition = Vector3.zero;
			_teammatesRoot.layer = LayerMask.NameToLayer("Teammates");
		}
	}

	void InitBattleWalk( string walkPath )
	{
		// Loading is asynchronous, so _walkArea stays null until the callback runs. A clear before
		// that point leaves the area to be created afterwards.
		Singleton<AssetManager>.getInstance().loadAssetAsync ( walkPath , ( bool manual , TaskBase currentTask )=>
		{
			// The bundle's reference count drops by one before its asset is instantiated.
			Singleton<AssetManager>.getInstance().minusAssetbundleRefCount( walkPath , 1 );
			_walkArea = (GameObject)GameObject.Instantiate( Singleton<AssetManager>.getInstance().getAsset( walkPath ,true));
			_walkArea.transform.parent = GameObject.Find("Scene/World").transform;
			_walkArea.transform.position = Vector3.zero;
		} );
	}


	/// <summary>
	/// Sizes, tilts and places the battle window to match the camera. With a pitch of 30 degrees,
	/// yOffset = 250 × 0.5 = 125 and zOffset ≈ 216.5, which puts the panel 250 units along the
	/// camera's tilted forward direction, ignoring yaw.
	/// </summary>
	void InitMapPanel()
	{
		GameObject objSelfUI = GameObject.Find("Scene/World/Battle3DSceneWin(Clone)");

		RectTransform uiRectTran = objSelfUI.GetComponent<RectTransform>();
		Canvas uiCanvas = objSelfUI.GetComponent<Canvas>();

		_worldCamera = uiCanvas.worldCamera;
		RectTransform cameraRectTran = _worldCamera.GetComponent<RectTransform>();

		GameObject objSceneCameraScale = GameObject.Find("UIRoot/SceneCameraScale");

		uiRectTran.localScale = objSceneCameraScale.transform.localScale;
		uiRectTran.localEulerAngles = _worldCamera.transform.localEulerAngles;
		
		float fRadian = _worldCamera.transform.localEulerAngles.x * Mathf.PI / 180;
		float yOffset = 250 * Mathf.Sin(fRadian);
		float zOffset = 250 * Mathf.Cos(fRadian);

		uiRectTran.transform.localPosition = new Vector3(0, -yOffset, zOffset) + _worldCamera.transform.localPosition;
	}

	/// <summary>
	/// Calls made during a shake are dropped, not queued or extended; Invoke ends the shake after
	/// fTime.
	/// </summary>
	public void CameraShake(Vector3 shakePos , float fTime)
	{		
		if(WorldCamera != null && _bCameraShaking == false)
		{
			System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
			hashtable.Add("name","camera_shake");			
			hashtable.Add("amount" ,shakePos);
			hashtable.Add("time" , fTime );
			
			iTween.ShakePosition(WorldCamera.gameObject,hashtable);

			_bCameraShaking = true;
			Invoke("resetCameraShake",fTime);
		}
	}
	private void resetCameraShake()
	{
		_bCameraShaking = false;
		if ( WorldCamera != null )
		{
			// The shake is stopped by name in case iTween is still running it.
			iTween.StopByName(WorldCamera.gameObject,"camera_shake");
		}
	}

	public void switchSkillFormula( int formulaType )
	{
		_skillHurtMgr.switchFormula(formulaType);
	}

	/// <summary>
	/// Spawns waiting for creation, in first-in, first-out order, with idEntity as the key.
	/// </summary>
	private System.Collections.Generic.Queue<KeyValuePair<int,PlayerSpawnInfo>> _waitingCreateList = new System.Collections.Generic.Queue<KeyValuePair<int,PlayerSpawnInfo>>();

	private EBattleType			_eBattleType = EBattleType.eNone;
	private EBattleState		_eBattleState = EBattleState.eNone;

	private float				_fCombatTime = 0;
	private float				_lastUpdateTime=0;
	private bool				_startCheckVictory = false;
	private bool				_startCreateModel = false;
    private bool                _bWaitRunToNextWavePos = false;

	private bool _bAutoFireSkill = true;
	
	private float _fTimeScale = 1.0f;

	private int _iSkillCDSwitch;//状态切换  1  怪物行动   0  玩家操作

	
	private BattlePlayerManager _battlePlayerMgr;
	private PlayerDataManager	_playersDataMgr;				// 怪物的动态数据服务器
	private SkillDynamicDataManager _skillDynDataMgr;				// 技能的动态数据服务器
	private SkillMagicEffectDataManager _skillMagicEffectMgr;	// 魔法效果的动态数据服务器
	private SkillBehaviourManager_2 _skillBehaviourMgr2;			// 技能表现控制运行环境
	private MagicEffectBehaviourMgr _magicEffectBehaviourMgr;	// 魔法效果表现控制运行环境
	private SkillHurtManager    _skillHurtMgr;				//技能伤害服务器
	private SkillFormula.Formula _skillHurtFormula;			// 伤害公式
	private SkillRangeAreaManager _skillRangeAreaMgr;			// 技能范围管理器
	private ThreatDataManager	_threatDataMgr;

    private float _fLatestBattleTimeUpdate;

	/// <summary>
	/// Public so that other code can queue preload tasks; clear empties it.
	/// </summary>
	public battleClient.playerControl.PreloadManager preloadMgr;

	private bool _bFirstEnter_SkillCD = true;

	#region 单位AI和按顺序逐个驱动
	private GameObject _objAIHost;
	private AIOrderCenter _aiOrderCenter;
	#endregion

    #region 摄像机震动
    private Camera _worldCamera;
    private bool _bCameraShaking;
    #endregion

    /// <summary>
    /// Set in Update, and read only by testSkill.
    /// </summary>
    private PlayerDataBase __testPlayer;

    private GameObject _enemysRoot = null;
    private GameObject _teammatesRoot = null;

    /// <summary>
    /// Created only by the asset-load callback in InitBattleWalk, and destroyed by clear.
    /// </summary>
    private GameObject _walkArea;
}
