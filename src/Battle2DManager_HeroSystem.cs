/*
 * Manages the 2D heroes: it builds each one from a cached or asynchronously loaded prefab, wires
 * up its DragonBones animation events, and each frame decides whether the hero shoots and at which
 * monster. HeroComponent holds a hero's cooldown, its attack flags and its fire-point objects.
 * HeroSystem works on the hero and bullet dictionaries owned by the manager, keyed by the uId
 * given to CreateHero. Update runs the cooldown, picks a target and calls GetFireForward, which
 * reserves a bullet through manager.FireBullet and marks the hero busy. The animation's "fire"
 * frame event then releases the bullet, and completing the attack clip frees the hero again.
 * GetFireForward reads its hero from the shared tempHero field, so it only works after Update has
 * set that field.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;
using DragonBones;
using RenneFen;

#pragma warning disable 169, 1692

/// <summary>
/// Per-hero state record: attack settings (range is compared with the distance from centerPos to a
/// monster's localPosition, and attackSpeed is the cooldown in seconds), flags that gate firing in
/// HeroSystem.Update, and the scene objects used to aim and spawn bullets.
/// </summary>
[CustomLuaClass]
public class HeroComponent  //英雄组件
{
    /// <summary>
    /// 角色模型id
    /// </summary>
    public int modelId;
    /// <summary>
    /// 英雄Id
    /// </summary>
    public int heroType;
    /// <summary>
    /// 攻击范围
    /// </summary>
    public int range = 300;
    /// <summary>
    /// 攻击速度(s)
    /// </summary>
    public float attackSpeed = 1;
    /// <summary>
    /// 是否能攻击
    /// </summary>
    public bool canAttack = true;
    /// <summary>
    /// 子弹
    /// </summary>
    public int bulletType = 101;

    /// <summary>
    /// 英雄内部al的实体Id
    /// </summary>
    public int heroId;
    /// <summary>
    /// 炮塔类型
    /// </summary>
    public int towerId = 101;
    /// <summary>
    /// Instantiated prefab root owned by this component; Destroy destroys it, and with it the child
    /// Armature that model points into.
    /// </summary>
    public GameObject heroObj;
    /// <summary>
    /// Armature component found under heroObj; its frameEvent and complete listeners drive the
    /// hero's attack state.
    /// </summary>
    public DragonBones.UnityArmatureComponent model;
    /// <summary>
    /// 上次攻击时时
    /// </summary>
    public float passTime;
    /// <summary>
    /// 英雄攻击动作中
    /// </summary>
    public bool bInAttackAction;
    /// <summary>
    /// 角色是否自动攻击
    /// </summary>
    public bool autoAttack;
    /// <summary>
    /// Base fire point: the origin of the aiming angle in five-direction mode and the spawn point
    /// otherwise; GetFirePosByIndex also returns it for any index outside 0 to 4.
    /// </summary>
    public GameObject FirePos;
    /// <summary>
    /// Directional muzzles returned by GetFirePosByIndex(0..4); pos1 also gives the reference
    /// direction for the aiming angle, and a non-null pos5 switches GetFireForward into
    /// five-direction mode.
    /// </summary>
    public GameObject pos1;
    public GameObject pos2;
    public GameObject pos3;
    public GameObject pos4;
    public GameObject pos5;

    /// <summary>
    /// 角色的炮塔
    /// </summary>
    public GameObject towerObj;

    /// <summary>
    /// 中心位置
    /// </summary>
    public Vector3 centerPos;
    /// <summary>
    /// 正在使用技能
    /// </summary>
    public bool bUseSkill = false;
    /// <summary>
    /// Only destroys the hero object; HeroSystem.DeleteHero removes the dictionary entry and the
    /// bullet pool.
    /// </summary>
    public void Destroy()
    {
        GameObject.Destroy(heroObj);
    }
    /// <summary>
    /// Maps a zero-based direction index to a fire point: 0 gives pos1 up to 4 gives pos5; any
    /// other value, such as -1, falls back to FirePos.
    /// </summary>
    public GameObject GetFirePosByIndex(int i)
    {
        // Shifted to one-based so the cases read 1 to 5; e.g. index 2 becomes 3 and returns pos3.
        i = i + 1;
        switch (i)
        {
            case 1:
                return pos1;
            case 2:
                return pos2;
            case 3:
                return pos3;
            case 4:
                return pos4;
            case 5:
                return pos5;
            default:
                return FirePos;
        };
    }
}

/// <summary>
/// 角色管理
/// </summary>
class HeroSystem : BaseSystem
{
    /// <summary>
    /// Scratch state shared by Update and GetFireForward; tempHero carries the current hero from
    /// Update into GetFireForward, and InitHero and ClearHero overwrite it as well.
    /// </summary>
    float distance;
    HeroComponent tempHero;
    MonsterComponent tempMc;
    GameObject tempFirePos;
    float bulletAngle;
    float fireAngle;
    int firePosIndex;
    /// <summary>
    /// 0 when the target is at or to the right of FirePos, 5 when it is to the left; added to
    /// firePosIndex to form the 0 to 9 direction code passed to onFireCallBack.
    /// </summary>
    int forward;
    MonsterComponent attackTarget;
    public HeroSystem(Battle2DManager manager)
        : base(manager)
    {
    }
    /// <summary>
    /// Builds Models2D/&lt;id&gt;/&lt;id&gt;.prefab; e.g. id "31005" gives
    /// Models2D/31005/31005.prefab.
    /// </summary>
    public string GetModelPath(string id)
    {
        return BetterString.Builder("Models2D/", id, "/", id, ".prefab");
    }
    /// <summary>
    /// Readies every existing hero for a new round: it clears the skill, attack-animation and
    /// cooldown state and returns the hero's pooled bullets to Created through ResetBullet.
    /// </summary>
    public void InitHero()
    {
        var heroEnumerator = manager._dicHeroObject.GetEnumerator();
        for (int i = 0; i < manager._dicHeroObject.Count; i++)
        {
            if (heroEnumerator.MoveNext())
            {
                tempHero = heroEnumerator.Current.Value;
                tempHero.bUseSkill = false;
                tempHero.canAttack = true;
                tempHero.bInAttackAction = false;
                tempHero.passTime = 0;
                ResetBullet(tempHero.heroId);
            }
        }
    }
    public void ClearHero()
    {
        // Ids are collected first because DeleteHero removes entries, and a Dictionary must not be
        // changed while it is being enumerated.
        List<int> keys = new List<int>();
        var heroEnumerator = manager._dicHeroObject.GetEnumerator();
        for (int i = 0; i < manager._dicHeroObject.Count; i++)
        {
            if (heroEnumerator.MoveNext())
            {
                tempHero = heroEnumerator.Current.Value;
                // heroId equals the dictionary key, because CreateHero stores each hero under uId
                // and sets hero.heroId = uId.
                keys.Add(tempHero.heroId);
            }
        }
        for (int i = 0; i < keys.Count; i++)
        {
            DeleteHero(keys[i]);
        }
    }
    /// <summary>
    /// Destroys the hero's object and all of its pooled bullets, then drops its pool.
    /// </summary>
    public void DeleteHero(int uId)
    {
        if (manager._dicHeroObject.ContainsKey(uId))
        {
            manager._dicHeroObject[uId].Destroy();
            manager._dicHeroObject.Remove(uId);
            if (manager._dicBulletObject.ContainsKey(uId))
            {
                for (int i = 0; i < manager._dicBulletObject[uId].Count; i++)
                {
                    manager._dicBulletObject[uId][i].Destroy();
                }
            }
            // Runs even when no pool exists; Dictionary.Remove on a missing key just returns
            // false.
            manager._dicBulletObject.Remove(uId);
        }
    }
    /// <summary>
    /// Returns every pooled bullet of the hero to Created, hidden and without a target, so
    /// FireBullet can pick it again; does nothing when the hero has no pool.
    /// </summary>
    public void ResetBullet(int uId)
    {
        if (manager._dicBulletObject.ContainsKey(uId))
        {
            for (int i = 0; i < manager._dicBulletObject[uId].Count; i++)
            {
                manager._dicBulletObject[uId][i].status = BulletComponent.BulletStatus.Created;
                manager._dicBulletObject[uId][i].targetId = 0;
                manager._dicBulletObject[uId][i].bulletGo.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// heroId is the hero type and uId the instance key. With the prefab cached in _dicModelPreload
    /// the hero is built at once. Otherwise the prefab is loaded asynchronously and the hero only
    /// appears in the callback, so callers cannot rely on it existing when this returns. A uId of 0
    /// creates nothing, and on the cached path a uId already present returns early.
    /// </summary>
    public void CreateHero(int heroId, Transform parent, int uId, int modelId)
    {
        HeroComponent hero = null;
        if (manager._dicModelPreload.ContainsKey(modelId))
        {
            if (uId != 0)
            {
                if (manager._dicHeroObject.ContainsKey(uId))
                {
                    return;
                }
                hero = new HeroComponent();
                hero.heroId = uId;
                hero.modelId = modelId;
                hero.heroType = heroId;
                hero.heroObj = GameObject.Instantiate(manager._dicModelPreload[modelId]);
                hero.heroObj.name = "hero2d";
                hero.model = hero.heroObj.transform.Find("Armature").GetComponent<DragonBones.UnityArmatureComponent>();
                hero.heroObj.transform.SetParent(parent);
                // The listeners capture uId and look the hero up again on every event, so events
                // arriving after DeleteHero are ignored.
                hero.model.AddDBEventListener("frameEvent", (type, eventObject) => { OnHeroFireAction(type, eventObject, uId); });
                hero.model.AddDBEventListener("complete", (type, eventObject) => { OnHeroActionComplete(type, eventObject, uId); });
                manager._dicHeroObject[uId] = hero;
                // The callback runs only after the hero is stored in _dicHeroObject, so the
                // listener can already find it by uId.
                if (manager.onHeroCreateCallBack != null)
                {
                    manager.onHeroCreateCallBack(uId, hero.heroObj);
                }

            }
        }
        else
        {
            string heroModel = GetModelPath(modelId.ToString());
            // The callback checks _bQuitBattle, so a load that finishes after the battle has been
            // left creates nothing.
            Utils.Singleton<asset.AssetManager>.getInstance().loadAssetAsync(heroModel, delegate (bool manual, task.TaskBase task)
            {
                if (!manager._bQuitBattle)
                {
                    Utils.Singleton<asset.AssetManager>.getInstance().minusAssetbundleRefCount(heroModel);
                    GameObject objModel = Utils.Singleton<asset.AssetManager>.getInstance().getAsset(heroModel, true) as GameObject;
                    // A missing asset falls back to model 31005. It is taken from the cache if
                    // present; otherwise the error is logged and CreateHero is called again with
                    // 31005, which starts its own load.
                    if (objModel == null)
                    {
                        // Reassigning the captured modelId makes the created hero record 31005 as
                        // its model.
                        modelId = 31005;
                        if (manager._dicModelPreload.ContainsKey(modelId))
                        {
                            objModel = manager._dicModelPreload[modelId];
                        }
                        else
                        {
                            Debug.LogError("英雄模型不存在,ID = " + heroId);
                            CreateHero(heroId, parent, uId, 31005);
                            return;
                        }
                    }
                    else
                    {
                        // Caches the loaded prefab so later heroes with this model take the
                        // synchronous path.
                        manager._dicModelPreload[modelId] = objModel;
                    }
                    if (uId != 0)
                    {
                        hero = new HeroComponent();
                        hero.heroId = uId;
                        hero.modelId = modelId;
                        hero.heroType = heroId;
                        hero.heroObj = GameObject.Instantiate(objModel);
                        hero.heroObj.name = "hero2d";
                        hero.model = hero.heroObj.transform.Find("Armature").GetComponent<DragonBones.UnityArmatureComponent>();
                        hero.heroObj.transform.SetParent(parent);
                        hero.model.AddDBEventListener("frameEvent", (type, eventObject) => { OnHeroFireAction(type, eventObject, uId); });
                        hero.model.AddDBEventListener("complete", (type, eventObject) => { OnHeroActionComplete(type, eventObject, uId); });
                        manager._dicHeroObject[uId] = hero;
                        if (manager.onHeroCreateCallBack != null)
                        {
                            manager.onHeroCreateCallBack(uId, hero.heroObj);
                        }
                    }

                }
            });
        }
    }
    /// <summary>
    /// When the finished clip is the attack clip, the hero leaves its attack action, returns to the
    /// stand animation and onFireCompleteCallBack reports it. Clearing bInAttackAction is what lets
    /// Update choose a target again.
    /// </summary>
    private void OnHeroActionComplete(string type, EventObject eventObject, int heroId)
    {
        if (manager._dicHeroObject.ContainsKey(heroId))
        {
            if (manager._dicHeroObject[heroId].model.animation.lastAnimationName.Equals(ScriptManager.HeroAction.Attack))
            {
                manager._dicHeroObject[heroId].bInAttackAction = false;
                manager._dicHeroObject[heroId].model.animation.Play(ScriptManager.HeroAction.Stand, -1);
                if (manager.onFireCompleteCallBack != null)
                {
                    manager.onFireCompleteCallBack(heroId);
                }
            }
        }
    }
    /// <summary>
    /// Releases bullets at the animation's "fire" frame event, only while the attack clip is
    /// current and the hero is in its attack action. Bullets reserved in GetFireForward wait in
    /// InAttackAction until then; BulletSystem.SetActiveBulletToFly is the code shown that moves
    /// such bullets on to Flying.
    /// </summary>
    private void OnHeroFireAction(string type, EventObject eventObject, int heroId)
    {
        if (manager._dicHeroObject.ContainsKey(heroId) && manager._dicHeroObject[heroId].model.animation.lastAnimationName.Equals(ScriptManager.HeroAction.Attack) && manager._dicHeroObject[heroId].bInAttackAction)
        {
            if (eventObject.name.Equals("fire"))
            {
                manager.SetBulletToFly(heroId);
            }
        }

    }
    /// <summary>
    /// Aims the hero in tempHero at monsterObj, reports the direction through onFireCallBack and
    /// reserves a bullet in InAttackAction state with manager.FireBullet. Heroes without pos5 skip
    /// all aiming and fire from FirePos with angle 0 and direction -1.
    /// </summary>
    public void GetFireForward(int targetId, GameObject monsterObj)
    {
        //2D方向之分炮塔
        if (tempHero.pos5 != null)
        {
            Vector3 tempTowerPos = tempHero.FirePos.transform.position;
            // A target left of FirePos mirrors the tower horizontally; towers 102 and 201 also get
            // a per-side local offset, while other tower ids keep their position.
            if (tempTowerPos.x > monsterObj.transform.position.x)
            {
                tempHero.towerObj.transform.localScale = new Vector3(-1, 1, 1);
                if (tempHero.towerId == 102)
                    tempHero.towerObj.transform.localPosition = new Vector3(14, 36, 0);
                else if (tempHero.towerId == 201)
                    tempHero.towerObj.transform.localPosition = new Vector3(10.8f, 16.9f, 0);
                forward = 5;
            }
            else
            {
                tempHero.towerObj.transform.localScale = new Vector3(1, 1, 1);
                if (tempHero.towerId == 102)
                    tempHero.towerObj.transform.localPosition = new Vector3(8, 36, 0);
                else if (tempHero.towerId == 201)
                    tempHero.towerObj.transform.localPosition = new Vector3(3.6f, 16.9f, 0);
                forward = 0;
            }
            tempFirePos = tempHero.GetFirePosByIndex(0);
            // Unsigned angle, 0 to 180 degrees, between the pos1 direction and the line to the
            // target, read after the tower flip above.
            fireAngle = Vector3.Angle(tempFirePos.transform.position - tempHero.FirePos.transform.position, monsterObj.transform.position - tempHero.FirePos.transform.position);
            // Buckets the angle into five muzzles: up to 35 gives 0, up to 85 gives 1, up to 135
            // gives 2, up to 170 gives 3, and anything above gives 4. E.g. 100 degrees gives index
            // 2, which is pos3.
            if (fireAngle <= 35)
            {
                firePosIndex = 0;
            }
            else if (fireAngle <= 85)
            {
                firePosIndex = 1;
            }
            else if (fireAngle <= 135)
            {
                firePosIndex = 2;
            }
            else if (fireAngle <= 170)
            {
                firePosIndex = 3;
            }
            else
            {
                firePosIndex = 4;
            }
            // Bullet rotation is 90 minus the angle when facing right and 90 plus the angle when
            // facing left; for 100 degrees that is -10 or 190.
            if (forward == 0)
            {
                bulletAngle = 90 - fireAngle;
            }
            else
            {
                bulletAngle = 90 + fireAngle;
            }

            if (manager.onFireCallBack != null)
            {
                // Direction code is forward + firePosIndex: 0 to 4 facing right, 5 to 9 facing
                // left; 100 degrees to the left gives 7.
                manager.onFireCallBack(tempHero.heroId, targetId, forward + firePosIndex);
            }
            tempFirePos = tempHero.GetFirePosByIndex(firePosIndex);
            // Update skips the hero while this is true; among the code shown, only
            // OnHeroActionComplete and InitHero clear it.
            tempHero.bInAttackAction = true;
            manager.FireBullet(tempHero.heroId, tempHero.bulletType, tempFirePos, monsterObj, targetId,
                bulletAngle, BulletComponent.BulletStatus.InAttackAction, false);
        }
        else
        {
            if (manager.onFireCallBack != null)
            {
                manager.onFireCallBack(tempHero.heroId, targetId, -1);
            }
            tempHero.bInAttackAction = true;
            manager.FireBullet(tempHero.heroId, tempHero.bulletType, tempHero.FirePos, monsterObj, targetId,
                0, BulletComponent.BulletStatus.InAttackAction, false);
        }
    }
    /// <summary>
    /// For each hero per frame: advance the cooldown, then, unless a skill or an attack animation
    /// is running, pick a target in range and fire through GetFireForward.
    /// </summary>
    public void Update(float deltaTime)
    {
        var heroEnumerator = manager._dicHeroObject.GetEnumerator();
        for (int j = 0; j < manager._dicHeroObject.Count; j++)
        {
            if (heroEnumerator.MoveNext())
            {
                tempHero = heroEnumerator.Current.Value;
                //2D方向之分攻击
                if (!tempHero.canAttack)
                {
                    // Cooldown after FireBullet clears canAttack; e.g. with attackSpeed 1 and
                    // deltaTime 0.02 it ends after 50 frames, and passTime restarts at 0, dropping
                    // any overshoot.
                    tempHero.passTime = tempHero.passTime + deltaTime;
                    if (tempHero.passTime >= tempHero.attackSpeed)
                    {
                        tempHero.canAttack = true;
                        tempHero.passTime = 0;
                    }
                }
                if (tempHero.bUseSkill)
                {
                    continue;
                }
                if (tempHero.canAttack)
                {
                    if (tempHero.bInAttackAction)
                    {
                        continue;
                    }
                    // Auto attack prefers manager.targetMonsterId while that monster exists and is
                    // within range; otherwise it scans all monsters.
                    if (tempHero.autoAttack)
                    {

                        if (manager._dicMonsterObject.ContainsKey(manager.targetMonsterId))
                        {
                            attackTarget = manager._dicMonsterObject[manager.targetMonsterId];
                            // Distance between the monster's localPosition and centerPos, compared
                            // with range (300 by default).
                            distance = Vector3.Distance(attackTarget.monsterObj.transform.localPosition, tempHero.centerPos);
                            if (distance <= tempHero.range)
                            {
                                GetFireForward(attackTarget.MonsterId, attackTarget.monsterObj);
                                continue;
                            }
                        }
                        attackTarget = null;
                        var monsterEnumerator = manager._dicMonsterObject.GetEnumerator();
                        for (int i = 0; i < manager._dicMonsterObject.Count; i++)
                        {
                            if (monsterEnumerator.MoveNext())
                            {
                                tempMc = monsterEnumerator.Current.Value;
                                // Only statuses from Start to Idle inclusive, by the enum's order,
                                // can be chosen.
                                if (tempMc.status < MonsterComponent.MonsterStatus.Start || tempMc.status > MonsterComponent.MonsterStatus.Idle)
                                {
                                    continue;
                                }
                                distance = Vector3.Distance(tempMc.monsterObj.transform.localPosition, tempHero.centerPos);
                                if (distance <= tempHero.range)
                                {
                                    if (attackTarget == null)
                                    {
                                        attackTarget = tempMc;
                                    }
                                    else
                                    {
                                        // Among monsters in range, the one with the smallest local
                                        // y wins; on a tie the first one found stays.
                                        if (attackTarget.monsterObj.transform.localPosition.y > tempMc.monsterObj.transform.localPosition.y)
                                        {
                                            attackTarget = tempMc;
                                        }
                                    }
                                }
                            }
                        }
                        if (attackTarget != null)
                        {
                            GetFireForward(attackTarget.MonsterId, attackTarget.monsterObj);
                        }
                    }
                    else if (manager.targetMonsterId != 0)
                    {
                        attackTarget = manager._dicMonsterObject[manager.targetMonsterId];
                        distance = Vector3.Distance(attackTarget.monsterObj.transform.localPosition, tempHero.centerPos);
                        if (distance <= tempHero.range)
                        {
                            GetFireForward(attackTarget.MonsterId, attackTarget.monsterObj);
                        }
                    }

                }

            }
        }
    }
}
