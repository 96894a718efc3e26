/*
 * Runs the 2D battle's monsters. CreateMonster builds each MonsterComponent from a cached or
 * asynchronously loaded prefab and registers it in manager._dicMonsterObject under its uId. Each
 * frame, Update drives the integer status as a state machine. It counts down the creation delay
 * and snaps the monster to the first point of its 1-based path. It then alternates
 * SetForwardByIndex (direction, animation, mirroring, status 2) with SetToPointByIndex (next
 * target, loop or finish), while MoveForward walks and raises status 3 on arrival. Removals are
 * queued by DestroyMoster and flushed in Update or ClearMonster.
 */
using DragonBones;
using LitJson;
using SLua;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Transform = UnityEngine.Transform;

/// <summary>
/// Exposed to Lua through SLua; holds the per-monster state that MonsterSystem and the
/// animation-complete callbacks read and change directly.
/// </summary>
[CustomLuaClass]
public class MonsterComponent
{
    /// <summary>
    /// The bounds of the status codes below in which towers may target a monster.
    /// </summary>
    public class MonsterStatus
    {
        public const int Start = 1;
        public const int Idle = 3;
    }

    /// <summary>
    /// 1-based: MonsterSystem subtracts 1 to index manager._pathList, and SetForwardByIndex and
    /// SetToPointByIndex treat values above the path count as the last path.
    /// </summary>
    public int PathId = 1; // 路径点Id
    /// <summary>
    /// MoveForward detects arrival only when this is exactly one of the four axis unit vectors;
    /// left and right select model_c, down selects model_z, and up changes no model.
    /// </summary>
    public Vector3 forward = new Vector3(0, -1, 0); // 朝向
    /// <summary>
    /// Local units per unit of deltaTime; MoveForward multiplies it by forward and deltaTime each
    /// frame.
    /// </summary>
    public float speed = 10f; // 速度
    /// <summary>
    /// Beyond the listed codes, Update treats 10 like 3 but snaps onto the new point. CreateMonster
    /// starts every monster at 9, which Update leaves standing until the creation delay runs out or
    /// status 8 is set.
    /// </summary>
    public int status = 1; // 状态 1等待  2寻路中  3寻路结束到达下一阶段  4寻路结束自动销毁 5寻路结束播放完成 6寻路中销毁 7寻路前 8BOSS中心显示 9BOSS中心显示后

    public int modelId;
    public int MonsterType;
    public int MonsterId;
    /// <summary>
    /// Counted down by Update in deltaTime units; the monster starts on the frame it drops below 0,
    /// and from then on the negative value marks it as started, so a value created below 0 counts
    /// as already started.
    /// </summary>
    public float createDelayTime = 0f;
    public GameObject monsterObj;
    public GameObject hpObj;
    /// <summary>
    /// Either armature may be null; it is then built under monsterObj the first time the monster
    /// faces that way, by SetForwardByIndex, PlayMonsterDie or PlayMonsterRelife.
    /// </summary>
    public UnityArmatureComponent model_z;
    public UnityArmatureComponent model_c;
    /// <summary>
    /// Index of the path point the current leg started from; toPosition normally holds point
    /// nowIndex + 1.
    /// </summary>
    public int nowIndex;
    public Vector3 toPosition;
    /// <summary>
    /// Last name sent to the armature by PlayMosterAnimation, including any type suffix.
    /// </summary>
    public string PlayAnimationName = string.Empty;
    /// <summary>
    /// 0 plays names unchanged; any other value is appended to the clip name and increases by one
    /// after each death or revive clip.
    /// </summary>
    public int type; // 动画类型
    public bool delayDestroy; // 延迟销毁怪物
    /// <summary>
    /// Set only when the prefab has neither a 'cemian' nor a 'zhengmian' child; while non-null,
    /// animation changes go through it and the armatures are not touched.
    /// </summary>
    public PListMono pList;
    /// <summary>
    /// Sum of the absolute x and y steps taken while walking; Update orders siblings by it.
    /// </summary>
    public float passDis;
    public float sizeX;
    public float sizeY;
    /// <summary>
    /// While set, Update still moves the target and talk markers onto the monster but skips every
    /// status step and movement.
    /// </summary>
    public bool bFreeze;

    /// <summary>
    /// Handles the DragonBones COMPLETE event and first removes itself from both armatures, so each
    /// registerDBEventListener call yields one completion. At status 6 the monster and hp bar are
    /// hidden. Status 1 becomes 7, so the next Update reruns SetForwardByIndex at nowIndex and the
    /// monster runs again. Other statuses ignore the event.
    /// </summary>
    private void OnAnimationEventHandler(string type, EventObject eventObject)
    {
        if (model_z != null)
        {
            model_z.RemoveDBEventListener(EventObject.COMPLETE, OnAnimationEventHandler);
        }
        if (model_c != null)
        {
            model_c.RemoveDBEventListener(EventObject.COMPLETE, OnAnimationEventHandler);
        }

        if (status == 6)
        {
            monsterObj.gameObject.SetActive(false);
            if (hpObj != null)
            {
                hpObj.gameObject.SetActive(false);
            }
        }
        else if (status == 1)
        {
            status = 7;
        }
    }

