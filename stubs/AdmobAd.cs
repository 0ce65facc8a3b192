// Stand-in for the AdMob plug-in: reaches no ad network, and writes a line for each call.
using System;

public class AdmobAd
{
	static readonly AdmobAd instance = new();
	public static AdmobAd Instance() => instance;
	public void LoadInterstitialAd(bool isHidden) => Console.WriteLine("Ad: interstitial loaded");
	public void ShowInterstitialAd() => Console.WriteLine("Ad: interstitial shown");
}
