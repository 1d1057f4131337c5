/// <summary>
/// Points the shared ad controller at this component's interstitial unit ID on Awake, initializing
/// it the first time or replacing a different ID, then preloads an interstitial on Start and
/// displays it whenever ShowBanner is called.
/// </summary>
public class AndroidAdMobBannerInterstitial : UnityEngine.MonoBehaviour {
    public string InterstitialUnityId;

    public string sceneBannerId
    {
        get
        {
            // Scene "Menu" with object "Ads" yields "Menu_Ads".
            return UnityEngine.Application.loadedLevelName + "_" + gameObject.name;
        }
    }

    private int i;
    
    void Awake()
    {
        if (Singletone<AndroidAdMobController>.instance.IsInited)
        {
            if (!Singletone<AndroidAdMobController>.instance.InterstisialUnitId.Equals(InterstitialUnityId))
            {
                Singletone<AndroidAdMobController>.instance.SetInterstisialsUnitID(InterstitialUnityId);
            }
        }
        else
        {
            Singletone<AndroidAdMobController>.instance.Init(InterstitialUnityId);
        }
    }

    /// <summary>
    /// Runs after Awake, so the controller already holds this component's unit ID when loading
    /// begins.
    /// </summary>
    void Start()
    {
        Singletone<AndroidAdMobController>.instance.LoadInterstitialAd();
    }

    public void ShowBanner()
    {
        Singletone<AndroidAdMobController>.instance.StartInterstitialAd();
    }
}