    /// <summary>
    /// Frame-list counterpart of OnAnimationEventHandler: clearing onFinish makes it fire once, and
    /// status 6 hides the monster and hp bar; status 1 is not turned into 7 here.
    /// </summary>
    private void OnAnimationFinish(GameObject go)
    {
        pList.onFinish = null;

        if (status == 6)
        {
            monsterObj.gameObject.SetActive(false);
            if (hpObj != null)
            {
                hpObj.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Both handlers unregister themselves on completion, so this must be called again before each
    /// one-shot clip whose end should be handled.
    /// </summary>
    public void registerDBEventListener()
    {
        if (model_z != null)
        {
            model_z.AddDBEventListener(EventObject.COMPLETE, OnAnimationEventHandler);
        }
        if (model_c != null)
        {
            model_c.AddDBEventListener(EventObject.COMPLETE, OnAnimationEventHandler);
        }
        if (pList != null)
        {
            pList.onFinish = OnAnimationFinish;
        }

    }

    /// <summary>
    /// Acts only at status 2. Example: forward (1,0,0), speed 10 and deltaTime 0.1 move the monster
    /// and hp bar by (1,0,0) and add 1 to passDis.
    /// </summary>
    public void MoveForward(float deltaTime)
    {
        if (status == 2)
        {
            passDis += Mathf.Abs(forward.x * speed * deltaTime) + Mathf.Abs(forward.y * speed * deltaTime);
            monsterObj.transform.localPosition += forward * speed * deltaTime;
            if (hpObj != null)
            {
                hpObj.transform.localPosition += forward * speed * deltaTime;
            }

            // Only the axis of travel is compared, and the position is not clamped to toPosition,
            // so up to one step of overshoot carries into the next leg; a forward other than these
            // four keeps status at 2.
            if (forward == Vector3.right)
            {
                Vector3 localPosition = monsterObj.transform.localPosition;
                if (localPosition.x >= toPosition.x)
                {
                    this.status = 3;
                }
            }
            else if (forward == Vector3.left)
            {
                Vector3 localPosition = monsterObj.transform.localPosition;
                if (localPosition.x <= toPosition.x)
                {
                    this.status = 3;
                }
            }
            else if (forward == Vector3.up)
            {
                Vector3 localPosition = monsterObj.transform.localPosition;
                if (localPosition.y >= toPosition.y)
                {
                    this.status = 3;
                }
            }
            else if (forward == Vector3.down)
            {
                Vector3 localPosition = monsterObj.transform.localPosition;
                if (localPosition.y <= toPosition.y)
                {
                    this.status = 3;
                }
            }
        }
    }

    public void SetSpeed(float value)
    {
        speed = value;
    }

    /// <summary>
    /// Destroys monsterObj and the armatures parented under it; hpObj is not destroyed here.
    /// </summary>
    public void Destroy()
    {
        GameObject.Destroy(this.monsterObj);
    }
}


/// <summary>
/// Drives the monsters in manager._dicMonsterObject, keyed by the uId given to CreateMonster; the
/// temp fields are scratch values reused by each call, not lasting state.
/// </summary>
class MonsterSystem : BaseSystem
{
    private MonsterComponent tempMc;
    private int tempIndex1;
    private int tempIndex2;
    private int tempCount;
    /// <summary>
    /// Rebuilt every Update with all monsters, then sorted by passDis to set sibling order.
    /// </summary>
    List<MonsterComponent> tempList = new List<MonsterComponent>();
    /// <summary>
    /// Ids queued by DestroyMoster; a queued monster stays in _dicMonsterObject until the next
    /// flush in Update or ClearMonster.
    /// </summary>
    List<int> toDestroyMonster = new List<int>();
    public MonsterSystem(Battle2DManager manager) : base(manager)
    {

    }

    /// <summary>
    /// Queues every monster and then flushes the queue at once; collecting ids first keeps the
    /// dictionary unmodified while it is being enumerated.
    /// </summary>
    public void ClearMonster()
    {
        Dictionary<int, MonsterComponent>.Enumerator monsterEnumerator = manager._dicMonsterObject.GetEnumerator();
        tempCount = manager._dicMonsterObject.Count;
        for (int i = 0; i < tempCount; i++)
        {
            if (monsterEnumerator.MoveNext())
            {
                tempMc = monsterEnumerator.Current.Value;
                DestroyMoster(tempMc.MonsterId);
            }
        }
        tempCount = toDestroyMonster.Count;
        for (int i = 0; i < tempCount; i++)
        {
            // 0 is the no-target value checked throughout, so a removed monster is dropped as the
            // target before it goes.
            if (manager.targetMonsterId != 0 && manager.targetMonsterId == toDestroyMonster[i])
            {
                manager.targetMonsterId = 0;
            }
            manager._dicMonsterObject[toDestroyMonster[i]].Destroy();
            manager._dicMonsterObject.Remove(toDestroyMonster[i]);
        }
        toDestroyMonster.Clear();
    }

    /// <summary>
    /// Only queues: unknown ids are ignored and an id already queued is not added twice, so the
    /// flush loops never index a missing or already removed key.
    /// </summary>
    public void DestroyMoster(int monsterId)
    {
        if (manager._dicMonsterObject.ContainsKey(monsterId))
        {
            if (!toDestroyMonster.Contains(monsterId))
            {
                toDestroyMonster.Add(monsterId);
            }
        }
    }

    /// <summary>
    /// Plays 'chongzu' once in the current facing: left and right use model_c, down uses model_z,
    /// built on first use with the other armature hidden; facing up does nothing. Frame-list
    /// monsters switch to the non-looping 'cemian_chongzu_' or 'zhengmian_chongzu_' list. No status
    /// is changed here, so the completion handler acts on whatever status the caller has set.
    /// </summary>
    public void PlayMonsterRelife(int monsterId) // 播放怪物复活
    {
        if (manager._dicMonsterObject.ContainsKey(monsterId))
        {
            MonsterComponent mc = manager._dicMonsterObject[monsterId];
            if (mc.forward == Vector3.left || mc.forward == Vector3.right)
            {
                if (mc.pList == null)
                {
                    if (mc.model_c == null)
                    {
                        // Same layer-5, 100-times-scale setup under monsterObj as in
                        // SetForwardByIndex, except the sibling order is left as is.
                        mc.model_c = UnityFactory.factory.BuildArmatureComponent("cemian", mc.modelId.ToString(), string.Empty, string.Empty, null, true);
                        mc.model_c.name = "cemian";
                        UtilTools.SetLayerRecursive(mc.model_c.gameObject, 5);
                        mc.model_c.transform.SetParent(mc.monsterObj.transform);
                        mc.model_c.transform.localScale = new Vector3(100, 100, 100);
                        mc.model_c.transform.localPosition = new Vector3(0, 0, 0);
                        if (mc.model_z != null)
                        {
                            mc.model_z.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        mc.model_c.gameObject.SetActive(true);
                        if (mc.model_z != null)
                        {
                            mc.model_z.gameObject.SetActive(false);
                        }
                    }
                    mc.registerDBEventListener();
                    PlayMosterAnimation(mc, "chongzu", mc.model_c, mc.type, 1);
                    // With type 1 this plays the name built from 'chongzu' and '1', and later
                    // animations use suffix 2.
                    if (mc.type != 0)
                    {
                        mc.type++;
                    }
                }
                else
                {
                    // Unlike PlayMonsterDie, this frame-list branch registers no finish handler.
                    mc.pList.bLoop = false;
                    mc.pList.ChangepListName("cemian_chongzu_");
                }
            }
            else if (mc.forward == Vector3.down)
            {
                if (mc.pList == null)
                {
                    if (mc.model_z == null)
                    {
                        mc.model_z = UnityFactory.factory.BuildArmatureComponent("zhengmian", mc.modelId.ToString(), string.Empty, string.Empty, null, true);
                        mc.model_z.name = "zhengmian";
                        UtilTools.SetLayerRecursive(mc.model_z.gameObject, 5);
                        mc.model_z.transform.SetParent(mc.monsterObj.transform);
                        mc.model_z.transform.localScale = new Vector3(100, 100, 100);
                        mc.model_z.transform.localPosition = new Vector3(0, 0, 0);
                        if (mc.model_c != null)
                        {
                            mc.model_c.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        mc.model_z.gameObject.SetActive(true);
                        if (mc.model_c != null)
                        {
                            mc.model_c.gameObject.SetActive(false);
                        }
                    }
                    mc.registerDBEventListener();
                    PlayMosterAnimation(mc, "chongzu", mc.model_z, mc.type, 1);
                    if (mc.type != 0)
                    {
                        mc.type++;
                    }
                }
                else
                {
                    mc.pList.bLoop = false;
                    mc.pList.ChangepListName("zhengmian_chongzu_");
                }
            }
        }
    }

    /// <summary>
    /// Same facing-based choice as PlayMonsterRelife, with the 'dead' clip or the 'cemian_die_' and
    /// 'zhengmian_die_' lists; here both paths register completion handlers, so a caller that sets
    /// status 6 gets the monster and hp bar hidden when the clip ends.
    /// </summary>
    public void PlayMonsterDie(int monsterId)
    {
        if (manager._dicMonsterObject.ContainsKey(monsterId))
        {
            MonsterComponent mc = manager._dicMonsterObject[monsterId];
            if (mc.forward == Vector3.left || mc.forward == Vector3.right)
            {
                if (mc.pList == null)
                {
                    if (mc.model_c == null)
                    {
                        mc.model_c = UnityFactory.factory.BuildArmatureComponent("cemian", mc.modelId.ToString(), string.Empty, string.Empty, null, true);
                        mc.model_c.name = "cemian";
                        UtilTools.SetLayerRecursive(mc.model_c.gameObject, 5);
                        mc.model_c.transform.SetParent(mc.monsterObj.transform);
                        mc.model_c.transform.localScale = new Vector3(100, 100, 100);
                        mc.model_c.transform.localPosition = new Vector3(0, 0, 0);
                        if (mc.model_z != null)
                        {
                            mc.model_z.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        mc.model_c.gameObject.SetActive(true);
                        if (mc.model_z != null)
                        {
                            mc.model_z.gameObject.SetActive(false);
                        }
                    }
                    mc.registerDBEventListener();
                    PlayMosterAnimation(mc, "dead", mc.model_c, mc.type, 1);
                    if (mc.type != 0)
                    {
                        mc.type++;
                    }
                }
                else
                {
                    mc.pList.bLoop = false;
                    mc.registerDBEventListener();
                    mc.pList.ChangepListName("cemian_die_");
                }
            }
            else if (mc.forward == Vector3.down)
            {
                if (mc.pList == null)
                {
                    if (mc.model_z == null)
                    {
                        mc.model_z = UnityFactory.factory.BuildArmatureComponent("zhengmian", mc.modelId.ToString(), string.Empty, string.Empty, null, true);
                        mc.model_z.name = "zhengmian";
                        UtilTools.SetLayerRecursive(mc.model_z.gameObject, 5);
                        mc.model_z.transform.SetParent(mc.monsterObj.transform);
                        mc.model_z.transform.localScale = new Vector3(100, 100, 100);
                        mc.model_z.transform.localPosition = new Vector3(0, 0, 0);
                        if (mc.model_c != null)
                        {
                            mc.model_c.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        mc.model_z.gameObject.SetActive(true);
                        if (mc.model_c != null)
                        {
                            mc.model_c.gameObject.SetActive(false);
                        }
                    }
                    mc.registerDBEventListener();
                    PlayMosterAnimation(mc, "dead", mc.model_z, mc.type, 1);
                    if (mc.type != 0)
                    {
                        mc.type++;
                    }
                }
                else
                {
                    mc.pList.bLoop = false;
                    mc.registerDBEventListener();
                    mc.pList.ChangepListName("zhengmian_die_");
                }
            }
        }
    }

    /// <summary>
    /// With the prefab cached in _dicModelPreload, the monster is built at once and a uId already
    /// present is ignored. Otherwise the model is loaded asynchronously and the monster is built in
    /// the callback, which caches the prefab so later monsters of that model take the synchronous
    /// path. Both paths start at status 9 and end in OnMonsterCreateCallback.
    /// </summary>
    public void CreateMonster(int modelId, int monsterId, Transform parent, int uId, int pathId, float delayTime, Hashtable hash)
    {
        MonsterComponent monster = null;
        if (manager._dicModelPreload.ContainsKey(modelId))
        {
            if (manager._dicMonsterObject.ContainsKey(uId))
            {
                return;
            }
            monster = new MonsterComponent();
            monster.monsterObj = GameObject.Instantiate(manager._dicModelPreload[modelId]);
            monster.monsterObj.name = uId.ToString();
            monster.createDelayTime = delayTime;
            monster.PathId = pathId;
            monster.MonsterType = monsterId;
            monster.MonsterId = uId;
            monster.modelId = modelId;
            monster.status = 9;

            // A prefab with neither child is treated as a frame-list monster and must have a
            // 'model' child carrying PListMono.
            Transform cemian = monster.monsterObj.transform.Find("cemian");
            Transform zhengmian = monster.monsterObj.transform.Find("zhengmian");
            if (cemian == null && zhengmian == null)
            {
                monster.pList = monster.monsterObj.transform.Find("model").GetComponent<PListMono>();
            }
            else
            {
                if (cemian != null)
                {
                    monster.model_c = cemian.GetComponent<UnityArmatureComponent>();
                }
                if (zhengmian != null)
                {
                    monster.model_z = zhengmian.GetComponent<UnityArmatureComponent>();
                }
            }
            // Registered before the callback runs, so onMonsterCreateCallBack handlers can already
            // find the monster by uId.
            manager._dicMonsterObject[uId] = monster;
            OnMonsterCreateCallback(monster, parent);
        }
        else
        {
            string heroModel = manager.GetModelPath(modelId.ToString());
            // The load may finish after the battle has ended; with manager._bQuitBattle set, the
            // result is ignored.
            Utils.Singleton<asset.AssetManager>.getInstance().loadAssetAsync(heroModel, (manual, task) =>
            {
                if (!manager._bQuitBattle)
                {
                    Utils.Singleton<asset.AssetManager>.getInstance().minusAssetbundleRefCount(heroModel, 1);
                    GameObject assetbundlePrefab = (GameObject)Utils.Singleton<asset.AssetManager>.getInstance().getAsset(heroModel, true);
                    monster = new MonsterComponent();
                    if (assetbundlePrefab == null)
                    {
                        Debug.LogError("怪物模型为空,ID=" + modelId);
                        // The captured modelId is replaced by a fixed fallback model. If that
                        // prefab is not cached either, CreateMonster is re-entered with it, which
                        // starts another asynchronous load, and this callback returns.
                        modelId = 35025;
                        if (manager._dicModelPreload.ContainsKey(modelId))
                        {
                            assetbundlePrefab = manager._dicModelPreload[modelId];
                        }
                        else
                        {
                            CreateMonster(modelId, monsterId, parent, uId, pathId, delayTime, hash);
                            return;
                        }
                    }
                    else
                    {
                        manager._dicModelPreload[modelId] = assetbundlePrefab;
                    }
                    monster.monsterObj = GameObject.Instantiate(assetbundlePrefab);
                    monster.monsterObj.name = uId.ToString();
                    monster.createDelayTime = delayTime;

                    Transform cemian = monster.monsterObj.transform.Find("cemian");
                    Transform zhengmian = monster.monsterObj.transform.Find("zhengmian");
                    if (cemian == null && zhengmian == null)
                    {
                        monster.pList = monster.monsterObj.transform.Find("model").GetComponent<PListMono>();
                    }
                    else
                    {
                        if (cemian != null)
                        {
                            monster.model_c = cemian.GetComponent<UnityArmatureComponent>();
                        }

                        if (zhengmian != null)
                        {
                            monster.model_z = zhengmian.GetComponent<UnityArmatureComponent>();
                        }
                    }
                    monster.PathId = pathId;
                    monster.MonsterType = monsterId;
                    monster.modelId = modelId;
                    monster.MonsterId = uId;
                    monster.status = 9;
                    manager._dicMonsterObject[uId] = monster;
                    OnMonsterCreateCallback(monster, parent);
                }
            });
        }

    }

    /// <summary>
    /// A positive delay hides the monster until Update's countdown activates it; with a delay of 0
    /// it stays visible and starts on the first Update. The scale of 2 set here is the base whose x
    /// sign SetForwardByIndex flips by direction.
    /// </summary>
    public void OnMonsterCreateCallback(MonsterComponent monsterComponent, Transform parent)
    {
        if (monsterComponent.createDelayTime > 0)
        {
            monsterComponent.monsterObj.gameObject.SetActive(false);
        }

        monsterComponent.monsterObj.transform.SetParent(parent);
        monsterComponent.monsterObj.transform.SetAsFirstSibling();
        monsterComponent.monsterObj.transform.localScale = new Vector3(2, 2, 2);

        if (manager.onMonsterCreateCallBack != null)
        {
            manager.onMonsterCreateCallBack(monsterComponent.MonsterId, monsterComponent.monsterObj);
        }
    }

    /// <summary>
    /// Snaps the monster to point index of its own path and shifts hpObj by the same displacement,
    /// which is why the old position is read first. PathId and index are used without clamping or
    /// range checks, so both must be valid; forward, target and status are unchanged.
    /// </summary>
    public void SetMonsterPositionByIndex(int monsterId, int index)
    {
        if (manager._dicMonsterObject.ContainsKey(monsterId))
        {
            int pathId = manager._dicMonsterObject[monsterId].PathId - 1;
            Vector3 oldPos = manager._dicMonsterObject[monsterId].monsterObj.transform.localPosition;
            manager._dicMonsterObject[monsterId].monsterObj.transform.localPosition = new Vector3(manager._pathList[pathId]._pointList[index].x, manager._pathList[pathId]._pointList[index].y);
            if (manager._dicMonsterObject[monsterId].hpObj != null)
            {
                manager._dicMonsterObject[monsterId].hpObj.transform.localPosition += manager._dicMonsterObject[monsterId].monsterObj.transform.localPosition - oldPos;
            }
        }
    }

    /// <summary>
    /// Sets toPosition from point index of the 1-based path pathId; values above the path count use
    /// the last path, and 0 or below does nothing. Past the end, a path with LoopIndex &gt;= 0
    /// restarts at that point and reports 888 to onMonsterMoveOverCallBack. A path without one sets
    /// status 4, which Update turns into hiding and a report of 0.
    /// </summary>
    public void SetToPointByIndex(int pathId, int index, MonsterComponent mc)
    {
        if (pathId > manager._pathList.Count)
        {
            pathId = manager._pathList.Count;
        }
        if (pathId <= manager._pathList.Count && pathId > 0)
        {
            pathId -= 1;
            // Example: on a path of 4 points, index 3 targets the last point, while index 4 or -1
            // takes the loop-or-finish branch.
            if (index < manager._pathList[pathId]._pointList.Count && index >= 0)
            {
                mc.toPosition = new Vector3(manager._pathList[pathId]._pointList[index].x, manager._pathList[pathId]._pointList[index].y);
            }
            else
            {
                // The restart sets nowIndex to LoopIndex, snaps onto it through SetForwardByIndex
                // and targets the next point recursively, so later status-3 steps continue from
                // the loop point.
                if (manager._pathList[pathId].LoopIndex >= 0)
                {
                    mc.nowIndex = manager._pathList[pathId].LoopIndex;
                    SetForwardByIndex(pathId + 1, mc.nowIndex, mc, true);
                    this.SetToPointByIndex(pathId + 1, mc.nowIndex + 1, mc);
                    mc.monsterObj.transform.localPosition = new Vector3(manager._pathList[pathId]._pointList[mc.nowIndex].x, manager._pathList[pathId]._pointList[mc.nowIndex].y);
                    if (manager.onMonsterMoveOverCallBack != null)
                    {
                        tempMc.passDis = 0;
                        manager.onMonsterMoveOverCallBack(tempMc.MonsterId, tempMc.monsterObj, 888);
                    }
                }
                else
                {
                    mc.status = 4;
                }
            }
        }
    }

    /// <summary>
    /// The name played is also stored in PlayAnimationName. playTimes goes to DragonBones' Play;
    /// callers pass 1 for death and revive clips and the default -1 for run.
    /// </summary>
    public void PlayMosterAnimation(MonsterComponent mc, string animationName, UnityArmatureComponent uc, int type, int playTimes = -1)
    {
        if (type == 0)
        {
            mc.PlayAnimationName = animationName;
        }
        else
        {
            mc.PlayAnimationName = BetterString.Builder(animationName, type.ToString());
        }
        uc.animation.Play(mc.PlayAnimationName, playTimes);
    }

    /// <summary>
    /// pathId is clamped as in SetToPointByIndex, and an index outside the path changes nothing,
    /// status included. bStart snaps the monster onto the point; bBossShow makes it face down
    /// instead of the point's stored forward. Left or right and down switch to the matching
    /// armature or frame list and set the mirroring; up keeps the current visuals. Every in-range
    /// call ends at status 2.
    /// </summary>
    public void SetForwardByIndex(int pathId, int index, MonsterComponent mc, bool bStart = false,bool bBossShow = false)
    {
        if (pathId > manager._pathList.Count)
        {
            pathId = manager._pathList.Count;
        }
        if (pathId <= manager._pathList.Count && pathId > 0)
        {
            pathId -= 1;
            if (index < manager._pathList[pathId]._pointList.Count && index >= 0)
            {
                if (bStart)
                {
                    // The hp bar offset uses the monster's position before the snap, so it has to
                    // be applied before monsterObj moves.
                    if( mc.hpObj != null )
                    {
                        Vector3 newPos = new Vector3(manager._pathList[pathId]._pointList[index].x, manager._pathList[pathId]._pointList[index].y);
                        mc.hpObj.transform.localPosition += (newPos - mc.monsterObj.transform.localPosition);
                    }
                     
                    mc.monsterObj.transform.localPosition = new Vector3(manager._pathList[pathId]._pointList[index].x, manager._pathList[pathId]._pointList[index].y);
                }
                if( bBossShow )
                {
                    mc.forward = Vector3.down;
                }
                else
                {
                    mc.forward = manager._pathList[pathId]._pointList[index].forward;
                }
                if (mc.forward == Vector3.left || mc.forward == Vector3.right)
                {
                    if (mc.pList == null)
                    {
                        if (mc.model_c == null)
                        {
                            mc.model_c = UnityFactory.factory.BuildArmatureComponent("cemian", mc.modelId.ToString(), string.Empty, string.Empty, null, true);
                            mc.model_c.name = "cemian";
                            UtilTools.SetLayerRecursive(mc.model_c.gameObject, 5);
                            mc.model_c.transform.SetParent(mc.monsterObj.transform);
                            mc.model_c.transform.SetAsFirstSibling();
                            mc.model_c.transform.localScale = new Vector3(100, 100, 100);
                            mc.model_c.transform.localPosition = new Vector3(0, 0, 0);
                            if (mc.model_z != null)
                            {
                                mc.model_z.gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            mc.model_c.gameObject.SetActive(true);
                            if (mc.model_z != null)
                            {
                                mc.model_z.gameObject.SetActive(false);
                            }
                        }
                        // Mirrors by the sign of forward.x: with an x scale of 2, facing right (x
                        // = 1) gives -2 and facing left (x = -1) gives 2.
                        mc.monsterObj.transform.localScale = new Vector3(Mathf.Abs(mc.monsterObj.transform.localScale.x) * mc.forward.x * -1, mc.monsterObj.transform.localScale.y, mc.monsterObj.transform.localScale.z);
                        PlayMosterAnimation(mc, "run", mc.model_c, mc.type, -1);
                    }
                    else
                    {
                        mc.pList.bLoop = true;
                        mc.pList.ChangepListName("cemian_run_");
                        mc.monsterObj.transform.localScale = new Vector3(Mathf.Abs(mc.monsterObj.transform.localScale.x) * mc.forward.x * -1, mc.monsterObj.transform.localScale.y, mc.monsterObj.transform.localScale.z);
                    }
                }
                else if (mc.forward == Vector3.down)
                {
                    if (mc.pList == null)
                    {
                        if (mc.model_z == null)
                        {
                            mc.model_z = UnityFactory.factory.BuildArmatureComponent("zhengmian", mc.modelId.ToString(), string.Empty, string.Empty, null, true);
                            mc.model_z.name = "zhengmian";
                            UtilTools.SetLayerRecursive(mc.model_z.gameObject, 5);
                            mc.model_z.transform.SetParent(mc.monsterObj.transform);
                            mc.model_z.transform.SetAsFirstSibling();
                            mc.model_z.transform.localScale = new Vector3(100, 100, 100);
                            mc.model_z.transform.localPosition = new Vector3(0, 0, 0);
                            if (mc.model_c != null)
                            {
                                mc.model_c.gameObject.SetActive(false);
                            }
                        }
                        else
                        {
                            mc.model_z.gameObject.SetActive(true);
                            if (mc.model_c != null)
                            {
                                mc.model_c.gameObject.SetActive(false);
                            }
                        }
                        // Facing down always restores a positive x scale, undoing any left or
                        // right mirroring.
                        mc.monsterObj.transform.localScale = new Vector3(Mathf.Abs(mc.monsterObj.transform.localScale.x), mc.monsterObj.transform.localScale.y, mc.monsterObj.transform.localScale.z);
                        PlayMosterAnimation(mc, "run", mc.model_z, mc.type, -1);
                    }
                    else
                    {
                        mc.pList.bLoop = true;
                        mc.pList.ChangepListName("zhengmian_run_");
                        mc.monsterObj.transform.localScale = new Vector3(Mathf.Abs(mc.monsterObj.transform.localScale.x), mc.monsterObj.transform.localScale.y, mc.monsterObj.transform.localScale.z);
                    }
                }
                // Callers that want a standing monster, such as the status-8 branch in Update,
                // overwrite this afterward.
                mc.status = 2;
            }
        }
    }

    /// <summary>
    /// Per frame: queued destructions are flushed first, so a monster queued since the last frame
    /// is gone before anything reads it; then each monster advances; then siblings are reordered.
    /// The loop runs on the dictionary's count and a manually stepped enumerator, so nothing may
    /// add to or remove from _dicMonsterObject during it, and DestroyMoster only queues.
    /// </summary>
    public void Update(float deltaTime)
    {
        tempCount = toDestroyMonster.Count;
        for (int i = 0; i < tempCount; i++)
        {
            if (manager.targetMonsterId != 0 && manager.targetMonsterId == toDestroyMonster[i])
            {
                manager.targetMonsterId = 0;
            }
            manager._dicMonsterObject[toDestroyMonster[i]].Destroy();
            manager._dicMonsterObject.Remove(toDestroyMonster[i]);
        }
        toDestroyMonster.Clear();
        Dictionary<int, MonsterComponent>.Enumerator monsterEnumerator = manager._dicMonsterObject.GetEnumerator();
        tempList.Clear();
        for (int i = 0; i < manager._dicMonsterObject.Count; i++)
        {
            if (monsterEnumerator.MoveNext())
            {
                tempMc = monsterEnumerator.Current.Value;
                // Example: a delay of 0.5 with deltaTime 0.2 goes 0.3, 0.1, then -0.1 on the third
                // frame; that frame activates the monster, snaps it to point 0 and targets point
                // 1.
                if (tempMc.createDelayTime >= 0)
                {
                    tempMc.createDelayTime -= deltaTime;
                    if (tempMc.createDelayTime < 0)
                    {
                        tempMc.monsterObj.gameObject.SetActive(true);
                        tempMc.nowIndex = 0;
                        SetForwardByIndex(tempMc.PathId, 0, tempMc, true);
                        this.SetToPointByIndex(tempMc.PathId, 1, tempMc);
                    }
                }
                else
                {
                    // Markers follow the monster's world position; armature monsters get an extra
                    // 30 local units upward, frame-list monsters none.
                    if (manager.targetMonsterId == tempMc.MonsterId && manager.targetIcon != null)
                    {
                        manager.targetIcon.transform.position = tempMc.monsterObj.transform.position;
                        if (tempMc.pList == null)
                        {
                            manager.targetIcon.transform.localPosition = new Vector3(manager.targetIcon.transform.localPosition.x, manager.targetIcon.transform.localPosition.y + 30, 0);
                        }
                    }

                    if (manager.talkMonsterId == tempMc.MonsterId && manager.talkObj != null)
                    {
                        manager.talkObj.transform.position = tempMc.monsterObj.transform.position;
                        if (tempMc.pList == null)
                        {
                            manager.talkObj.transform.localPosition = new Vector3(manager.talkObj.transform.localPosition.x, manager.talkObj.transform.localPosition.y + 30, 0);
                        }
                    }
                    // Frozen monsters skip all movement but still take part in this frame's sort.
                    if (tempMc.bFreeze)
                    {
                        tempList.Add(tempMc);
                        continue;
                    }
                    // Status 7, set when a clip completes at status 1, resumes running from the
                    // current point without snapping.
                    if (tempMc.status == 7)
                    {
                        SetForwardByIndex(tempMc.PathId, tempMc.nowIndex, tempMc);
                    }
                    if (tempMc.status == 8) // BOSS中心显示
                    {
                        // SetForwardByIndex snaps to point 0 facing down and sets status 2, which
                        // is overwritten with 9, so the boss stands there playing 'stand' instead
                        // of walking.
                        tempMc.nowIndex = 0;
                        tempMc.monsterObj.gameObject.SetActive(true);
                        SetForwardByIndex(tempMc.PathId, 0, tempMc, true, true);
                        this.SetToPointByIndex(tempMc.PathId, 1, tempMc);

                        tempMc.status = 9;

                        manager.PlayMonsterAnimation(tempMc.MonsterId, "stand");
                    }
                    if (tempMc.status == 2)
                    {
                        tempMc.MoveForward(deltaTime);
                    }
                    else if (tempMc.status == 3)
                    {
                        // On arrival the monster takes the direction of the point it reached and
                        // targets the next one; if that target is past the end, SetToPointByIndex
                        // loops or sets status 4, and the status-4 block below runs in this same
                        // frame.
                        tempMc.nowIndex++;
                        SetForwardByIndex(tempMc.PathId, tempMc.nowIndex, tempMc);
                        this.SetToPointByIndex(tempMc.PathId, tempMc.nowIndex + 1, tempMc);
                    }
                    else if (tempMc.status == 10)
                    {
                        // Same step as status 3, but the monster is first snapped onto the new
                        // point.
                        tempMc.nowIndex++;
                        SetForwardByIndex(tempMc.PathId, tempMc.nowIndex, tempMc, true);
                        this.SetToPointByIndex(tempMc.PathId, tempMc.nowIndex + 1, tempMc);
                    }
                    // Moving to status 5 makes this block run only once per monster; the callback
                    // receives 0 here.
                    if (tempMc.status == 4)
                    {
                        if (manager.targetMonsterId == tempMc.MonsterId && manager.targetIcon != null)
                        {
                            manager.targetIcon.gameObject.SetActive(false);
                            manager.targetMonsterId = 0;
                        }
                        if (manager.talkMonsterId == tempMc.MonsterId && manager.talkObj != null)
                        {
                            manager.talkObj.gameObject.SetActive(false);
                        }
                        tempMc.monsterObj.gameObject.SetActive(false);
                        if (tempMc.hpObj != null)
                        {
                            tempMc.hpObj.gameObject.SetActive(false);
                        }
                        tempMc.status = 5;
                        if (manager.onMonsterMoveOverCallBack != null)
                        {
                            manager.onMonsterMoveOverCallBack(tempMc.MonsterId, tempMc.monsterObj, 0);
                        }
                    }
                }
                // Monsters still in their creation delay join the sort as well.
                tempList.Add(monsterEnumerator.Current.Value);
            }
        }

        // Pairwise swaps sort into ascending passDis, and equal values also swap. Example: passDis
        // 5, 2, 8 becomes 2, 5, 8, giving sibling indices 0, 1, 2, so the monster that has walked
        // farthest is placed last.
        if (tempList.Count > 1)
        {
            for (int i = 0; i < tempList.Count; i++)
            {
                for (int j = i + 1; j < tempList.Count; j++)
                {
                    int weight = OnMonsterSort(tempList[i], tempList[j]);
                    if (weight == -1)
                    {
                        tempMc = tempList[j];
                        tempList[j] = tempList[i];
                        tempList[i] = tempMc;
                    }
                }
            }
            for (int i = 0; i < tempList.Count; i++)
            {
                tempList[i].monsterObj.transform.SetSiblingIndex(i);
            }
        }
    }

    /// <summary>
    /// Returns 1 when a has walked less than b and -1 otherwise; only -1 makes Update swap the
    /// pair.
    /// </summary>
    private int OnMonsterSort(MonsterComponent a, MonsterComponent b)
    {
        if (a.passDis < b.passDis) // a渲染层需小于b
        {
            return 1;
        }
        else if (a.passDis >= b.passDis)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
}
