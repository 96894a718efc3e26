/*
 * Pools, launches and moves bullets for the heroes. Each hero's bullets live in
 * manager._dicBulletObject under the hero's id, built by CreateBullet. FireBullet takes one idle
 * bullet, sets its path and length and adds it to _activeBullet; Update moves every active bullet
 * until it arrives, then plays its explosion and returns it to the pool. A bullet's status runs
 * from Created to InAttackAction (hidden, waiting for the hero's fire frame) or Flying, then
 * Dynamic (shown and moving), Finish, Explosion (only with a net_container effect) and back to
 * Created.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;
using RenneFen;

#pragma warning disable 169, 1692

class BulletSystem : BaseSystem
{
    private BulletComponent tempBc;
    private Vector3 tempPos;
    private float distance;
    /// <summary>
    /// Bullets currently in use, taken from the per-hero pools; entries leave it when they return
    /// to Created or when their hero's pool is gone.
    /// </summary>
    List<BulletComponent> _activeBullet = new List<BulletComponent>();
    public BulletSystem(Battle2DManager manager)
        : base(manager)
    {
    }
    public void SetBulletRotation(GameObject bullet, Vector3 toPos)
    {
    }
    /// <summary>
    /// Only forgets the tracked bullets; their statuses and objects are left as they are.
    /// </summary>
    public void ClearActiveBullet()
    {
        _activeBullet.Clear();
    }

    /// <summary>
    /// Switches each of the hero's reserved InAttackAction bullets to Flying; the next Update shows
    /// them and starts their movement.
    /// </summary>
    public void SetActiveBulletToFly(int heroId)
    {
        for (int i = 0; i < _activeBullet.Count; i++)
        {
            if (_activeBullet[i].heroId == heroId && _activeBullet[i].status == BulletComponent.BulletStatus.InAttackAction)
            {
                _activeBullet[i].status = BulletComponent.BulletStatus.Flying;
            }
        }
    }
    /// <summary>
    /// Reuses the first pooled bullet of the hero that is Created and has the same bSkillBullet
    /// flag, so at most one bullet fires per call. With no free bullet or no pool nothing happens
    /// and canAttack stays true, so the hero tries again on the next frame.
    /// </summary>
    public void FireBullet(int heroId, int bulletType, GameObject fromObj, GameObject toObj, int targetId, float arg, int status, bool bSkillBullet, int randomX = 0, int randomY = 0)
    {
        // Start point expressed in the target parent's space, the same space as the target's
        // localPosition used for the path and the distance.
        Vector3 startPos = toObj.transform.parent.InverseTransformPoint(fromObj.transform.position);
        if (manager._dicBulletObject.ContainsKey(heroId))
        {
            for (int i = 0; i < manager._dicBulletObject[heroId].Count; i++)
            {
                if (manager._dicBulletObject[heroId][i].status == BulletComponent.BulletStatus.Created && manager._dicBulletObject[heroId][i].bSkillBullet == bSkillBullet)
                {
                    manager._dicBulletObject[heroId][i].status = status;
                    if (status == BulletComponent.BulletStatus.Flying)
                    {
                        manager._dicBulletObject[heroId][i].status = BulletComponent.BulletStatus.Flying;
                    }
                    else
                    {
                        // Reserved bullets stay hidden until SetActiveBulletToFly and Update show
                        // them.
                        manager._dicBulletObject[heroId][i].bulletGo.gameObject.SetActive(false);
                    }
                    manager._dicBulletObject[heroId][i].bulletGo.transform.localPosition = startPos;
                    manager._dicBulletObject[heroId][i].startPos = startPos;
                    manager._dicBulletObject[heroId][i].lockGo = toObj;
                    manager._dicBulletObject[heroId][i].passTime = 0;
                    manager._dicBulletObject[heroId][i].targetId = targetId;
                    // Parabola: a Bezier curve from the start to the target, with the start
                    // control point given as an offset from the start: half the x gap, and up to
                    // the higher of the two y values. E.g. start (0,0) and end (200,100) give the
                    // control point (100,100).
                    if (manager._dicBulletObject[heroId][i].bulletId == ScriptManager.BulletMode.Parabola)
                    {
                        if (bSkillBullet)
                        {
                            Vector3 targetPos = toObj.transform.localPosition;
                            // Skill bullets land at the target shifted by randomX and randomY.
                            Vector3 endPos = new Vector3(targetPos.x + randomX, toObj.transform.localPosition.y + randomY, 0);
                            Vector3 startControl = new Vector3((startPos.x + endPos.x) / 2 - startPos.x, Mathf.Max(startPos.y, endPos.y) - startPos.y, 0);
                            manager._dicBulletObject[heroId][i].pathBezier = new PathBezier(startPos, startControl, Vector3.zero, endPos);
                            // distance is the curve length from PathBezier.GetLength(20); Update
                            // divides it by speed to get the flight time.
                            manager._dicBulletObject[heroId][i].distance = manager._dicBulletObject[heroId][i].pathBezier.GetLength(20);
                        }
                        else
                        {
                            Vector3 startControl = new Vector3((startPos.x + toObj.transform.localPosition.x) / 2 - startPos.x, Mathf.Max(startPos.y, toObj.transform.localPosition.y) - startPos.y, 0);
                            manager._dicBulletObject[heroId][i].pathBezier = new PathBezier(startPos, startControl, Vector3.zero, toObj.transform.localPosition);
                            manager._dicBulletObject[heroId][i].distance = manager._dicBulletObject[heroId][i].pathBezier.GetLength(20);
                        }
                    }
                    else if (manager._dicBulletObject[heroId][i].bulletId == ScriptManager.BulletMode.ShootingConstant)
                    {
                        // Straight shots use the distance at launch even if the target moves
                        // later.
                        manager._dicBulletObject[heroId][i].distance = Vector3.Distance(toObj.transform.localPosition, startPos);
                    }
                    else
                    {
                        // Other modes use the hero's range as the distance; Update finishes them
                        // on their first moving frame.
                        manager._dicBulletObject[heroId][i].distance = manager._dicHeroObject[heroId].range;
                    }
                    // The explosion is hidden and the trail shown at launch; Update swaps them on
                    // arrival.
                    if (manager._dicBulletObject[heroId][i].effectBaoZha != null)
                    {
                        manager._dicBulletObject[heroId][i].effectBaoZha.gameObject.SetActive(false);
                    }
                    if (manager._dicBulletObject[heroId][i].effectBullet != null)
                    {
                        manager._dicBulletObject[heroId][i].effectBullet.gameObject.SetActive(true);
                    }
                    _activeBullet.Add(manager._dicBulletObject[heroId][i]);
                    if (manager._dicHeroObject.ContainsKey(heroId))
                    {
                        // Starts the hero's cooldown in HeroSystem.Update.
                        manager._dicHeroObject[heroId].canAttack = false;
                    }
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Appends count new bullets of bulletType to the hero's pool. bulletId selects the movement
    /// mode read in FireBullet and Update, and param1 is stored as bezierY. If the prefab is not
    /// cached, the bullets appear only after the asynchronous load, and not at all if the battle
    /// was quit in the meantime.
    /// </summary>
    public void CreateBullet(int heroId, int bulletType, int bulletId, float param1, Transform parent, int count, float speed = 30, bool bSkillBullet = false)
    {
        BulletComponent bullet = null;
        if (manager._dicBulletPreload.ContainsKey(bulletType))
        {

            if (!manager._dicBulletObject.ContainsKey(heroId))
            {
                manager._dicBulletObject[heroId] = new List<BulletComponent>();
            }
            for (int i = 0; i < count; i++)
            {
                bullet = new BulletComponent();
                bullet.bulletGo = GameObject.Instantiate(manager._dicBulletPreload[bulletType]);
                bullet.bulletGo.transform.SetParent(parent);
                bullet.bulletGo.transform.localScale = new Vector3(1, 1, 1);
                bullet.bulletGo.name = bulletType.ToString();
                bullet.bulletGo.gameObject.SetActive(false);
                bullet.speed = speed;
                bullet.bulletId = bulletId;
                bullet.bezierY = param1;
                bullet.heroId = heroId;
                // bullet_container is the in-flight effect and net_container the explosion; when
                // net_container is null, the bullet returns to the pool as soon as it finishes.
                bullet.effectBullet = bullet.bulletGo.transform.Find("bullet_container");
                bullet.effectBaoZha = bullet.bulletGo.transform.Find("net_container");

                bullet.bSkillBullet = bSkillBullet;
                // Bullets of type 2011 keep their rotation instead of turning along their path.
                if (bulletType == 2011)
                    bullet.bRotate = false;
                manager._dicBulletObject[heroId].Add(bullet);
            }

        }
        else
        {
            string bulletModel = manager.GetBulletPath(bulletType.ToString());
            Utils.Singleton<asset.AssetManager>.getInstance().loadAssetAsync(bulletModel, (bool manual, task.TaskBase task) =>
            {
                if (!manager._bQuitBattle)
                {
                    Utils.Singleton<asset.AssetManager>.getInstance().minusAssetbundleRefCount(bulletModel);
                    GameObject bulletPrefab = Utils.Singleton<asset.AssetManager>.getInstance().getAsset(bulletModel, true) as GameObject;
                    // The sorting order is set on the prefab before caching, so all later
                    // instances inherit it: type 202 one below the manager's Canvas, all others
                    // two above.
                    if (bulletType == 202)
                        UtilTools.SetSortingOrder(bulletPrefab, manager.gameObject.GetComponent<Canvas>().sortingOrder - 1);
                    else
                        UtilTools.SetSortingOrder(bulletPrefab, manager.gameObject.GetComponent<Canvas>().sortingOrder + 2);
                    // Cached so later calls for this type take the synchronous path.
                    manager._dicBulletPreload[bulletType] = bulletPrefab;

                    if (!manager._dicBulletObject.ContainsKey(heroId))
                    {
                        manager._dicBulletObject[heroId] = new List<BulletComponent>();
                    }
                    for (int i = 0; i < count; i++)
                    {
                        bullet = new BulletComponent();
                        bullet.bulletGo = GameObject.Instantiate(bulletPrefab);
                        bullet.bulletGo.transform.SetParent(parent);
                        bullet.bulletGo.transform.localScale = new Vector3(1, 1, 1);
                        bullet.bulletGo.name = bulletType.ToString();
                        bullet.bulletGo.gameObject.SetActive(false);
                        bullet.speed = speed;
                        bullet.bulletId = bulletId;
                        bullet.bezierY = param1;
                        bullet.heroId = heroId;
                        bullet.effectBullet = bullet.bulletGo.transform.Find("bullet_container");
                        bullet.effectBaoZha = bullet.bulletGo.transform.Find("net_container");

                        bullet.bSkillBullet = bSkillBullet;
                        if (bulletType == 2011)
                            bullet.bRotate = false;
                        manager._dicBulletObject[heroId].Add(bullet);
                    }
                }
            });
        }
    }
    /// <summary>
    /// Advances each active bullet by one frame; after each RemoveAt, i steps back so the element
    /// shifted into slot i is not skipped.
    /// </summary>
    public void Update(float deltaTime)
    {
        for (int i = 0; i < _activeBullet.Count; i++)
        {
            // A deleted hero's pool is gone and its bullets destroyed with it.
            if (!manager._dicBulletObject.ContainsKey(_activeBullet[i].heroId))
            {
                _activeBullet.RemoveAt(i); i--;
                continue;
            }
            if (_activeBullet[i].status == BulletComponent.BulletStatus.Flying)
            {
                // A released bullet becomes visible and Dynamic and already moves in this frame.
                _activeBullet[i].bulletGo.gameObject.SetActive(true);
                _activeBullet[i].status = BulletComponent.BulletStatus.Dynamic;
            }
            if (_activeBullet[i].status == BulletComponent.BulletStatus.InAttackAction)
            {
                continue;
            }
            // A destroyed or cleared target, which Unity reports as null, ends the flight early.
            if (_activeBullet[i].lockGo == null && _activeBullet[i].status != BulletComponent.BulletStatus.Explosion)
            {
                _activeBullet[i].status = BulletComponent.BulletStatus.Finish;
            }
            // A finished bullet either moves on to Explosion and stays listed for the 5 s wait,
            // or, lacking an explosion effect, is hidden, reset to Created and dropped from the
            // list at once. Either way onBulletMoveComplete fires once, because the status leaves
            // Finish.
            if (_activeBullet[i].status == BulletComponent.BulletStatus.Finish)
            {
                if (_activeBullet[i].effectBaoZha != null)
                {
                    if (_activeBullet[i].effectBullet != null)
                    {
                        _activeBullet[i].effectBullet.gameObject.SetActive(false);
                    }
                    _activeBullet[i].status = BulletComponent.BulletStatus.Explosion;
                    _activeBullet[i].passTime = 0;
                }
                else
                {
                    _activeBullet[i].bulletGo.gameObject.SetActive(false);
                }
                if (manager.onBulletMoveComplete != null)
                {
                    manager.onBulletMoveComplete(_activeBullet[i].heroId, _activeBullet[i].targetId, _activeBullet[i].bulletGo);
                }
                if (_activeBullet[i].effectBaoZha == null)
                {
                    _activeBullet[i].bulletGo.gameObject.SetActive(false);
                    _activeBullet[i].status = BulletComponent.BulletStatus.Created;

                    _activeBullet.RemoveAt(i); i--;
                }

            }
            else
            {
                // passTime counts the flight time, and after Finish it counts the explosion wait.
                _activeBullet[i].passTime = _activeBullet[i].passTime + deltaTime;
                if (_activeBullet[i].status == BulletComponent.BulletStatus.Explosion)
                {
                    // After 5 s of explosion the bullet is hidden and back in the pool.
                    if (_activeBullet[i].passTime >= 5)
                    {
                        _activeBullet[i].bulletGo.gameObject.SetActive(false);
                        _activeBullet[i].status = BulletComponent.BulletStatus.Created;

                        _activeBullet.RemoveAt(i); i--;
                    }
                    continue;
                }


                if (_activeBullet[i].bulletId == ScriptManager.BulletMode.Parabola)
                {
                    // Curve parameter t = passTime / (distance / speed), so the flight lasts
                    // distance/speed seconds; e.g. distance 300 and speed 30 give 10 s, and
                    // passTime 2.5 gives t = 0.25.
                    _activeBullet[i].pathBezier.GetPointAtTime(_activeBullet[i].passTime / (_activeBullet[i].distance / _activeBullet[i].speed), out tempPos);
                    if (_activeBullet[i].bRotate)
                    {
                        // The heading comes from the step between the new point and the current
                        // position. Atan only covers -90 to 90 degrees, so leftward steps add 180,
                        // and a zero x step is set to plus or minus 90 to avoid dividing by zero.
                        // E.g. step (-1, 1): atan(-1) is -45, plus 180 gives 135.
                        _activeBullet[i].prePos = tempPos - _activeBullet[i].bulletGo.transform.localPosition;
                        if (_activeBullet[i].prePos.x == 0)
                        {
                            if (_activeBullet[i].prePos.y > 0)
                            {
                                _activeBullet[i].bulletGo.transform.localEulerAngles = new Vector3(0, 0, 90);
                            }
                            else
                            {
                                _activeBullet[i].bulletGo.transform.localEulerAngles = new Vector3(0, 0, -90);
                            }
                        }
                        else if (_activeBullet[i].prePos.x < 0)
                        {
                            _activeBullet[i].bulletGo.transform.localEulerAngles = new Vector3(0, 0, Mathf.Atan(_activeBullet[i].prePos.y / _activeBullet[i].prePos.x) * 180 / 3.1415926f + 180);
                        }
                        else
                        {
                            _activeBullet[i].bulletGo.transform.localEulerAngles = new Vector3(0, 0, Mathf.Atan(_activeBullet[i].prePos.y / _activeBullet[i].prePos.x) * 180 / 3.1415926f);
                        }
                    }
                    _activeBullet[i].bulletGo.transform.localPosition = tempPos;
                }
                else if (_activeBullet[i].bulletId == ScriptManager.BulletMode.ShootingConstant)
                {
                    // Interpolates toward the target's current position each frame, so the bullet
                    // follows a moving target while still arriving at the time fixed by the launch
                    // distance; Lerp clamps t at 1.
                    tempPos = Vector3.Lerp(_activeBullet[i].startPos, _activeBullet[i].lockGo.transform.localPosition, _activeBullet[i].passTime / (_activeBullet[i].distance / _activeBullet[i].speed));
                    if (_activeBullet[i].bRotate)
                    {
                        _activeBullet[i].prePos = tempPos - _activeBullet[i].bulletGo.transform.localPosition;
                        if (_activeBullet[i].prePos.x == 0)
                        {
                            if (_activeBullet[i].prePos.y > 0)
                            {
                                _activeBullet[i].bulletGo.transform.localEulerAngles = new Vector3(0, 0, 90);
                            }
                            else
                            {
                                _activeBullet[i].bulletGo.transform.localEulerAngles = new Vector3(0, 0, -90);
                            }
                        }
                        else if (_activeBullet[i].prePos.x < 0)
                        {
                            _activeBullet[i].bulletGo.transform.localEulerAngles = new Vector3(0, 0, Mathf.Atan(_activeBullet[i].prePos.y / _activeBullet[i].prePos.x) * 180 / 3.1415926f + 180);
                        }
                        else
                        {
                            _activeBullet[i].bulletGo.transform.localEulerAngles = new Vector3(0, 0, Mathf.Atan(_activeBullet[i].prePos.y / _activeBullet[i].prePos.x) * 180 / 3.1415926f);
                        }
                    }
                    _activeBullet[i].bulletGo.transform.localPosition = tempPos;
                }
                else
                {
                    // Any other mode finishes at once and plays its explosion where it stands.
                    _activeBullet[i].status = BulletComponent.BulletStatus.Finish;
                    if (_activeBullet[i].effectBaoZha != null)
                    {
                        _activeBullet[i].effectBaoZha.gameObject.SetActive(true);
                        UtilTools.ReplayEffect(_activeBullet[i].effectBaoZha);
                    }
                }
                // On arrival the status becomes Finish and the explosion plays; the Finish branch
                // above handles the bullet on the next frame, which is when onBulletMoveComplete
                // fires.
                if (_activeBullet[i].passTime >= _activeBullet[i].distance / _activeBullet[i].speed)
                {
                    //完成子弹运动
                    _activeBullet[i].status = BulletComponent.BulletStatus.Finish;
                    _activeBullet[i].pathBezier = null;
                    if (_activeBullet[i].effectBaoZha != null)
                    {
                        _activeBullet[i].effectBaoZha.gameObject.SetActive(true);
                        UtilTools.ReplayEffect(_activeBullet[i].effectBaoZha);
                    }

                }
            }

        }
    }
}
