// Stand-in for AdsManager, the game's ad mediation, an ad service that isn't rebuilt here: each
// call prints what it would show or hide.
using System;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void HideNativeBanner() => Console.WriteLine("[ads] native banner hidden");

    public void ShowBannerAtTopCenter() => Console.WriteLine("[ads] banner at top center");

    public void ShowNativeAdvance() => Console.WriteLine("[ads] native advanced ad");

    public void ShowUnityAddAndAdmob() => Console.WriteLine("[ads] interstitial: Unity Ads, then AdMob");

    public void ShowUnityHeyzappApplovin() => Console.WriteLine("[ads] interstitial: Unity Ads, Heyzap, AppLovin");
}
