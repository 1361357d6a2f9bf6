// Stand-in for the Chartboost plugin: caches nothing from a network, keeps and prints the location.
namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class CBExternal
	{
		public static CBLocation? cached;

		public static void cacheInterstitial (CBLocation location)
		{
			cached = location;
			System.Console.WriteLine ("Chartboost: interstitial cached at " + location);
		}
	}
}
