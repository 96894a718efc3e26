/*
 * Shows floating combat numbers (damage, magic damage, critical, heal, dodge and immunity) above
 * battle roles on a world-space canvas. Battle events are mapped to a number type and passed to
 * CreateHurt. CreateHurt takes a text object from that type's pool and queues it under the target
 * role id. Update releases queued numbers one per role at least 0.15 seconds apart and starts
 * their DOTween animations. When an animation finishes, the object is reset and returned to its
 * pool. InitData must run before events arrive, and clearData stops everything.
 */
using battleBaseDefine;
using battleClient;
using battleClient.playerControl;
using DG.Tweening;
using SLua;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Utils;

/// <summary>
/// Singleton that owns the pooled number objects. Each number type has an idle list and an in-use
/// list, and the same HurtProperty moves between them.
/// </summary>
[CustomSingletonLuaClass]
public class Battle3DHurtManager : Singleton<Battle3DHurtManager>
{
    /// <summary>
    /// Template objects found in the loaded battle scene. Every pooled number is instantiated from
    /// one of these four templates.
    /// </summary>
    private GameObject _HurtPrefab = null;
    private GameObject _ReHpPrefab = null;
    private GameObject _MissPrefab = null;
    private GameObject _MagicPrefab = null;

    /// <summary>
    /// World-space canvas that parents every number object. It is created by InitRoot and destroyed
    /// by clearData.
    /// </summary>
    private GameObject _hurtRoot = null;

    /// <summary>
    /// Idle and in-use lists for plain damage and critical numbers, and for any type with no pool
    /// of its own.
    /// </summary>
    private List<HurtProperty> _listUnUseHurt;
    private List<HurtProperty> _listUseHurt;

    private List<HurtProperty> _listUnUseReHp;
    private List<HurtProperty> _listUseReHp;

    private List<HurtProperty> _listUnUseMiss;
    private List<HurtProperty> _listUseMiss;

    private List<HurtProperty> _listUnUseMagic;
    private List<HurtProperty> _listUseMagic;

    /// <summary>
    /// Per-role queue of created numbers that are still waiting to play. Update drains it one entry
    /// at a time.
    /// </summary>
    private Dictionary<int, List<HurtProperty>> _dicRoleHurt;

    /// <summary>
    /// Stays false before InitData and after clearData. Update and HurtActionComplete do nothing
    /// while it is false.
    /// </summary>
    private bool bGameStart = false;

    /// <summary>
    /// A role key whose controller has gone. It is recorded during enumeration and removed
    /// afterwards, because changing the dictionary mid-enumeration would break the enumerator.
    /// </summary>
    private int idRoleToRemove = 0;

    /// <summary>
    /// Order matters here. Prefabs must be found before the pool instantiates from them, and the
    /// root must exist to parent the objects. The pool lists must exist before event handlers can
    /// call CreateHurt.
    /// </summary>
    public void InitData()
    {
        InitPrefab();
        InitRoot();

        InitHurtObjectPool();

        registerBattleEvents();

        bGameStart = true;
    }

    /// <summary>
    /// Tears down one battle. Playing transform tweens are killed and their entries flagged
    /// bReslease. All lists are cleared, the root and its children are destroyed, and the events
    /// are unregistered.
    /// </summary>
    public void clearData()
    {
        // Cleared first, so that tween callbacks firing during teardown return early from
        // HurtActionComplete.
        bGameStart = false;

        _HurtPrefab = null;
        _ReHpPrefab = null;
        _MissPrefab = null;
        _MagicPrefab = null;

        for (int i = 0; i < _listUseHurt.Count; i++)
        {
            if (_listUseHurt[i] != null)
            {
                _listUseHurt[i].hurtObj.transform.DOKill();
                _listUseHurt[i].bReslease = true;
            }
        }

        _listUnUseHurt.Clear();
        _listUseHurt.Clear();

        for (int i = 0; i < _listUseReHp.Count; i++)
        {
            if (_listUseReHp[i] != null)
            {
                _listUseReHp[i].hurtObj.transform.DOKill();
                _listUseReHp[i].bReslease = true;
            }
        }

        _listUnUseReHp.Clear();
        _listUseReHp.Clear();

        for (int i = 0; i < _listUseMiss.Count; i++)
        {
            if (_listUseMiss[i] != null)
            {
                _listUseMiss[i].hurtObj.transform.DOKill();
                _listUseMiss[i].bReslease = true;
            }
        }

        _listUnUseMiss.Clear();
        _listUseMiss.Clear();

        for (int i = 0; i < _listUseMagic.Count; i++)
        {
            if (_listUseMagic[i] != null)
            {
                _listUseMagic[i].hurtObj.transform.DOKill();
                _listUseMagic[i].bReslease = true;
            }
        }

        _listUnUseMagic.Clear();
        _listUseMagic.Clear();

        _dicRoleHurt.Clear();

        // Destroying the root also destroys every pooled number object, because they are all its
        // children.
        UnityEngine.Object.Destroy(_hurtRoot);
        _hurtRoot = null;

        removeBattleEvents();
    }

