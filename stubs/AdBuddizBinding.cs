// Stand-in for the AdBuddiz ad library, not the library: there is no ad network here, so each
// call prints what it would do.
using UnityEngine;

public static class AdBuddizBinding
{
	public enum ABLogLevel { Info }

	public static void SetLogLevel(ABLogLevel level) { Engine.Log("[ad] log level " + level); }

	public static void SetAndroidPublisherKey(string key) { Engine.Log("[ad] publisher key " + key); }

	public static void CacheAds() { Engine.Log("[ad] would cache ads (no ad network here)"); }

	public static void ShowAd() { Engine.Log("[ad] would show an ad (no ad network here)"); }
}
