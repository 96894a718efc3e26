/*
 * A Unity component that holds the shared battle state and hands most work to three subsystems.
 * The state is the hero, monster and bullet dictionaries, the preloaded prefabs and the monster
 * paths. Awake builds MonsterSystem, BulletSystem and HeroSystem, giving each this manager, so
 * they read and write the same dictionaries. Update steps the three systems in a fixed order each
 * frame, but only while _bPause is false, and it starts true. InitMapInfo must run before
 * AddMonsterPath, because each MapPath converts its grid cells using the current MapX and MapY.
 * AttackMonster picks a fire point and angle from positions and sends the shot through FireBullet.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Utils;
using UnityEngine.EventSystems;
using DG.Tweening;
using SimpleJSON;

using HeroId = System.Int32;
using MonsterId = System.Int32;
using BulletId = System.Int32;
using TowerId = System.Int32;
using ModelId = System.Int32;

[SLua.CustomLuaClass]
public class Battle2DManager : MonoBehaviour
{
	/// <summary>
	/// One point on a monster path in screen-space units, plus the direction a monster faces when
	/// leaving it.
	/// </summary>
	public class MapPoint
	{
		public float x;
		public float y;
		/// <summary>
		/// Set by MapPath to point toward the next point; the last point of a path keeps this
		/// default.
		/// </summary>
		public Vector3 forward = Vector3.down;

		public MapPoint(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public void SetForward(Vector3 forward)
		{
			this.forward = forward;
		}
	}

	/// <summary>
	/// A monster route built from grid cells; points are kept in input order.
	/// </summary>
	public class MapPath
	{
		public List<MapPoint> _pointList = new List<MapPoint>();
		public int LoopIndex = -1;

		/// <summary>
		/// Turns 1-based cell indices into cell centres on a 640 by 1136 area centred on the
		/// origin. For example, with sizeX 10, x 1 gives 32 * 1 - 320 = -288, and x 10 gives 32 *
		/// 19 - 320 = 288. A point is added only while y has an entry, so extra x values are
		/// dropped. Because points are added in order, index i - 1 is always the point just before.
		/// </summary>
		public MapPath (int[] x, int[] y, int sizeX, int sizeY, int loopIndex)
		{
			int lastX = 0;
			int lastY = 0;
			this.LoopIndex = loopIndex;
			for (int i = 0; i < x.Length; i++) {
				if (i < y.Length) {
					_pointList.Add (new MapPoint ((320.0f / sizeX) * (x [i] * 2 - 1) - 320.0f, (568.0f / sizeY) * (y [i] * 2 - 1) - 568.0f));
					// Each new point sets the facing of the point before it. Any change in x wins,
					// so a diagonal step faces left or right. A repeated cell has a y difference
					// of 0 and faces down.
					if (i != 0) {
						if (x [i] != lastX) {
							if (x [i] - lastX > 0)
							{
								this._pointList [i - 1].SetForward (Vector3.right);
							}
							else
							{
								this._pointList [i - 1].SetForward (Vector3.left);
							}
						}
						else
						{
							if (y [i] - lastY > 0)
							{
								this._pointList [i - 1].SetForward (Vector3.up);
							}
							else
							{
								this._pointList [i - 1].SetForward (Vector3.down);
							}
						}
					}
					lastX = x [i];
					lastY = y [i];
				}
			}
		}
	}

	public delegate void MonsterCreateCallBack(int monsterId, GameObject monsterObj);
	public delegate void MonsterDisappearCallBack (int monsterId, GameObject monsterObj, int type);
	public delegate void HeroCreateCallBack(int heroId, GameObject heroObj);
	public delegate void OnBulletMoveComplete(int heroId, int monsterId, GameObject bullet);
	public delegate void OnFireCallBack(int heroId, int monsterId, int forward);
	public delegate void OnFireCompleteCallBack(int heroId);

	public MonsterCreateCallBack onMonsterCreateCallBack = null;
	public MonsterDisappearCallBack onMonsterMoveOverCallBack = null;
	public HeroCreateCallBack onHeroCreateCallBack = null;
	public OnBulletMoveComplete onBulletMoveComplete = null;
	public OnFireCallBack onFireCallBack = null;
	public OnFireCompleteCallBack onFireCompleteCallBack = null;

	public GameObject targetIcon;

	public Transform bulletRoot;

	public int targetMonsterId;
	
	public bool _bQuitBattle = false;

	public int MapX = 0;
	public int MapY = 0;
	
	public int talkMonsterId = 0;
	public GameObject talkObj;

	float deltaTime = 0f;
	
	MonsterSystem monsterSystem;
	BulletSystem bulletSystem;
	HeroSystem heroSystem;

	public bool _bPause = true;
	public Dictionary<int, GameObject> _dicModelPreload = new Dictionary<int, GameObject>();

	public Dictionary<HeroId, HeroComponent> _dicHeroObject = new Dictionary<int, HeroComponent>();
	public Dictionary<MonsterId, MonsterComponent> _dicMonsterObject = new Dictionary<int, MonsterComponent>();

	public Dictionary<BulletId, GameObject> _dicBulletPreload = new Dictionary<int, GameObject>();
	public Dictionary<BulletId, List<BulletComponent>> _dicBulletObject = new Dictionary<int, List<BulletComponent>>();
	public List<MapPath> _pathList = new List<MapPath> ();

	/// <summary>
	/// Resets the target and creates the subsystems before any other call can reach them.
	/// </summary>
	void Awake()
	{
		targetMonsterId = 0;
		monsterSystem = new MonsterSystem (this);
		bulletSystem = new BulletSystem (this);
		heroSystem = new HeroSystem (this);
	}

	/// <summary>
	/// Both InitData and ClearData drop monsters and active bullets. They differ only in whether
	/// heroes are initialised or cleared.
	/// </summary>
	public void InitData()
	{
		monsterSystem.ClearMonster ();
		bulletSystem.ClearActiveBullet ();
		heroSystem.InitHero ();
	}

	public void ClearData()
	{
		monsterSystem.ClearMonster ();
		bulletSystem.ClearActiveBullet ();
		heroSystem.ClearHero ();
	}

	/// <summary>
	/// For id "12" the pieces give "Effects/2D_Effects/Bullet/12.prefab".
	/// </summary>
	public string GetBulletPath(string id)
	{
		return BetterString.Builder ("Effects/2D_Effects/Bullet/", id, ".prefab");
	}

	/// <summary>
	/// For id "5" the pieces give "Models2D/5/5.prefab", with the id used as both folder and file
	/// name.
	/// </summary>
	public string GetModelPath(string id)
	{
		return BetterString.Builder ("Models2D/", id, "/" ,id, ".prefab");
	}

	public void CreateHero(int heroId, Transform parent, int uId, int modelId)
	{
		heroSystem.CreateHero (heroId, parent, uId, modelId);
	}

	public void DeleteHero(int uId)
	{
		heroSystem.DeleteHero (uId);
	}

	public void CreateMonster(int modelId, int monsterId, Transform parent, int uId, int pathId, float delayTime, Hashtable detailHash)
	{
		monsterSystem.CreateMonster (modelId, monsterId, parent, uId, pathId, delayTime, detailHash);
	}

	public void CreateBullet(int heroId, int bulletType, int bulletId, float param1, Transform parent, int count, float speed = 30, bool bSkillBullet = false)
	{
		bulletSystem.CreateBullet (heroId, bulletType, bulletId, param1, parent, count, speed, bSkillBullet);
	}

	public void FireBullet(int heroId, int bulletType, GameObject fromObj, GameObject toObj, int targetId, float args = 0, int status = BulletComponent.BulletStatus.InAttackAction, bool bSkillBullet = false, int randomX = 0, int randomY = 0)
	{
		bulletSystem.FireBullet (heroId, bulletType, fromObj, toObj, targetId, args, status, bSkillBullet, randomX, randomY);
	}

	public void AttackMonsterBySkill(int heroId, int monsterId, GameObject effect)
	{
	}

	/// <summary>
	/// Does nothing if either id is unknown. Towers with a pos5 fire point aim by angle. Other
	/// heroes fire straight from FirePos with an angle argument of 0. Either way the bullet is sent
	/// with status Flying, so it leaves at once.
	/// </summary>
	public void AttackMonster(int heroId, int monsterId, bool bSkillBullet = false, int randomX = 0, int randomY = 0)
	{
		if (_dicHeroObject.ContainsKey (heroId) == true)
		{
			if (_dicMonsterObject.ContainsKey (monsterId) == true)
			{
				HeroComponent hc = _dicHeroObject [heroId];
				int forward = 0;
				if (hc.pos5 != null)
				{
					// When the monster is left of FirePos, the tower is mirrored on x. Towers 102
					// and 201 are then shifted so the flipped art lines up.
					if (hc.FirePos.transform.position.x > _dicMonsterObject [monsterId].monsterObj.transform.position.x)
					{
						hc.towerObj.transform.localScale = new Vector3 (-1, 1, 1);

						if (hc.towerId == 102)
						{
							hc.towerObj.transform.localPosition = new Vector3 (14, 36, 0);
						}
						else if (hc.towerId == 201)
						{
							hc.towerObj.transform.localPosition = new Vector3 (10.8f, 16.9f, 0);
						}
						forward = 5;
					}
					else
					{
						hc.towerObj.transform.localScale = new Vector3 (1, 1, 1);

						if (hc.towerId == 102)
						{
							hc.towerObj.transform.localPosition = new Vector3 (8, 36, 0);
						}
						else if (hc.towerId == 201)
						{
							hc.towerObj.transform.localPosition = new Vector3 (3.6f, 16.9f, 0);
						}
						forward = 0;
					}
					GameObject parent = hc.GetFirePosByIndex (0);
					// Vector3.Angle gives 0 to 180 degrees between the fire point 0 direction and
					// the direction to the monster. The buckets below map it to fire point 0 to 4.
					// For example, 60 degrees gives fire point 1.
					float angle = Vector3.Angle (parent.transform.position - hc.FirePos.transform.position, _dicMonsterObject [monsterId].monsterObj.transform.position - hc.FirePos.transform.position);
					int fireIndex = 0;
					float zAngle = 0;
					if (angle <= 35)
					{
						fireIndex = 0;
					}
					else if (angle <= 85)
					{
						fireIndex = 1;
					}
					else if (angle <= 135)
					{
						fireIndex = 2;
					}
					else if (angle <= 170)
					{
						fireIndex = 3;
					}
					else
					{
						fireIndex = 4;
					}
					// The bullet rotation mirrors with the facing. At 60 degrees, zAngle is 30
					// when facing right (forward 0) and 150 when facing left (forward 5).
					if (forward == 0)
					{
						zAngle = 90 - angle;
					}
					else
					{
						zAngle = 90 + angle;
					}
					parent = hc.GetFirePosByIndex (fireIndex);
					FireBullet (hc.heroId, hc.bulletType, parent, _dicMonsterObject [monsterId].monsterObj, monsterId, zAngle, BulletComponent.BulletStatus.Flying, bSkillBullet, randomX, randomY);
				}
				else
				{
					FireBullet (hc.heroId, hc.bulletType, hc.FirePos, _dicMonsterObject [monsterId].monsterObj, monsterId, 0, BulletComponent.BulletStatus.Flying, bSkillBullet, randomX, randomY);
				}
			}
		}
	}

	public void PlayMonsterDie(int monsterId)
	{
		monsterSystem.PlayMonsterDie (monsterId);
	}

	public void PlayMonsterRelife(int monsterId)
	{
		monsterSystem.PlayMonsterRelife (monsterId);
	}

	/// <summary>
	/// Plays on model_c when the monster faces left or right and on model_z when it faces down. Any
	/// other facing, or a missing model, plays nothing.
	/// </summary>
	public void PlayMonsterAnimation(int monsterId, string animationName, int playTimes = -1)
	{
		if (_dicMonsterObject.ContainsKey(monsterId) == true)
		{
			if (_dicMonsterObject [monsterId].forward == Vector3.left || _dicMonsterObject [monsterId].forward == Vector3.right)
			{
				if (_dicMonsterObject [monsterId].model_c != null)
				{
					monsterSystem.PlayMosterAnimation (_dicMonsterObject [monsterId], animationName, _dicMonsterObject [monsterId].model_c, _dicMonsterObject [monsterId].type, playTimes);
				}
			}
			else if (_dicMonsterObject [monsterId].forward == Vector3.down)
			{
				if (_dicMonsterObject [monsterId].model_z != null)
				{
					monsterSystem.PlayMosterAnimation (_dicMonsterObject [monsterId], animationName, _dicMonsterObject [monsterId].model_z, _dicMonsterObject [monsterId].type, playTimes);
				}
			}
		}
	}

	public void DestroyMonster(int monsterId)
	{
		monsterSystem.DestroyMoster (monsterId);
	}

	/// <summary>
	/// Paths added before this call keep the size they were built with. Call it before
	/// AddMonsterPath.
	/// </summary>
	public void InitMapInfo(int sizeX, int sizeY)
	{
		_pathList.Clear ();
		MapX = sizeX;
		MapY = sizeY;
	}

	public void AddMonsterPath(int[] arrayX, int[] arrayY, int loopIndex = -1)
	{
		_pathList.Add (new MapPath(arrayX, arrayY, MapX, MapY, loopIndex));
	}

	public bool IsMonsterExist(int monsterId)
	{
		return _dicMonsterObject.ContainsKey (monsterId);
	}

	public void SetBulletToFly(int heroId)
	{
		bulletSystem.SetActiveBulletToFly (heroId);
	}

	public void SetMonsterPositionByIndex(int monsterId, int index)
	{
		monsterSystem.SetMonsterPositionByIndex (monsterId, index);
	}

	/// <summary>
	/// This changes the global scale, so the scaled Time.deltaTime used by Update and by the movers
	/// slows or speeds up with it.
	/// </summary>
	public void SetTimeScale(float value)
	{
		Time.timeScale = value;
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing moves until something external sets _bPause to false.
		if (_bPause == true)
		{
			return;
		}
		deltaTime = Time.deltaTime;
		monsterSystem.Update (deltaTime);
		heroSystem.Update (deltaTime);
		bulletSystem.Update (deltaTime);
	}
}
