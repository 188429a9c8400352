using UnityEngine;

/// <summary>
/// Loads an interstitial on start; Showinng shows it.
/// </summary>
public class InterJS : MonoBehaviour
{
    public void Start()
    {
        AdmobAd.Instance().LoadInterstitialAd(true);
    }

    public void Update()
    {

    }

    public void Showinng()
    {
        AdmobAd.Instance().ShowInterstitialAd();

    }
}
