// A stand-in for the AdMob ad plug-in: it shows no ad and prints "Interstitial ad" where one would show.
using System;

public class AdmobAd {
	static readonly AdmobAd instance = new AdmobAd();

	public static AdmobAd Instance () => instance;

	public void LoadInterstitialAd () => Console.WriteLine("Interstitial ad");
}
