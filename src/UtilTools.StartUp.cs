using UnityEngine;
using network.protobuf;

/// <summary>The helpers HomeKey calls (the [UtilTools] issue brings the rest of the class).</summary>
public partial class UtilTools
{
    /// <summary>Set while another device has logged in to the account: no automatic relogin then.</summary>
    public static bool bLoginOtherDev = false;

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

    /// <summary>Connects to the game server again.</summary>
    public static void AutoReLogin()
    {
        ClientNetwork.Instance.Reconnect();
    }
}
