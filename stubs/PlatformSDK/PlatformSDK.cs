// Stand-in for the platform SDK behind sdk.SDKManager (the channel's sign-in, payment and toolbar service), which is not rebuilt here.
// It answers "not signed in" and "unpaid"; only a test's own call to SetSignedIn / SetPurchasesGranted changes that.
using System.Collections;
using System.Collections.Generic;

public class PlatformSDK
{
    public enum PayResult { Unpaid = 0, Paid = 1 }

    public struct Order
    {
        public string productId;
        public Hashtable args;
        public PayResult result;
    }

    public static readonly PlatformSDK Instance = new PlatformSDK();
    static bool s_signedIn;
    static bool s_grantPurchases;

    public bool Inited { get; private set; }
    /// <summary>Every purchase asked for, with the answer given.</summary>
    public readonly List<Order> Orders = new List<Order>();

    public static void SetSignedIn(bool signedIn) { s_signedIn = signedIn; }
    public static void SetPurchasesGranted(bool granted) { s_grantPurchases = granted; }

    public void Init(System.Action<bool> onComplete)
    {
        Inited = true;
        onComplete?.Invoke(true);
    }

    public bool IsSignedIn() { return Inited && s_signedIn; }

    public string ChannelName() { return "standalone"; }

    /// <summary>This machine's id, the same on every run.</summary>
    public string DeviceId() { return System.Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(System.Environment.MachineName))); }

    /// <summary>A toolbar function (user centre, forum...): none opens without a signed-in user.</summary>
    public bool CallFunction(string func) { return IsSignedIn(); }

    public PayResult Pay(string productId, Hashtable args)
    {
        PayResult result = IsSignedIn() && s_grantPurchases ? PayResult.Paid : PayResult.Unpaid;
        Orders.Add(new Order { productId = productId, args = args, result = result });
        return result;
    }
}
