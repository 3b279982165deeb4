// Stand-in for the back-button ad handler: it shows no ad, so it never takes the back press.
using System;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static void loadAd() { Console.WriteLine("StartApp: no ad loaded"); }

		public static bool onBackPressed(string gameObjectName)
		{
			Console.WriteLine("StartApp: no ad to show on back from " + gameObjectName);
			return false;
		}
	}
}