    /// <summary>
    /// Looks up the four text templates by their scene paths. A path that is not found leaves the
    /// matching field null.
    /// </summary>
    private void InitPrefab()
    {
        _HurtPrefab = GameObject.Find("Scene/World/Battle3DSceneWin(Clone)/HurtText");
        _ReHpPrefab = GameObject.Find("Scene/World/Battle3DSceneWin(Clone)/ReHpText");
        _MissPrefab = GameObject.Find("Scene/World/Battle3DSceneWin(Clone)/MissText");
        _MagicPrefab = GameObject.Find("Scene/World/Battle3DSceneWin(Clone)/HurtMagicText");
    }

    /// <summary>
    /// Builds the root only when none exists. It becomes a world-space Canvas on the HP layer,
    /// aligned to the scene camera: it copies the camera's rotation and position and takes its
    /// scale from UIRoot/SceneCameraScale.
    /// </summary>
    private void InitRoot()
    {
        GameObject goScene = GameObject.Find("Scene/World");

        if (null == _hurtRoot)
        {
            _hurtRoot = new GameObject();
            _hurtRoot.transform.SetParent(goScene.transform);
            _hurtRoot.transform.name = "HurtRoot";
            _hurtRoot.transform.localPosition = Vector3.zero;
            _hurtRoot.layer = LayerMask.NameToLayer("HP");

            Canvas tmpCanvas = _hurtRoot.AddComponent<Canvas>();

            tmpCanvas.renderMode = RenderMode.WorldSpace;

            tmpCanvas.worldCamera = Scene.StartUpScene._sceneCamera;

            GameObject go = GameObject.Find("UIRoot/SceneCameraScale");

            _hurtRoot.transform.localEulerAngles = Scene.StartUpScene._sceneCamera.transform.localEulerAngles;
            _hurtRoot.transform.localScale = go.transform.localScale;
            _hurtRoot.transform.localPosition = Scene.StartUpScene._sceneCamera.transform.localPosition;
        }
    }

