// Stand-in for the AdMob plugin: no ads are fetched; each call prints and records what would show.
using System;

public class AdmobVNTIS
{
	public static bool bannerShown;

	public static void _showBanner()
	{
		bannerShown = true;
		Console.WriteLine("ad: banner shown");
	}

	public static void _hideBanner()
	{
		bannerShown = false;
		Console.WriteLine("ad: banner hidden");
	}
}

public class AdmobVNTIS_Interstitial
{
	public static int shown;

	public static void _showInterstitial()
	{
		shown++;
		Console.WriteLine("ad: interstitial shown");
	}
}
