/*
 * Reacts to the app being paused and resumed. On pause it records the time, stops the heartbeat
 * and, when always-relogin is set, calls ClientNetwork.Instance.Init. On resume it chooses between
 * an automatic relogin and a heartbeat restart and tells Lua which case happened, skipping the
 * other-device login case, the version-check screen and an open LoginWin. Static setters set the
 * relogin mode and the timeout, with a temporary override that SetAlwaysReloginRevert undoes.
 */
using UnityEngine;
using DG.Tweening;
using Utils;
using Scene;
using network.protobuf;

public class HomeKey : MonoBehaviour {

    //在非网游情况下都是要重启心跳的
    public static bool _isPause = false;
    /// <summary>
    /// When true, every resume after a pause logs in again without checking the network.
    /// </summary>
    public static bool _isAlwaysRelogin = false;
    private int _pauseTime = 0; //切走的时间
    /// <summary>
    /// In the units of UtilTools.GetClientTime, compared against the gap between the pause and
    /// resume times.
    /// </summary>
    public static int _lostTime = 300; //默认失去连接多久算超时

    //记录默认值,用来给外面临时设置的
    private static bool _isAlwaysReloginBake = false;

    void OnApplicationFocus(bool isFocus)
    {
        LogSys.Log("--------HomeKey isFocus="+ isFocus);
    }

    void OnApplicationPause(bool isPause)
    {
        LogSys.Log("--------HomeKey isPause=" + isPause);
        if (isPause)
        {
            LogSys.Log("游戏暂停 一切停止");
            _isPause = true;
            _pauseTime = UtilTools.GetClientTime();

            if (IsReLogin())
            {
                //切走后关闭掉连接，ping命令慢慢的有网络不好情况刷新不到网络情况变弱的
                ClientNetwork.Instance.Init();
            }

            //ios 和android都停止心跳、会出现一晚后杀掉所有websocket连接
            Singleton<HeartBeat>.getInstance().Stop();
        }
        else
        {
            LogSys.Log("游戏开始  精彩继续");

            bool bRelogin = IsReLogin();

            // Only a resume that follows a recorded pause is handled; a resume without one does
            // nothing.
            if (_isPause)
            {
                _isPause = false;

                //自动登录界面直接return
                if (UtilTools.bLoginOtherDev)
                {
                    return;
                }
                //当前还是预下载界面就return
                bool isShow = GetComponent<StartUpScene>().VersionCheckIsShow();
                if (isShow)
                {
                    return;
                }
                //当前已经处于登陆界面不用处理了
                isShow = UI.Controller.UIManager.IsWinShow("LoginWin");
                if (isShow)
                {
                    return;
                }

                if (bRelogin)
                {
                    UtilTools.AutoReLogin();
                    UI.Controller.UIManager.CallLuaFuncCall("OnApplicationFocus", this.gameObject);
                }
                else
                {
                    int nNow = UtilTools.GetClientTime();
                    int networkType = UtilTools.GetCurrentNetworkType();
                    bool bConnect = ClientNetwork.Instance.IsConnected();

                    LogSys.Log("--------OnApplicationFocus---" + networkType.ToString() + "     bConnect = " + bConnect.ToString());

                    // An unreachable network or a closed connection forces a relogin, and Lua
                    // receives both AutoRelogin and OnApplicationFocusOffline.
                    if (networkType == (int)NetworkReachability.NotReachable || !bConnect)
                    {
                        UtilTools.AutoReLogin();
                        UI.Controller.UIManager.CallLuaFuncCall("AutoRelogin", this.gameObject);

                        UI.Controller.UIManager.CallLuaFuncCall("OnApplicationFocusOffline", this.gameObject);
                    }
                    else if (_pauseTime > 0 && nNow - _pauseTime > _lostTime)
                    {
                        UtilTools.AutoReLogin();

                        UI.Controller.UIManager.CallLuaFuncCall("OnApplicationFocusOffline", this.gameObject);
                    }
                    else
                    {
                        LogSys.Log("ReStartHeartBeast~~");
                        Singleton<HeartBeat>.getInstance().ReStart();
                        UI.Controller.UIManager.CallLuaFuncCall("OnApplicationFocus", this.gameObject);
                    }
                }
            }
        }
    }

    static bool IsReLogin()
    {
        return _isAlwaysRelogin;
    }

    //设置默认值
    public static void SetAlwaysRelogin(bool flag, int nTime)
    {
        _isAlwaysRelogin = flag;
        // This stored copy is what SetAlwaysReloginRevert restores after SetAlwaysReloginTmp.
        _isAlwaysReloginBake = flag;

        _lostTime = nTime;
    }

    //设置临时值
    public static void SetAlwaysReloginTmp(bool flag)
    {
        _isAlwaysRelogin = flag;
    }

    //恢复默认值
    public static void SetAlwaysReloginRevert()
    {
        _isAlwaysRelogin = _isAlwaysReloginBake;
    }
}