    /// <summary>
    /// Lists are created only when null, so later battles reuse the lists that clearData emptied.
    /// Each call preloads 10 damage and 10 magic objects, plus 5 heal and 5 miss objects.
    /// </summary>
    private void InitHurtObjectPool()
    {
        if (null == _listUnUseHurt)
        {
            _listUnUseHurt = new List<HurtProperty>();
        }

        if (null == _listUseHurt)
        {
            _listUseHurt = new List<HurtProperty>();
        }

        if (null == _listUnUseReHp)
        {
            _listUnUseReHp = new List<HurtProperty>();
        }

        if (null == _listUseReHp)
        {
            _listUseReHp = new List<HurtProperty>();
        }

        if (null == _listUnUseMiss)
        {
            _listUnUseMiss = new List<HurtProperty>();
        }

        if (null == _listUseMiss)
        {
            _listUseMiss = new List<HurtProperty>();
        }

        if (null == _listUnUseMagic)
        {
            _listUnUseMagic = new List<HurtProperty>();
        }

        if (null == _listUseMagic)
        {
            _listUseMagic = new List<HurtProperty>();
        }

        if (null == _dicRoleHurt)
        {
            _dicRoleHurt = new Dictionary<int, List<HurtProperty>>();
        }

        for (int i = 0; i < 10; i++)
        {
            GameObject hurtObj = UnityEngine.Object.Instantiate(_HurtPrefab, _hurtRoot.transform);
            hurtObj.gameObject.SetActive(true);

            // Idle objects stay active but are parked at local (10000, 10000, 0), far out of view,
            // instead of being deactivated.
            hurtObj.transform.localPosition = new Vector3(10000, 10000, 0);
            HurtProperty tmpProperty = new HurtProperty
            {
                hurtObj = hurtObj,
                roleId = 0,
                initialScale = hurtObj.transform.localScale,
                startTime = 0,
                startPos = Vector3.zero,
                bReslease = false,
                bMiss = false,
                bShake = false,
                type = ENumberType.eAtk
            };
            _listUnUseHurt.Add(tmpProperty);


            GameObject hurtMagicObj = UnityEngine.Object.Instantiate(_MagicPrefab, _hurtRoot.transform);
            hurtMagicObj.gameObject.SetActive(true);

            hurtMagicObj.transform.localPosition = new Vector3(10000, 10000, 0);
            HurtProperty tmpMagicProperty = new HurtProperty
            {
                hurtObj = hurtMagicObj,
                roleId = 0,
                initialScale = hurtMagicObj.transform.localScale,
                startTime = 0,
                startPos = Vector3.zero,
                bReslease = false,
                bMiss = false,
                bShake = false,
                type = ENumberType.eAtk
            };
            _listUnUseMagic.Add(tmpMagicProperty);
        }


        for (int i = 0; i < 5; i++)
        {
            GameObject reHpObj = UnityEngine.Object.Instantiate(_ReHpPrefab, _hurtRoot.transform);
            reHpObj.gameObject.SetActive(true);

            reHpObj.transform.localPosition = new Vector3(10000, 10000, 0);
            HurtProperty tmpProperty = new HurtProperty
            {
                hurtObj = reHpObj,
                roleId = 0,
                initialScale = reHpObj.transform.localScale,
                startTime = 0,
                startPos = Vector3.zero,
                bReslease = false,
                bMiss = false,
                bShake = false,
                type = ENumberType.eAtk
            };

            _listUnUseReHp.Add(tmpProperty);


            GameObject missObj = UnityEngine.Object.Instantiate(_MissPrefab, _hurtRoot.transform);
            missObj.gameObject.SetActive(true);

            missObj.transform.localPosition = new Vector3(10000, 10000, 0);
            HurtProperty tmpMissProperty = new HurtProperty
            {
                hurtObj = missObj,
                roleId = 0,
                initialScale = missObj.transform.localScale,
                startTime = 0,
                startPos = Vector3.zero,
                bReslease = false,
                bMiss = false,
                bShake = false,
                type = ENumberType.eAtk
            };

            _listUnUseMiss.Add(tmpMissProperty);
        }
    }


