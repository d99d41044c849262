/*
 * One start in five initializes the ad manager, since Random.Range(1,6) yields 1 to 5. It then
 * shows one interstitial once a MainNut-tagged object exists.
 */
using UnityEngine;

public class QuangCao : MonoBehaviour {
	/// <summary>
	/// 10 means no ad, 0 means waiting for MainNut, and 1 means the ad was shown.
	/// </summary>
	int check=10;
	void Start () {
		if(Random.Range(1,6)==3)
		{
		SA_Singleton<UM_AdManager>.instance.Init();
		check=0;
		}
	}

	void Update () {
	if(check==0)
		{
			GameObject mainNut=GameObject.FindWithTag("MainNut");
		if(mainNut!=null)
				{
	SA_Singleton<UM_AdManager>.instance.StartInterstitialAd();
		check=1;
				}
		}
	}
}
