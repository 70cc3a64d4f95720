// Stand-in for the Heyzap ad SDK: no network and no ads; it records what was started and shown.
// A rewarded ad is available once fetched and until it is shown.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public static string publisherId { get; private set; }
		public static void Start(string publisherId, int options) => HeyzapAds.publisherId = publisherId;

		internal static void Reset()
		{
			publisherId = HZBannerAd.position = null;
			HZInterstitialAd.shown = HZIncentivizedAd.shown = 0;
			HZIncentivizedAd.fetched = false;
		}
	}

	public class HZBannerShowOptions
	{
		public string Position;
	}

	public static class HZBannerAd
	{
		/// <summary>Where the banner shows; null while hidden.</summary>
		public static string position { get; internal set; }
		public static void ShowWithOptions(HZBannerShowOptions options) => position = options.Position;
		public static void Hide() => position = null;
	}

	public static class HZInterstitialAd
	{
		public static int shown { get; internal set; }
		public static void Show() => shown++;
	}

	public static class HZIncentivizedAd
	{
		internal static bool fetched;
		public static int shown { get; internal set; }
		public static void Fetch() => fetched = true;
		public static bool IsAvailable() => fetched;
		public static void Show() { if (fetched) shown++; fetched = false; }
	}
}