    /// <summary>
    /// Creates a number for a role without showing it. The object is labelled, stamped with role,
    /// type and position, and appended to the role's queue. Update later plays it with
    /// HurtStartToAction.
    /// </summary>
    public void CreateHurt(int roleId, ENumberType type, int hurtValue)
    {
        HurtProperty hurtProperty;

        // Off-screen default, used when the role has no controller. HurtStartToAction recomputes
        // the position anyway if the controller exists by then.
        Vector3 startPos = new Vector3(10000, 10000, 0);

        BattlePlayerController playerCtrl = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerCtrl(roleId);
        if (null != playerCtrl)
        {
            Transform hurtPointInfo = playerCtrl.DynNumberPoint;
            startPos = HurtPositionToReal(hurtPointInfo.position);
        }


        // Picks the pool by type. An idle object is taken from the front of the list. When the
        // pool is empty, a new object is instantiated, so the pool grows to the peak demand.
        // Either way the object goes on that type's in-use list.
        switch (type)
        {
            case ENumberType.eAtk:
            case ENumberType.eHurt:
            case ENumberType.eCrit:
                if (_listUnUseHurt.Count > 0)
                {
                    hurtProperty = _listUnUseHurt[0];
                    _listUnUseHurt.RemoveAt(0);
                }
                else
                {
                    GameObject hurtObj = UnityEngine.Object.Instantiate(_HurtPrefab, _hurtRoot.transform);
                    hurtObj.gameObject.SetActive(true);

                    hurtObj.transform.localPosition = new Vector3(10000, 10000, 0);
                    hurtProperty = new HurtProperty
                    {
                        hurtObj = hurtObj,
                        initialScale = hurtObj.transform.localScale
                    };

                }
                _listUseHurt.Add(hurtProperty);
                break;
            case ENumberType.eMagicHurt:
                if (_listUnUseMagic.Count > 0)
                {
                    hurtProperty = _listUnUseMagic[0];
                    _listUnUseMagic.RemoveAt(0);
                }
                else
                {
                    GameObject hurtMagicObj = UnityEngine.Object.Instantiate(_MagicPrefab, _hurtRoot.transform);
                    hurtMagicObj.gameObject.SetActive(true);

                    hurtMagicObj.transform.localPosition = new Vector3(10000, 10000, 0);
                    hurtProperty = new HurtProperty
                    {
                        hurtObj = hurtMagicObj,
                        initialScale = hurtMagicObj.transform.localScale
                    };
                }

                _listUseMagic.Add(hurtProperty);

                break;
            case ENumberType.eDodge:
                {
                    if (_listUnUseMiss.Count > 0)
                    {
                        hurtProperty = _listUnUseMiss[0];
                        _listUnUseMiss.RemoveAt(0);
                    }
                    else
                    {
                        GameObject missObj = UnityEngine.Object.Instantiate(_MissPrefab, _hurtRoot.transform);
                        missObj.gameObject.SetActive(true);

                        missObj.transform.localPosition = new Vector3(10000, 10000, 0);
                        hurtProperty = new HurtProperty
                        {
                            hurtObj = missObj,
                            initialScale = missObj.transform.localScale
                        };

                    }
                    _listUseMiss.Add(hurtProperty);
                }
                break;
            case ENumberType.eHeal:
                if (_listUnUseReHp.Count > 0)
                {
                    hurtProperty = _listUnUseReHp[0];
                    _listUnUseReHp.RemoveAt(0);
                }
                else
                {
                    GameObject reHpObj = UnityEngine.Object.Instantiate(_ReHpPrefab, _hurtRoot.transform);
                    reHpObj.gameObject.SetActive(true);

                    reHpObj.transform.localPosition = new Vector3(10000, 10000, 0);
                    hurtProperty = new HurtProperty
                    {
                        hurtObj = reHpObj,
                        initialScale = reHpObj.transform.localScale
                    };
                }
                _listUseReHp.Add(hurtProperty);
                break;
            // eImmunity and any other type not listed above fall through to this branch.
            default:
                if (_listUnUseHurt.Count > 0)
                {
                    hurtProperty = _listUnUseHurt[0];
                    _listUnUseHurt.RemoveAt(0);
                }
                else
                {
                    GameObject tmpObj = UnityEngine.Object.Instantiate(_HurtPrefab, _hurtRoot.transform);
                    tmpObj.gameObject.SetActive(true);

                    tmpObj.transform.localPosition = new Vector3(10000, 10000, 0);
                    hurtProperty = new HurtProperty
                    {
                        hurtObj = tmpObj,
                        initialScale = tmpObj.transform.localScale
                    };

                }
                _listUseHurt.Add(hurtProperty);
                break;
        }

        bool tmpShake = false;
        bool tmpMiss = false;

        // Sets the label. Damage values are negated for display: hurtValue 120 shows "-120".
        switch (type)
        {
            case ENumberType.eAtk:
            case ENumberType.eHurt:
            case ENumberType.eMagicHurt:
                {
                    Text txt = hurtProperty.hurtObj.GetComponent<Text>();
                    txt.text = string.Empty;
                    txt.text = (-hurtValue).ToString();
                }

                break;
            // A critical hit gets a prefix followed by the negated value, and is flagged to shake
            // in HurtStartToAction.
            case ENumberType.eCrit:
                {
                    tmpShake = true;
                    Text txt = hurtProperty.hurtObj.GetComponent<Text>();
                    txt.text = "暴击  ";
                    txt.text = txt.text + (-hurtValue).ToString();
                }
                break;
            // A dodge keeps the template text and only sets the miss flag, which selects the
            // grow-and-fade animation.
            case ENumberType.eDodge:
                tmpMiss = true;
                break;
            case ENumberType.eImmunity:
                {
                    Text txt = hurtProperty.hurtObj.GetComponent<Text>();
                    txt.text = "免疫";
                }
                break;
            // Text is written only when hurtValue is zero or below. For example, -30 shows "+30".
            case ENumberType.eHeal:
                {
                    Text txt = hurtProperty.hurtObj.GetComponent<Text>();
                    txt.text = string.Empty;
                    if (hurtValue <= 0)
                    {
                        txt.text = txt.text + "+" + (-hurtValue).ToString();
                    }
                }
                break;
        }

        hurtProperty.startTime = UtilTools.GetCurrentTime();
        hurtProperty.startPos = startPos;
        hurtProperty.roleId = roleId;
        hurtProperty.bMiss = tmpMiss;
        hurtProperty.bShake = tmpShake;
        hurtProperty.type = type;

        // Numbers for the same role queue in creation order, so a burst of hits is shown one after
        // another rather than stacked.
        if (!_dicRoleHurt.ContainsKey(hurtProperty.roleId))
        {
            _dicRoleHurt[hurtProperty.roleId] = new List<HurtProperty>();
        }
        _dicRoleHurt[hurtProperty.roleId].Add(hurtProperty);
    }

