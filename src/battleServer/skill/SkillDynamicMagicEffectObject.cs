/*
 * Wraps one live instance of a configured magic effect. The constructor stamps the start time and,
 * from the config's state type, builds a matching SkillStateBase loaded with the six config data
 * values, the caster and the referring skill uuid. setTarget registers the effect on each target
 * player and passes the ids to the state, and start asks the state for its effective time.
 * updateData then runs the state each tick until that much time has passed since creation, when
 * Valid turns false.
 */
using battleBaseDefine;
using battleServer;
using battleServer.database;
using battleServer.player;
using battleServer.skill;
using System.Collections;
using System.Collections.Generic;
using Utils;

namespace battleServer.skill {
public class SkillDynamicMagicEffectObject {
	private readonly MagicEffectDataItem _cfgData;
	private readonly int _uuid;
	private int _uuidRefSkill;
	private List<int> _listTargets = new List<int>();

	private int _nLev;
	private int _idPlayer;
	/// <summary>
	/// Stays 0 until start reads the state's effective time; clear sets it back to 0.
	/// </summary>
	private float _fDuration;
	private SkillStateBase _state;
	private bool _bValid;
	private float _fStartTimeStamp;
	/// <summary>
	/// Time of the last run call that returned true; updateData passes the state the seconds since
	/// then, so time spent in failed runs adds up into the next call.
	/// </summary>
	private float _fPreStateRunSuccess;
	
	public SkillDynamicMagicEffectObject( int idPlayer,int uuidRefSkill,int uuidMagicEffect,MagicEffectDataItem cfg,int nLev) {
		_idPlayer = idPlayer;
		_uuidRefSkill = uuidRefSkill;
		_uuid = uuidMagicEffect;
		_cfgData = cfg;
		_bValid = true;
		_nLev = nLev;

		// Both stamps start at creation time, so the first run receives the seconds since
		// construction and expiry is measured from here, not from start.
		_fStartTimeStamp = UnityEngine.Time.time;
		_fPreStateRunSuccess = _fStartTimeStamp;
		// Called last because the state constructors and setData read _uuid, _nLev, _idPlayer and
		// _uuidRefSkill, which must already be set.
		initialzieState();
	}

	public int UUID
	{
		get
		{
			return _uuid;
		}
	}

	public int idMagicEffectType
	{
		get
		{
			return _cfgData.idMagicEffect;
		}
	}

	public MagicEffectDataItem CfgData
	{
		get
		{
			return _cfgData;
		}
	}

	public int UUIDRefSkll
	{
		get
		{
			return _uuidRefSkill;
		}
	}

	public int idPlayer
	{
		get
		{
			return _idPlayer;
		}
		// Only updates this object; the state received the player id once in initialzieState and
		// keeps that value.
		set
		{
			_idPlayer = value;
		}
	}

	/// <summary>
	/// Live enumerator over the target list; if setTarget adds targets while it is in use, the next
	/// MoveNext throws, as List&lt;T&gt; does.
	/// </summary>
	public IEnumerator TargetEnumerator
	{
		get
		{
			return _listTargets.GetEnumerator();
		}
	}

	/// <summary>
	/// Returns a copy, so callers can change the array without touching the stored targets.
	/// </summary>
	public int[] Targets
	{
		get
		{
			return _listTargets.ToArray();
		}
	}

	public SkillStateBase State
	{
		get
		{
			return _state;
		}
	}

	public bool Valid
	{
		get
		{
			return _bValid;
		}
		set
		{
			_bValid = value;
		}
	}

	public float StartTime
	{
		get
		{
			return _fStartTimeStamp;
		}
	}

	public float Duration
	{
		get
		{
			return _fDuration;
		}
	}

	/// <summary>
	/// Players with no data are skipped and not recorded, but the state still receives the whole
	/// idTargets array. For each found player the state's command filter is added to its invalid
	/// orders, the effect uuid is registered on the player, and the id is appended; a repeated id
	/// is appended again.
	/// </summary>
	public void setTarget( int[] idTargets)
	{
		foreach( int idTarget in idTargets)
		{
			PlayerDataBase targetData = Battle3DManager.getInstance().PlayerDataMgr.getPlayerData(idTarget);
			if(targetData != null)
			{
				if(_state != null)
					targetData.addInvalidOrder(_state.CommanderFilter);
				
				targetData.addDynEffect( _uuid);
				_listTargets.Add( idTarget);
			}
		}

		if(_state != null)
			_state.setTargets(idTargets);
	}

