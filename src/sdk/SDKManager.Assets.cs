namespace sdk
{
	/// <summary>The download servers' base URLs, which the SDK's settings fill; the asset paths and the preload read them.</summary>
	public partial class SDKManager : UnityEngine.MonoBehaviour
	{
		public static string VersionDownloadUrl = string.Empty;
		public static string CacheDownloadUrl = string.Empty;
	}
}