    /// <summary>
    /// Each call walks all role queues. For each role, the first queued number plays if more than
    /// 0.15 seconds have passed since the controller's LastHurtTimes. If a role's controller is
    /// missing, its queued numbers go straight back to their pools.
    /// </summary>
    private void Update()
    {
        if (!bGameStart)
        {
            return;
        }

        idRoleToRemove = 0;

        Dictionary<int, List<HurtProperty>>.Enumerator enumerator = _dicRoleHurt.GetEnumerator();
        // Loops by count while advancing the enumerator manually. The dictionary is not modified
        // inside the loop.
        for (int i = 0; i < _dicRoleHurt.Count; i++)
        {
            if (enumerator.MoveNext())
            {
                List<HurtProperty> tmpListHurt = enumerator.Current.Value;
                if (null != tmpListHurt)
                {
                    if (tmpListHurt.Count > 0)
                    {
                        double tmpCurrentTime = UtilTools.GetCurrentTime();

                        BattlePlayerController playerCtrl = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerCtrl(enumerator.Current.Key);

                        if (null != playerCtrl)
                        {
                            // Throttle per role. With hits queued at once, they show at about 0.15
                            // second intervals, and at most one per role in a single call.
                            if (tmpCurrentTime - playerCtrl.LastHurtTimes > 0.15F)
                            {
                                playerCtrl.LastHurtTimes = UtilTools.GetCurrentTime();

                                HurtStartToAction(tmpListHurt[0]);
                                tmpListHurt.RemoveAt(0);
                            }
                        }
                        else
                        {
                            idRoleToRemove = enumerator.Current.Key;

                            for (int k = 0; k < tmpListHurt.Count; k++)
                            {
                                HurtActionComplete(tmpListHurt[k]);
                            }

                            tmpListHurt.Clear();
                        }
                    }
                }
            }
        }

        if (0 != idRoleToRemove)
        {
            _dicRoleHurt.Remove(idRoleToRemove);
        }
    }