	/// <summary>
	/// Leaves _state null when there is no config, the state type is 0, or the type matches no
	/// case; start, clear, setTarget and updateData all check for that null.
	/// </summary>
	public void initialzieState()
	{
		if(_cfgData == null )
			return;

		int type = _cfgData.idStateType;
		if(type == 0)
			return;

		switch( (ESkillStateCode)type)
		{
			case ESkillStateCode.eDizzy:
				_state = new SkillDizzyState( _uuid,type,_nLev);
				break;

			case ESkillStateCode.eBind:
				_state = new SkillBindState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eSilence:
				_state = new SkillSilenceState( _uuid,type,_nLev);
				break;

			case ESkillStateCode.eAtkForbidden:
				_state = new SkillAtkForbiddenState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eChaos:
				_state = new SkillChaosState( _uuid,type,_nLev);
				break;

			case ESkillStateCode.eShapeShift:
				_state = new SkillShapeShiftState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eDamageImmunity:
				_state = new SkillDamageImmunityState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eDamageSuck:
				_state = new SkillDamageSuckState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eRealDamage:
				_state = new SkillRealDamageState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eSplashDamage:
				_state = new SkillSplashDamageState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eDOT:
				_state = new SkillDOTState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eAttrUpdate:
				_state = new SkillAttributeUpdateState( _uuid,type,_nLev);
				break;

			case ESkillStateCode.eSkillCDUpdate:
				_state = new SkillCDUpdateState(_uuid, type,_nLev);
				break;

			case ESkillStateCode.eConjure:
				_state = new SkillConjureState(_uuid, type,_nLev);
				break;

			case ESkillStateCode.eMove:
				_state = new SkillMoveState(_uuid, type,_nLev);
				break;

			case ESkillStateCode.eTaunt:
				_state = new SkillTauntState(_uuid, type,_nLev);
				break;

			case ESkillStateCode.eTerror:
				_state = new SkillTerrorState(_uuid, type,_nLev);
				break;

			case ESkillStateCode.eSkillLevUp:
				_state = new SkillLevUpState(_uuid, type,_nLev);
				break;

			case ESkillStateCode.eSlashKill:
				_state = new SkillSlashKillState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eFixedSlashKill:
				_state = new SkillFixedSlashKillState( _uuid, type,_nLev);
				break;

			case ESkillStateCode.eResurgence:
				_state = new SkillFixedResurgenceState( _uuid, type,_nLev);
				break;
			case ESkillStateCode.eHeal:
				_state = new SkillFixedHealState( _uuid, type,_nLev);
				break;
			case ESkillStateCode.eHurtDeflect:
				_state = new SkillStateHurtDeflect( _uuid, type,_nLev);
				break;
			case ESkillStateCode.eAdditionalHurt:
				_state = new SkillStateAdditionalHurt( _uuid, type,_nLev);
				break;
			case ESkillStateCode.eGhost:
				_state = new SkillStateGhost( _uuid, type,_nLev);
				break;
			case ESkillStateCode.eAccmltHurt2HP:
				_state = new SkillStateAccumulatedHurt2HP( _uuid, type,_nLev);
				break;
			case ESkillStateCode.eFrozen:
				_state = new SkillFrozenState( _uuid, type,_nLev);
				break;
			default:
			break;
		}

		if( _state != null)
		{
			// Copies the six config values into slots 1 to 6 of the state in order, then hands it
			// the caster and skill uuid.
			_state.setData( 1,_cfgData.data1);
			_state.setData( 2,_cfgData.data2);
			_state.setData( 3,_cfgData.data3);
			_state.setData( 4,_cfgData.data4);
			_state.setData( 5,_cfgData.data5);
			_state.setData( 6,_cfgData.data6);
			_state.idPlayer = _idPlayer;
			_state.idRefSkill = _uuidRefSkill;
		}
	}

	public bool containTarget( int idTarget)
	{
		if( _listTargets.Contains(idTarget) == true)
			return true;

		return false;
	}

	/// <summary>
	/// Must run before updateData: while _fDuration is still 0, the first updateData finds the
	/// elapsed time at least 0 and marks the effect invalid.
	/// </summary>
	public void start()
	{
		if( _state != null)
		{
			_state.start();
			_fDuration = _state.effectiveTime();
		}
	}

	public void clear()
	{
		if( _state != null)
			_state.clear();

		_fDuration = 0;
	}

	/// <summary>
	/// Does nothing once invalid or when there is no state, so an effect without a state never
	/// expires here. Example: created at 10.0 with duration 5.0, an update at 14.9 keeps it valid,
	/// and the one at 15.0 runs the state and then sets Valid false.
	/// </summary>
	public void updateData()
	{
		if( _bValid == false)
			return;

		if( _state == null)
			return;

		float fPreTime = UnityEngine.Time.time - _fPreStateRunSuccess;

		if( _state != null)
		{
			if( _state.run( fPreTime) == true)
				_fPreStateRunSuccess = UnityEngine.Time.time;
		}

		float fTime = UnityEngine.Time.time - _fStartTimeStamp;
		if( fTime >= _fDuration)
			_bValid = false;
	}	
}
}
