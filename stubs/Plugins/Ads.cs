// Stand-in for the ConsoliAds ad plugin and its ConsoliPELDERIXUtills wrapper: no ad network here.
// Each call prints one line of what it was asked. See README.
using System;

public class ConsoliAds
{
    public static ConsoliAds Instance = new ConsoliAds();
    public static event Action onRewardedVideoAdShownEvent;

    public void LogScreen(string screen) => Console.WriteLine("ads: screen " + screen + " logged");

    internal static void RewardedVideoAdShown() => onRewardedVideoAdShownEvent?.Invoke();
}

public static class ConsoliPELDERIXUtills
{
    public static void showBanner() => Console.WriteLine("ads: banner shown");
    public static void hideBanner() => Console.WriteLine("ads: banner hidden");
    public static void showExitAd() => Console.WriteLine("ads: exit ad shown");
    public static void showAd(int scene) => Console.WriteLine("ads: ad " + scene + " shown");
    public static void logScreen(string screen) => Console.WriteLine("ads: screen " + screen + " logged");

    public static void showRewardedVideo()
    {
        Console.WriteLine("ads: rewarded video shown");
        ConsoliAds.RewardedVideoAdShown();
    }
}