    /// <summary>
    /// Marks the number as playing and moves it to the role's current number point. It is drawn
    /// above sibling numbers. Then one of three animations is chosen: a critical shake then rise, a
    /// dodge grow-and-fade, or a plain rise.
    /// </summary>
    private void HurtStartToAction(HurtProperty hurtProperty)
    {
        hurtProperty.bPlaying = true;

        hurtProperty.startTime = UtilTools.GetCurrentTime();

        // Last sibling in the canvas renders on top, so the newest number covers older ones.
        hurtProperty.hurtObj.transform.SetAsLastSibling();

        BattlePlayerController playerCtrl = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerCtrl(hurtProperty.roleId);

        if (null != playerCtrl)
        {
            Vector3 startPos = new Vector3(10000, 10000, 0);

            Transform hurtPointInfo = playerCtrl.DynNumberPoint;

            startPos = HurtPositionToReal(hurtPointInfo.position);
            hurtProperty.startPos = startPos;
        }

        hurtProperty.hurtObj.transform.position = hurtProperty.startPos;
        hurtProperty.hurtObj.gameObject.SetActive(true);

        // Critical sequence: scale to 2 over 0.2 s, shake for 0.2 s, settle to 1.5 over 0.2 s,
        // then rise and fade like a normal number.
        if (hurtProperty.bShake)
        {
            Sequence tmpSeq = DOTween.Sequence();

            tmpSeq.Append(hurtProperty.hurtObj.transform.DOScale(2f, 0.2f));
            tmpSeq.Append(hurtProperty.hurtObj.transform.DOShakePosition(0.2f, 2, 50, 250, false, true));
            tmpSeq.Append(hurtProperty.hurtObj.transform.DOScale(1.5f, 0.2f).OnComplete(() =>
            {
                HurtActionStart(hurtProperty);
            }));
        }
        else
        {
            // Dodge: grows to 3x over 0.8 s linearly while fading out from 0.3 s to 0.8 s. It
            // returns to its pool without rising.
            if (hurtProperty.bMiss)
            {
                hurtProperty.hurtObj.transform.DOScale(3f, 0.8f).SetEase(Ease.Linear);
                hurtProperty.hurtObj.GetComponent<CanvasGroup>().DOFade(0, 0.5f).SetDelay(0.3f).OnComplete(() =>
               {
                   HurtActionComplete(hurtProperty);
               });
            }
            else
            {
                HurtActionStart(hurtProperty);
            }
        }
    }

    /// <summary>
    /// Moves up 60 local units with an OutQuad ease over 0.8 s. The fade starts after 0.3 s and
    /// lasts 0.5 s, so both end together at 0.8 s, when the object goes back to its pool.
    /// </summary>
    private void HurtActionStart(HurtProperty hurtProperty)
    {
        hurtProperty.hurtObj.transform.DOLocalMoveY(hurtProperty.hurtObj.transform.localPosition.y + 60, 0.8f).SetEase(Ease.OutQuad);
        hurtProperty.hurtObj.GetComponent<CanvasGroup>().DOFade(0, 0.5f).SetDelay(0.3f).OnComplete(() =>
        {
            HurtActionComplete(hurtProperty);
        });
    }

    /// <summary>
    /// Resets an object for reuse: it is parked off-screen, its alpha is restored to 1 and its
    /// original scale put back, and its flags are cleared. It then moves from the in-use list to
    /// the idle list chosen by its type, using the same mapping as CreateHurt.
    /// </summary>
    private void HurtActionComplete(HurtProperty hurtProperty)
    {
        // After clearData the lists are already empty and the objects destroyed, so late tween
        // callbacks must not touch them.
        if (!bGameStart)
        {
            return;
        }

        hurtProperty.hurtObj.transform.localPosition = new Vector3(10000, 10000, 0);
        hurtProperty.hurtObj.GetComponent<CanvasGroup>().alpha = 1;

        hurtProperty.hurtObj.transform.localScale = hurtProperty.initialScale;

        hurtProperty.roleId = 0;
        hurtProperty.startPos = new Vector3(10000, 10000, 0);
        hurtProperty.startTime = 0;
        hurtProperty.bPlaying = false;
        hurtProperty.bMiss = false;
        hurtProperty.bShake = false;

        switch (hurtProperty.type)
        {
            case ENumberType.eAtk:
            case ENumberType.eHurt:
            case ENumberType.eCrit:
                _listUseHurt.Remove(hurtProperty);
                _listUnUseHurt.Add(hurtProperty);
                break;
            case ENumberType.eMagicHurt:
                _listUseMagic.Remove(hurtProperty);
                _listUnUseMagic.Add(hurtProperty);
                break;
            case ENumberType.eDodge:
                _listUseMiss.Remove(hurtProperty);
                _listUnUseMiss.Add(hurtProperty);
                break;
            case ENumberType.eHeal:
                _listUseReHp.Remove(hurtProperty);
                _listUnUseReHp.Add(hurtProperty);
                break;
            default:
                _listUseHurt.Remove(hurtProperty);
                _listUnUseHurt.Add(hurtProperty);
                break;
        }
    }

