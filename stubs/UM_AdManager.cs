// Stand-in for the ad plug-in (SA_Singleton and UM_AdManager): it prints that the ad service
// started or showed an interstitial. No ad is fetched.
using System;

public abstract class SA_Singleton<T> where T : class, new() {
	static T _instance;

	public static T instance {
		get { return _instance ?? (_instance = new T()); }
	}
}

public class UM_AdManager : SA_Singleton<UM_AdManager> {
	public void Init() {
		Console.WriteLine("ads: service started");
	}
	public void StartInterstitialAd() {
		Console.WriteLine("ads: interstitial shown");
	}
}
