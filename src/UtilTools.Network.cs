using System.Diagnostics;
using System.Text;
using UnityEngine;
using Utils;
using network.protobuf;

/// <summary>The connection to the game server (ClientNetwork): connecting, messages, relogin, the heartbeat.</summary>
public partial class UtilTools
{
    /// <summary>Set while another device has logged in to the account: no automatic relogin then.</summary>
    public static bool bLoginOtherDev = false;

    private static bool s_bHeartBeast = true;
    private static double s_ping = 0;

    /// <summary>The client's clock in seconds since the start.</summary>
    public static int GetClientTime()
    {
        return (int)Time.realtimeSinceStartup;
    }

    /// <summary>0 no network, 1 mobile data, 2 local network.</summary>
    public static int GetCurrentNetworkType()
    {
        return (int)Application.internetReachability;
    }

    /// <summary>The server's clock as a time stamp: the client reads no time from the server, so it is the client's.</summary>
    public static int GetServerTime()
    {
        return GetTimeStamp();
    }

    /// <summary>Milliseconds the last connection took to open (one round trip to the server).</summary>
    public static double GetPing()
    {
        return s_ping;
    }

    /// <summary>Connects to a server.</summary>
    public static void ConnectSocket(string ip, int port)
    {
        Stopwatch watch = Stopwatch.StartNew();
        if (ClientNetwork.Instance.Connect(ip, port))
            s_ping = watch.Elapsed.TotalMilliseconds;
    }

    /// <summary>Leaves the server connected to for another one (the login server for the game server).</summary>
    public static void ChangeSocket(string ip, int port)
    {
        ConnectSocket(ip, port);
    }

    /// <summary>Connects to the game server again.</summary>
    public static void AutoReLogin()
    {
        ClientNetwork.Instance.Reconnect();
    }

    /// <summary>Closes the connection and stops the heartbeat.</summary>
    public static void Logout()
    {
        ClientNetwork.Instance.Init();
        HeartBeat heartBeat = Singleton<HeartBeat>.getInstance();
        if (heartBeat != null)
            heartBeat.Stop();
    }

    /// <summary>
    /// Sends a message: its body is the bytes given, or a string's UTF-8 bytes (a script's message). Not sent, with a warning,
    /// when there is no connection.
    /// </summary>
    public static void SendMsg(ProtoID id, object muesage)
    {
        byte[] body = muesage as byte[] ?? (muesage == null ? new byte[0] : Encoding.UTF8.GetBytes(muesage.ToString()));
        string name;
        if (!ProtoIdNames.protoIdNames.TryGetValue(id, out name))
            name = id.ToString();
        if (ClientNetwork.Instance.Send((int)id, body))
            LogSys.Log("SendMsg " + name + " (" + body.Length + " bytes)");
        else
            LogSys.LogWarning("SendMsg " + name + ": not connected");
    }

    /// <summary>Whether returning to the game always logs in again (HomeKey); code is the time away that counts as lost.</summary>
    public static void SetHomeKeyAlwaysRelogin(bool bAlwaysRelogin, int code)
    {
        HomeKey.SetAlwaysRelogin(bAlwaysRelogin, code);
    }

    /// <summary>Turns the heartbeat on or off.</summary>
    public static void HeartBeastSwitch(bool bHeartBeastSwitch)
    {
        s_bHeartBeast = bHeartBeastSwitch;
        HeartBeat heartBeat = Singleton<HeartBeat>.getInstance();
        if (heartBeat == null)
            return;
        if (bHeartBeastSwitch)
            heartBeat.ReStart();
        else
            heartBeat.Stop();
    }

    public static bool IsHeartBeast()
    {
        return s_bHeartBeast;
    }
}