    /// <summary>
    /// Shifts a world position 110 units toward the camera along the root's X tilt. At 30 degrees,
    /// sin is 0.5, giving y + 55, and cos is about 0.866, giving z - 95.3. This puts the number in
    /// front of the model.
    /// </summary>
    private Vector3 HurtPositionToReal(Vector3 pos)
    {
        Vector3 vec3 = pos;
        float angleX = _hurtRoot.transform.localEulerAngles.x * Mathf.PI / 180f;
        float yOffset = 110 * Mathf.Sin(angleX);
        float zOffset = 110 * Mathf.Cos(angleX);
        vec3 = new Vector3(0, yOffset, -zOffset) + pos;

        return vec3;
    }

    /// <summary>
    /// Maps a hit event to a number type. A positive hurt from a camp-1 attacker becomes eHurt for
    /// a normal attack, otherwise eMagicHurt. From a camp-2 attacker it becomes eAtk, otherwise
    /// eMagicHurt. A hurt of zero or less becomes eHeal.
    /// </summary>
    private void onPlayerHurtEventHandle(BattleEventArgs args)
    {
        // Event fields: iData1 is the attacker, iData2 is the target that shows the number, iData3
        // is the amount, and iData4 is the skill used to detect normal attacks.
        int ownPlayerID = args.iData1;
        int playerID = args.iData2;
        int hurt = args.iData3;
        bool isCrit = args.bData1;
        int skillId = args.iData4;
        bool isMagicHurt = args.bData2;

        bool isNormalAtk = false;
        battleServer.skill.SkillDynamicObject targetSkillObj = Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(skillId);
        if (null != targetSkillObj && targetSkillObj.isNormalAtkSkill())
        {
            isNormalAtk = true;
        }

        // Stays eAtk when hurt is positive but the attacker's data or camp matches neither case.
        ENumberType numberType = ENumberType.eAtk;
        if (hurt > 0)
        {
            battleServer.player.PlayerDataBase ownerPlayer = Singleton<Battle3DManager>.getInstance().PlayerDataMgr.getPlayerData(ownPlayerID);
            if (null != ownerPlayer)
            {
                if (ownerPlayer.UserCamp == battleBaseDefine.EUserCamp.eCamp1)
                {
                    if (isNormalAtk)
                    {
                        numberType = ENumberType.eHurt;
                    }
                    else
                    {
                        numberType = ENumberType.eMagicHurt;
                    }
                }

                if (ownerPlayer.UserCamp == battleBaseDefine.EUserCamp.eCamp2)
                {
                    if (isNormalAtk)
                    {
                        numberType = ENumberType.eAtk;
                    }
                    else
                    {
                        numberType = ENumberType.eMagicHurt;
                    }
                }
            }
        }
        else
        {
            numberType = ENumberType.eHeal;
        }

        // Critical overrides every earlier choice, including heal. A critical heal therefore uses
        // the damage pool with the critical label.
        if (isCrit)
        {
            numberType = ENumberType.eCrit;
        }

        CreateHurt(playerID, numberType, hurt);
    }

