/*
 * Keeps world-space health bars over battle roles, using one pool for camp-1 roles and another for
 * every other camp. InitData finds the two template bars in the scene and builds a canvas root
 * aligned with the scene camera. It then pre-creates 5 teammate bars and 10 enemy bars, hidden and
 * parked far away, and subscribes to HP-update events; clearData undoes all of this. RoleWantHP
 * moves a bar from a free list into a dictionary keyed by role id, creating one if the list is
 * empty, and RemoveRoleHP hides it and hands it back. Update moves each bar in use to its role's
 * bar anchor, and HP events set the fill to current over max.
 */
using System;
using System.Collections.Generic;
using Utils;
using UnityEngine;
using SLua;
using battleBaseDefine;
using battleServer.player;
using UnityEngine.UI;

[CustomSingletonLuaClass]
public class Battle3DHPManager : Singleton<Battle3DHPManager>
{
    /// <summary>
    /// Both templates are existing scene objects found by path, and every bar is a clone of one of
    /// them.
    /// </summary>
    private GameObject _TeammateHPPrefab;
    private GameObject _EnemyHPPrefab;

    private GameObject _hpRoot;
    /// <summary>
    /// A free bar sits in a list and a bar in use sits in a dictionary under its role id;
    /// RoleWantHP and RemoveRoleHP move a bar between the two, so it is in only one of them.
    /// </summary>
    private List<HPData> _listTeammateUnUseHP;
    private Dictionary<int, HPData> _dicTeammateUsedHP;
    private List<HPData> _listEnemyUnUseHP;
    private Dictionary<int, HPData> _dicEnemyUsedHP;

    /// <summary>
    /// The order matters because the pool clones the templates under the root, so both must exist
    /// first.
    /// </summary>
    public void InitData()
    {
        InitPrefab();

        InitRoot();

        InitHPObjectPool();

        registerBattleEvents();
    }

    /// <summary>
    /// Destroying the root also destroys every bar cloned under it, so the lists and dictionaries
    /// are emptied to drop those references. The templates are only unreferenced, not destroyed.
    /// This must follow InitData, which creates the collections.
    /// </summary>
    public void clearData()
    {
        this._TeammateHPPrefab = null;
        this._EnemyHPPrefab = null;
        UnityEngine.Object.Destroy(this._hpRoot);
        this._hpRoot = null;
        this._listTeammateUnUseHP.Clear();
        this._dicTeammateUsedHP.Clear();
        this._listEnemyUnUseHP.Clear();
        this._dicEnemyUsedHP.Clear();

        removeBattleEvents();
    }

    // 加载Prefab
    private void InitPrefab()
    {
        _TeammateHPPrefab = GameObject.Find("Scene/World/Battle3DSceneWin(Clone)/TeammateHPProgress");
        _EnemyHPPrefab = GameObject.Find("Scene/World/Battle3DSceneWin(Clone)/EnemyHPProgress");
    }

    /// <summary>
    /// 初始化Root
    /// </summary> 
    private void InitRoot()
    {
        GameObject sceneRoot = GameObject.Find("Scene/World");
        // The root is built only once, so a second InitData without clearData reuses the existing
        // one.
        if (_hpRoot == null)
        {
            _hpRoot = new GameObject();
            _hpRoot.transform.SetParent(sceneRoot.transform);
            _hpRoot.transform.name = "HPRoot";
            _hpRoot.transform.localPosition = Vector3.zero;
            _hpRoot.layer = LayerMask.NameToLayer("HP");

            // A world-space canvas lets each bar be placed directly at a role's world position.
            Canvas canvas = _hpRoot.AddComponent<Canvas>();
            canvas.renderMode = RenderMode.WorldSpace;
            canvas.worldCamera = Scene.StartUpScene._sceneCamera;
            // The root copies this object's local scale, so the bars follow the same scaling as
            // the scene camera.
            GameObject sceneCameraScale = GameObject.Find("UIRoot/SceneCameraScale");

            _hpRoot.transform.localEulerAngles = Scene.StartUpScene._sceneCamera.transform.localEulerAngles;//摄像机或HPRoot需要旋转角度", 要不然进入1个新场景时的这些头顶血条会部分丢失正确的渲染(丢失default 5个, 不影响动态的10个)
            _hpRoot.transform.localScale = sceneCameraScale.transform.localScale;
            _hpRoot.transform.localPosition = Scene.StartUpScene._sceneCamera.transform.localPosition; //摄像机或HPRoot需要改变位置(要不然进入1个新场景时的这些头顶血条会部分丢失正确的渲染(丢失default 5个, 不影响动态的10个))
        }
    }
    
