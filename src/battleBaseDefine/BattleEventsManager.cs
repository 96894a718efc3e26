/*
 * Routes battle events by numeric ID to registered callbacks, running them either at once or from
 * a FIFO queue that update drains at most ten per call. RegisterEvent and RemoveEvent keep one
 * multicast delegate per ID in a static dictionary. CallEvent raises an event only if its ID has a
 * callback, and RunEvent looks the callback up again when a queued event is dispatched. All state
 * is static; clear empties pending events and Dispose drops every listener.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Utils;
using EventManager;

namespace battleBaseDefine
{
    [SLua.CustomLuaClass]
    public class BattleEventsManager : Singleton<BattleEventsManager>
    {
        /// <summary>
        /// Private, so instances come only through the Singleton base; the static members need no
        /// instance.
        /// </summary>
        private BattleEventsManager() {}

        /// <summary>
        /// 每帧执行事件数量
        /// </summary>
        private const int runCountPerFrame = 10;
        /// <summary>
        /// 事件缓存池
        /// </summary>
        private static Queue<BattleEventArgs> _eventCachePool = new Queue<BattleEventArgs>();

        /// <summary>
        /// Holds one combined delegate per ID; an entry can stay in the dictionary with a null
        /// value after its last delegate is removed.
        /// </summary>
        protected static Dictionary<uint, DelegateType.BattleEventCallback> idEventCallback = new Dictionary<uint, DelegateType.BattleEventCallback>();
        
        /// <summary>
        /// 保存一个事件
        /// </summary>
        /// <param name="eventObj"></param>
        static void SaveEvent(BattleEventArgs eventObj)
        {
            try
            {
                _eventCachePool.Enqueue(eventObj);
            }
            catch (System.Exception ex)
            {
                Debug.LogException(ex);
            }
        }
        /// <summary>
        /// 清理回主界面的时候需要做的事情
        /// </summary>
        public static void clear()
        {
            _eventCachePool.Clear();
            // Queued events are dropped without being dispatched, and registered callbacks are
            // kept; only Dispose removes those.
            BattleEventArgs.Clear();
        }
        /// <summary>
        /// 主循环
        /// </summary>
        public static void update()
        {
            if (_eventCachePool.Count == 0)
            {
                return;
            }
            try
            {
                // Caps work per frame: with 25 queued events, three calls run 10, 10 and 5.
                for (int i = 0; i < runCountPerFrame; i ++)
                {
                    if (_eventCachePool.Count >= 1)
                    {
                        BattleEventArgs eventObj = _eventCachePool.Dequeue();
                        if (eventObj != null)
                        {
                            //执行事件回调
                            RunEvent(eventObj);
                        }
                    }
                    else
                    {
                        return;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // RunEvent catches callback exceptions itself, so this catch only sees failures
                // from the queue handling.
                Debug.LogException(ex);
            }
        }
        /// <summary>
        /// 注册事件
        /// </summary>
        /// <param name="id">Identifier type.事件类型ID</param>
        /// <param name="de">注册的代理.</param>
        public static void RegisterEvent(uint id, DelegateType.BattleEventCallback de)
        {
            if (idEventCallback.ContainsKey(id))
            {
                // Delegate.Combine appends de, so registering the same callback twice makes it run
                // twice per event.
                idEventCallback[id] = (DelegateType.BattleEventCallback)Delegate.Combine(idEventCallback[id], de);
            }
            else
            {
                idEventCallback[id] = de;
            }
        }
        /// <summary>
        /// 移除事件
        /// </summary>
        /// <param name="id">Identifier type.事件类型ID</param>
        /// <param name="de">移除的代理.</param>
        public static void RemoveEvent(uint id, DelegateType.BattleEventCallback de)
        {
            if (idEventCallback.ContainsKey(id))
            {
                // Delegate.Remove drops the last matching occurrence and yields null once the
                // chain is empty, which is why callers check for null as well as ContainsKey.
                idEventCallback[id] = (DelegateType.BattleEventCallback)Delegate.Remove(idEventCallback[id], de);
            }
        }
        /// <summary>
        /// 调用指定事件回调
        /// </summary>
        /// <param name="id"></param>
        /// <param name="args"></param>
        /// <param name="bRunNow">是否立刻执行，默认false</param>
        public static void CallEvent(uint id, BattleEventArgs args = null, bool bRunNow = false)
        {
            try
            {
                // With no callback, the event is neither run nor queued, and the supplied args are
                // left untouched.
                if (idEventCallback.ContainsKey(id) && idEventCallback[id] != null)
                {
                    if (args == null)
                    {
                        args = BattleEventArgs.GetOne();
                    }
                    // The ID is stored on args because RunEvent later finds the callback from
                    // args.GetID alone.
                    args.SetID(id);
                    args.SetUsing(true);

                    if (bRunNow)
                    {
                        idEventCallback[id](args);
                        args.SetUsing(false);
                    }
                    else
                    {
                        SaveEvent(args);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Debug.LogException(ex);
            }
        }
        /// <summary>
        /// 执行某个事件
        /// </summary>
        /// <param name="args"></param>
        static void RunEvent(BattleEventArgs args)
        {
            UInt32 id = args.GetID();
            try
            {
                // The lookup happens at dispatch time, so callbacks registered or removed after
                // CallEvent queued the event decide who receives it.
                if (idEventCallback.ContainsKey(id) && idEventCallback[id] != null)
                {
                    idEventCallback[id](args);
                    args.SetUsing(false);
                }
            }
            catch (System.Exception ex)
            {
                Debug.LogException(ex);
            }
        }
        /// <summary>
        /// 场景卸载的时候移除所有的事件监听
        /// </summary>
        public static void Dispose()
        {
            // Pending queued events are kept; when update dispatches them, RunEvent finds no
            // callback and skips them.
            idEventCallback.Clear();
        }
    }
}
