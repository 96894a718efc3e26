// Stand-in for the platform SDK behind sdk.SDKManager (the channel's sign-in, payment and toolbar service), which is not rebuilt here.
// No user signs in on it: every purchase answers "unpaid" and no toolbar function opens.
using System.Collections;

public class PlatformSDK
{
    public enum PayResult { Unpaid = 0, Paid = 1 }

    public static readonly PlatformSDK Instance = new PlatformSDK();

    public void Init(System.Action<bool> onComplete)
    {
        onComplete?.Invoke(true);
    }

    public string ChannelName() { return "standalone"; }

    /// <summary>This machine's id, the same on every run.</summary>
    public string DeviceId() { return System.Convert.ToHexString(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(System.Environment.MachineName))); }

    /// <summary>A toolbar function (user centre, forum...): none opens without a signed-in user.</summary>
    public bool CallFunction(string func) { return false; }

    public PayResult Pay(string productId, Hashtable args) { return PayResult.Unpaid; }
}
