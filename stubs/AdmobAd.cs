// Stand-in for the AdmobAd ad plugin: no real ad and no server, only a line for what a player would see.
using System;

public class AdmobAd
{
    internal static AdmobAd instance;
    bool interstitialLoaded;

    public static AdmobAd Instance() => instance ??= new AdmobAd();

    public void LoadInterstitialAd(bool isTesting)
    {
        interstitialLoaded = true;
        Console.WriteLine("ad interstitial loaded");
    }

    public void ShowInterstitialAd()
    {
        if (!interstitialLoaded)
            return;
        interstitialLoaded = false;
        Console.WriteLine("ad interstitial shown");
    }
}