    /// <summary>
    /// 根据初始规定大小，初始化角色头顶血条池
    /// </summary>
    private void InitHPObjectPool()
    {
        // Each collection is created only when absent, so a later InitData after clearData reuses
        // the emptied ones.
        if (_listTeammateUnUseHP == null)
        {
            _listTeammateUnUseHP = new List<HPData>();
        }
        if (_dicTeammateUsedHP == null)
        {
            _dicTeammateUsedHP = new Dictionary<int, HPData>();
        }
        if (_listEnemyUnUseHP == null)
        {
            _listEnemyUnUseHP = new List<HPData>();
        }
        if (_dicEnemyUsedHP == null)
        {
            _dicEnemyUsedHP = new Dictionary<int, HPData>();
        }

        // These counts are only the starting size, because RoleWantHP clones more bars when a free
        // list runs out.
        for (int i = 0; i < 5; i++)
        {
            HPData data = new HPData();
            data.hpprogress = GameObject.Instantiate(_TeammateHPPrefab, _hpRoot.transform).GetComponent<Slider>();
            data.roleid = 0;
            data.hpprogress.gameObject.layer = LayerMask.NameToLayer("HP");
            // Free bars are parked at (10000, 10000) and made inactive until a role claims them.
            data.hpprogress.transform.localPosition = new Vector3(10000f, 10000f, 0);
            data.hpprogress.gameObject.SetActive(false);
            _listTeammateUnUseHP.Add(data);
        }
        for (int i = 0; i < 10; i++)
        {
            HPData data = new HPData();
            data.hpprogress = GameObject.Instantiate(_EnemyHPPrefab, _hpRoot.transform).GetComponent<Slider>();
            data.roleid = 0;
            data.hpprogress.gameObject.layer = LayerMask.NameToLayer("HP");
            data.hpprogress.transform.localPosition = new Vector3(10000f, 10000f, 0);
            data.hpprogress.gameObject.SetActive(false);
            _listEnemyUnUseHP.Add(data);
        }
    }

    /// <summary>
    /// 角色血量更新
    /// </summary>
    /// <param name="args"></param>
    private void onPlayerHPEventHandle(BattleEventArgs args)
    {
        // The event carries the role id in iData1, current HP in fData1 and max HP in fData2. For
        // example, 30 and 120 give a fill of 0.25. A role that holds no bar is ignored.
        int roleid = args.iData1;
        float curhp = args.fData1;
        float maxhp = args.fData2;

        //设置血条
        if (_dicTeammateUsedHP.ContainsKey(roleid))//己方角色血条
        {
            Slider slider = _dicTeammateUsedHP[roleid].hpprogress;
            slider.value = curhp / maxhp;
        }
        else if (_dicEnemyUsedHP.ContainsKey(roleid))//敌方角色血条
        {
            Slider slider = _dicEnemyUsedHP[roleid].hpprogress;
            slider.value = curhp / maxhp;
        }
    }

    //激活使用角色的头顶血条
    public void RoleWantHP(int roleId)
    {
        PlayerDataManager playerDataManager = Singleton<Battle3DManager>.getInstance().PlayerDataMgr;
        // The role must have player data, because its camp is read below without a null check.
        PlayerDataBase data = playerDataManager.getPlayerData(roleId);

        HPData hpdata;
        List<HPData> listUnUseHP;
        Dictionary<int, HPData> dicUsedHP;

        // Only camp 1 uses the teammate pool, and any other camp falls to the enemy pool.
        if (data.UserCamp == EUserCamp.eCamp1)
        {
            listUnUseHP = _listTeammateUnUseHP;
            dicUsedHP = _dicTeammateUsedHP;
        }
        else
        {
            listUnUseHP = _listEnemyUnUseHP;
            dicUsedHP = _dicEnemyUsedHP;
        }

        // The first free bar is taken. If none is free, a new clone is made, and RemoveRoleHP
        // later adds it to the free list, so each pool grows to its peak use.
        if (listUnUseHP.Count > 0)
        {
            hpdata = listUnUseHP[0];
            // Dictionary.Add throws if the role already holds a bar, so a role must be released
            // before it asks again.
            dicUsedHP.Add(roleId, hpdata);
            listUnUseHP.RemoveAt(0);
        }
        else
        {
            GameObject hpPrefab;
            if (data.UserCamp == EUserCamp.eCamp1)
            {
                hpPrefab = _TeammateHPPrefab;
            }
            else
            {
                hpPrefab = _EnemyHPPrefab;
            }

            hpdata = new HPData();
            hpdata.hpprogress = GameObject.Instantiate(hpPrefab, _hpRoot.transform).GetComponent<Slider>();
            hpdata.hpprogress.gameObject.layer = LayerMask.NameToLayer("HP");
            dicUsedHP.Add(roleId, hpdata);
        }

        hpdata.hpprogress.gameObject.SetActive(true);

        // The fill is set at once from the role's own attributes instead of waiting for the next
        // HP event.
        PlayerDataBase battlePlayerData = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(roleId);
        float maxHP = battlePlayerData.getAttribute<float>((int)HeroData.HeroAttrType.HERO_ATTR_HP_MAX);     
        float HP = battlePlayerData.getAttribute<float>((int)HeroData.HeroAttrType.HERO_ATTR_CURRENT_HP);
        hpdata.hpprogress.value = HP / maxHP;
        hpdata.roleid = roleId;
        // If the role has no controller yet, the bar is not placed here and is left for Update to
        // place.
        battleClient.playerControl.BattlePlayerController tmpCtrl = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerCtrl(hpdata.roleid);
        if (tmpCtrl != null)
        {
            Transform hpBarPoint = tmpCtrl.HPBarPoint;//该挂血条的地方
            hpdata.hpprogress.transform.position = HPPositionToReal(hpBarPoint.position);
        }
    }

