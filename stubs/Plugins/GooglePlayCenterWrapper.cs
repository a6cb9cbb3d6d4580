// Stand-in for the Google Play Games sign-in plugin: there is no account here, so sign-in always
// fails and the leaderboard is not shown. See README.
using System;

public static class GooglePlayCenterWrapper
{
    public static event Action onSignInSucceededEvent;
    public static event Action onSignInFailedEvent;

    public static void beginSignIn()
    {
        Console.WriteLine("sign-in: no account here");
        onSignInFailedEvent?.Invoke();
    }

    public static void showLeaderboard(string id) => Console.WriteLine("sign-in: not signed in, leaderboard " + id + " not shown");
}
