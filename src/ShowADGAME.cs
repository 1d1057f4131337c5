using UnityEngine;

public class ShowADGAME : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		// An interstitial is requested each time this object starts.
		Singletone<AndroidAdMobController>.instance.ShowInterstitialAd ();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
