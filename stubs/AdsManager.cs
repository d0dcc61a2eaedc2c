// Stand-in for the game's ad service (AdsManager): shows no ad, only prints the one it stands for.
using System;

public class AdsManager
{
    public static AdsManager Instance { get; } = new AdsManager();

    public void ShowInterstitial() { Console.WriteLine("[ad] interstitial"); }
    public void ShowInterstitialAndHeyzappadd() { Console.WriteLine("[ad] interstitial and Heyzap"); }
    public void ShowUnityInterstitialAndHeyzappadd() { Console.WriteLine("[ad] Unity interstitial and Heyzap"); }
    public void ShowUnityAdd() { Console.WriteLine("[ad] Unity video"); }
    public void HideBanner() { Console.WriteLine("[ad] banner hidden"); }
    public void ShowBannerAtTop() { Console.WriteLine("[ad] banner at top"); }
}
