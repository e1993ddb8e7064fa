// A plain stand-in for the two ad wrappers that the game calls (DorbeVan, TeldetixAli), not an ad service:
// no network and no ads; each call prints one line saying what would be shown.
using System;

public class DorbeVan
{
    public enum TeldetixAdPostion
    {
        Bottom,
        BottomCenter,
        BannerBottomCenter,
        BannerBottomRight
    }

    public static void ShowAddBanner(TeldetixAdPostion position) => Console.WriteLine("ad: banner " + position);
    public static void ShowInterstitial() => Console.WriteLine("ad: interstitial");
    public static void ShowUnityAd() => Console.WriteLine("ad: unity ad");
}

/// <summary>The same wrapper under the name that scene_main calls.</summary>
public class TeldetixAli : DorbeVan
{
}
