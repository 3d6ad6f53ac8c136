// Stand-in for the StartApp ad SDK: no ad is served here. Each call prints what it was asked to do,
// and the back key is never taken by an ad.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public enum BannerType { AUTOMATIC }
		public enum BannerPosition { BOTTOM }

		public static void loadAd() => Console.WriteLine("Ad: load");
		public static void showAd() => Console.WriteLine("Ad: show");
		public static void addBanner(BannerType type, BannerPosition position) => Console.WriteLine($"Ad: banner {type} {position}");

		public static bool onBackPressed(string gameObjectName)
		{
			Console.WriteLine("Ad: back pressed on " + gameObjectName + ", no ad to close");
			return false;
		}
	}
}
