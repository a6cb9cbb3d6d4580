/*
 * Exercises the ad, purchase and Google Play services from a debug menu. Start subscribes handlers
 * to their static events and shows a banner, and OnDestroy removes the same handlers. OnGUI draws
 * buttons that call each service, and results arrive in the logging handlers.
 */
using UnityEngine;

public class exampleScript : MonoBehaviour, IGSSInAppPurchases {

	private bool purchaseSuccess;
	// Use this for initialization
	void Start () {
		ConsoliAds.onRewardedVideoAdShownEvent += onRewardedVideoAdShown;

		ConsoliPELDERIXUtills.showBanner ();

		GooglePlayCenterWrapper.onSignInSucceededEvent += signinSuccess;
		GooglePlayCenterWrapper.onSignInFailedEvent += signinFail;
		

	}
	
	/// <summary>
	/// Unsubscribing here stops the static events from calling into this object after it is
	/// destroyed, so each += in Start needs a matching -= here.
	/// </summary>
	void OnDestroy () {
		ConsoliAds.onRewardedVideoAdShownEvent -= onRewardedVideoAdShown;
		GooglePlayCenterWrapper.onSignInSucceededEvent -= signinSuccess;
		GooglePlayCenterWrapper.onSignInFailedEvent -= signinFail;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnGUI ()
	{
		// OnGUI can run several times a frame, and GUI.Button returns true only on the click
		// event. Buttons are 150 by 100 pixels in two columns at x 10 and 170, with rows at y 130,
		// 230, 330 and 430.
		if (GUI.Button (new Rect (10F, 130F, 150F, 100F), "Show Exit Ad"))
		{
			ConsoliPELDERIXUtills.showExitAd ();
		}

		if (GUI.Button (new Rect (10F, 230F, 150F, 100F), "Show Rewarded Ad"))
		{
			ConsoliPELDERIXUtills.showRewardedVideo ();		
		}

		if (GUI.Button (new Rect (10F, 330F, 150F, 100F), "Purchase Item"))
		{
			// Passes this object as its IGSSInAppPurchases receiver, so the outcome comes back
			// through PurchaseSuccessful or PurchaseCanceled.
			PELDERIXInAppPurchases.PurchaseItem ("com.pelderix.police.sniper.prison.gaurd.removeads",this);
		}

		if (GUI.Button (new Rect (10F, 430F, 150F, 100F), "Login Game Center"))
		{
			GooglePlayCenterWrapper.beginSignIn ();
		}

		if (GUI.Button (new Rect (170F, 130F, 150F, 100F), "Show Leaderboard"))
		{
			GooglePlayCenterWrapper.showLeaderboard("LEADERBOARD_ID_PLACEHOLDER");			
		}

		if (GUI.Button (new Rect (170F, 230F, 150F, 100F), "Log Event"))
		{
			ConsoliPELDERIXUtills.logScreen("MainMenu");		
		}

		if (GUI.Button (new Rect (170F, 330F, 150F, 100F), "Show Ad"))
		{

			ConsoliPELDERIXUtills.showAd(3);

		}

		if (GUI.Button (new Rect (170F, 430F, 150F, 100F), "Hide Banner"))
		{
			Debug.Log("Hiding Banner.");
			ConsoliPELDERIXUtills.hideBanner();		
		}
	}

	public void PurchaseSuccessful(string sku)
	{
		purchaseSuccess = true;
		Debug.Log ("Purchase Success with SKU::" + sku);	
	}

	public void PurchaseCanceled(string sku)
	{
		Debug.Log ("Purchase Cancelled with SKU::" + sku);	
	}

	public void onRewardedVideoAdShown()
	{
		Debug.Log ("Rewarded Video Ad Shown...");			
	}

	public void signinSuccess()
	{
		Debug.Log ("Google Game Center SIgned in Success Client.");			
	}
	public void signinFail()
	{
		Debug.Log ("Google Game Center SIgned in FAIL Client.");			
	}
}