    //释放使用角色的头顶血条
    public void RemoveRoleHP(int roleId)
    {
        PlayerDataManager playerDataManager = Singleton<Battle3DManager>.getInstance().PlayerDataMgr;
        PlayerDataBase data = playerDataManager.getPlayerData(roleId);

        List<HPData> listUnUseHP;
        Dictionary<int, HPData> dicUsedHP;

        // A role whose data is gone is released from the pool that holds its bar.
        if (data != null ? data.UserCamp == EUserCamp.eCamp1 : _dicTeammateUsedHP.ContainsKey(roleId))
        {
            listUnUseHP = _listTeammateUnUseHP;
            dicUsedHP = _dicTeammateUsedHP;
        }
        else
        {
            listUnUseHP = _listEnemyUnUseHP;
            dicUsedHP = _dicEnemyUsedHP;
        }

        // An unknown role id does nothing, so a second release of the same role has no effect.
        if (dicUsedHP.ContainsKey(roleId))
        {
            HPData hpdata = dicUsedHP[roleId];
            // The bar is moved off to x 99999 and deactivated before it goes back to the pool.
            hpdata.hpprogress.transform.position = new UnityEngine.Vector3(99999f, 0, 0);
            dicUsedHP[roleId].hpprogress.gameObject.SetActive(false);

            // A freed bar goes to the end of the free list while RoleWantHP takes from the front,
            // so recently freed bars are reused last.
            listUnUseHP.Add(dicUsedHP[roleId]);

            dicUsedHP.Remove(roleId);
        }
    }


    //每帧都让角色的血条跟着角色移动(主要方式)
    private void Update()
    {
        //更新地方玩家
        Dictionary<int, HPData>.Enumerator enumerator = _dicEnemyUsedHP.GetEnumerator();
        // The loop is bounded by Count and advances the enumerator once per step, so each entry is
        // visited once. The dictionary must not be changed during the loop, or MoveNext throws.
        for (int i = 0; i < _dicEnemyUsedHP.Count; i++)
        {
            if (enumerator.MoveNext())
            {
                var entry = enumerator.Current;
                int roleid = entry.Key;
                HPData hpdata = _dicEnemyUsedHP[roleid];

                // A role without a controller keeps its bar where it was.
                battleClient.playerControl.BattlePlayerController tmpCtrl = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerCtrl(roleid);
                if (tmpCtrl != null)
                {
                    Transform hpBarPoint = tmpCtrl.HPBarPoint;//该挂血条的地方
                    hpdata.hpprogress.transform.position = HPPositionToReal(hpBarPoint.position);
                }
            }
        }

        //更新己方玩家
        Dictionary<int, HPData>.Enumerator enumerator_teammate = _dicTeammateUsedHP.GetEnumerator();
        for (int i = 0; i < _dicTeammateUsedHP.Count; i++)
        {
            if (enumerator_teammate.MoveNext())
            {
                var entry = enumerator_teammate.Current;
                int roleid = entry.Key;
                HPData hpdata = _dicTeammateUsedHP[roleid];

                battleClient.playerControl.BattlePlayerController tmpCtrl = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerCtrl(roleid);
                if (tmpCtrl != null)
                {
                    Transform hpBarPoint = tmpCtrl.HPBarPoint;//该挂血条的地方
                    hpdata.hpprogress.transform.position = HPPositionToReal(hpBarPoint.position);
                }
            }
        }
    }

    /// <summary>
    /// Moves the anchor 100 units along the root's tilt, opposite the root's forward, toward the
    /// camera whose rotation the root copied. With an x angle θ the offset is (0, 100 sin θ, −100
    /// cos θ); at θ = 30° that gives (0, 50, −86.6).
    /// </summary>
    private Vector3 HPPositionToReal(Vector3 pos)
    {
        Vector3 curpos = pos;//是摄像机或HPRoot需要调整的Y和Z

        float fRot = _hpRoot.transform.localEulerAngles.x * Mathf.PI / 180.0f;
        float yOffset = 100.0f * Mathf.Sin(fRot);
        float zOffset = 100.0f * Mathf.Cos(fRot);
        curpos = new Vector3(0, yOffset, -zOffset) + pos;

        return curpos;
    }

    /// <summary>
    /// 注册战斗消息事件
    /// </summary>
    private void registerBattleEvents()
    {
        // removeBattleEvents passes this same handler, which is how the subscription is later
        // matched and removed.
        BattleEventsManager.RegisterEvent(BattleEventID.PLAYER_HP_UPDATE, onPlayerHPEventHandle);

    }

    private void removeBattleEvents()
    {
        BattleEventsManager.RemoveEvent(BattleEventID.PLAYER_HP_UPDATE, onPlayerHPEventHandle);
    }
}