    /// <summary>
    /// Like onPlayerHurtEventHandle, but ignores camp and the critical flag. A normal attack gives
    /// eAtk and anything else eMagicHurt. Only a strictly negative amount becomes eHeal, so 0 shows
    /// as attack text "0".
    /// </summary>
    private void onPlayerRealHurtEventHandle(BattleEventArgs args)
    {
        Debug.Log("skill bug ---------onPlayerRealHurtEventHandle  idPlayer=" + args.iData1.ToString() + ",  idTarget=" + args.iData2.ToString());

        int ownPlayerID = args.iData1;
        int playerID = args.iData2;
        int hurt = args.iData3;
        bool isCrit = args.bData1;
        int skillId = args.iData4;
        bool isMagicHurt = args.bData2;    //是否法术伤害

        bool isNormalAtk = false;
        battleServer.skill.SkillDynamicObject targetSkillObj = Singleton<Battle3DManager>.getInstance().SkillDynDataMgr.getSkillDynObj(skillId);
        if (null != targetSkillObj && targetSkillObj.isNormalAtkSkill())
        {
            isNormalAtk = true;
        }

        ENumberType numberType = ENumberType.eAtk;
        if (isNormalAtk)
        {
            numberType = ENumberType.eAtk;
        }
        else
        {
            numberType = ENumberType.eMagicHurt;
        }

        if (hurt < 0)
        {
            numberType = ENumberType.eHeal;
        }

        CreateHurt(playerID, numberType, hurt);
    }

    /// <summary>
    /// Dodge events carry the dodging role in iData1. The value is unused because dodge text is not
    /// rewritten.
    /// </summary>
    private void onPlayerDodgeEventHandle(BattleEventArgs args)
    {
        int playerID = args.iData1;

        CreateHurt(playerID, ENumberType.eDodge, 0);
    }

    /// <summary>
    /// Immunity events carry the immune role in iData1.
    /// </summary>
    private void onPlayerHurtImmunityEventHandle(BattleEventArgs args)
    {
        int playerID = args.iData1;

        // Immunity takes its object from the plain damage pool and shows its own marker.
        CreateHurt(playerID, ENumberType.eImmunity, 0);
    }

    /// <summary>
    /// Coroutine that tints a living role's model dark red for 0.2 s, then restores white. Death is
    /// checked both before tinting and before restoring, so a role that died in between keeps
    /// whatever color it has.
    /// </summary>
    private IEnumerator RolePlayAttackedColor(int roleid)
    {
        battleClient.playerControl.BattlePlayerController playerCtrl = Singleton<Battle3DManager>.getInstance().BattlePlayerMgr.getPlayerCtrl(roleid);
        if (null != playerCtrl)
        {
            if (!playerCtrl.Dead)
            {
                playerCtrl.ModelData.SetColor(new Vector3(0.2f, 0.0f, 0.0f));
            }
        }

        yield return new WaitForSeconds(0.2f);

        if (null != playerCtrl)
        {
            if (!playerCtrl.Dead)
            {
                playerCtrl.ModelData.SetColor(new Vector3(1f, 1f, 1f));
            }
        }
    }

    /// <summary>
    /// Subscribes the four handlers. removeBattleEvents must pass the same method groups to
    /// unsubscribe them.
    /// </summary>
    void registerBattleEvents()
    {
        battleBaseDefine.BattleEventsManager.RegisterEvent(battleBaseDefine.BattleEventID.PLAYER_HURT, onPlayerHurtEventHandle);
        battleBaseDefine.BattleEventsManager.RegisterEvent(battleBaseDefine.BattleEventID.PLAYER_REAL_HURT, onPlayerRealHurtEventHandle);
        battleBaseDefine.BattleEventsManager.RegisterEvent(battleBaseDefine.BattleEventID.PLAYER_DODGE_ATTACK, onPlayerDodgeEventHandle);
        battleBaseDefine.BattleEventsManager.RegisterEvent(battleBaseDefine.BattleEventID.PLAYER_HURT_IMMUNITY, onPlayerHurtImmunityEventHandle);
    }

    void removeBattleEvents()
    {
        battleBaseDefine.BattleEventsManager.RemoveEvent(battleBaseDefine.BattleEventID.PLAYER_HURT, onPlayerHurtEventHandle);
        battleBaseDefine.BattleEventsManager.RemoveEvent(battleBaseDefine.BattleEventID.PLAYER_REAL_HURT, onPlayerRealHurtEventHandle);
        battleBaseDefine.BattleEventsManager.RemoveEvent(battleBaseDefine.BattleEventID.PLAYER_DODGE_ATTACK, onPlayerDodgeEventHandle);
        battleBaseDefine.BattleEventsManager.RemoveEvent(battleBaseDefine.BattleEventID.PLAYER_HURT_IMMUNITY, onPlayerHurtImmunityEventHandle);
    }
}
