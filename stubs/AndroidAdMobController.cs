// Stand-in for the ad plugin's AndroidAdMobController (an ad service, not rebuilt):
// an ad "loads" for the current unit id, and showing it prints that id.
using System;

public class AndroidAdMobController : UnityEngine.MonoBehaviour {
	public bool IsInited;
	public string InterstisialUnitId;
	string loadedUnitId;

	public void Init(string unitId) {
		IsInited = true;
		InterstisialUnitId = unitId;
	}
	public void SetInterstisialsUnitID(string unitId) {
		InterstisialUnitId = unitId;
	}
	public void LoadInterstitialAd() {
		loadedUnitId = InterstisialUnitId;
	}
	// A loaded ad is used up once shown; with none loaded nothing shows.
	public void ShowInterstitialAd() {
		if (loadedUnitId != null)
			Console.WriteLine("Interstitial ad " + loadedUnitId);
		loadedUnitId = null;
	}
	public void StartInterstitialAd() {
		LoadInterstitialAd();
		ShowInterstitialAd();
	}
}
