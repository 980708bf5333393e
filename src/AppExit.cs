/*
 * Runs the Android back-button exit flow and starts the app's platform services. Awake initialises
 * the AdMob controller and loads an interstitial ad. Start begins analytics tracking, registers ad
 * and Google Play listeners and connects; a successful connection sets
 * Manager.Objects.isConnected. Pressing Escape shows a confirmation dialog: choosing Yes shows the
 * interstitial if one has loaded, otherwise it quits, and dismissing that ad then quits unless
 * Manager.Objects.appStatus is true. The rate and share methods open the store page or a share
 * intent.
 */
using UnityEngine;

public class AppExit : MonoBehaviour
{
	const string MY_INTERSTISIALS_AD_UNIT_ID = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";
	 
	/// <summary>
	/// True from the ad's loaded event until its opened event; OnDialogClose uses it to choose
	/// between showing the ad and quitting at once.
	/// </summary>
	bool IsInterstisialsAdReady;
	void Awake() {
		AndroidAdMobController.instance.Init(string.Empty, MY_INTERSTISIALS_AD_UNIT_ID);
		AndroidAdMobController.instance.LoadInterstitialAd();


	}

	void Start ()
	{
		AndroidGoogleAnalytics.instance.StartTracking();

		AndroidAdMobController.instance.SetInterstisialsUnitID (MY_INTERSTISIALS_AD_UNIT_ID);

		AndroidAdMobController.instance.addEventListener ("on_interstitial_ad_loaded", OnInterstisialsLoaded);
		AndroidAdMobController.instance.addEventListener ("on_interstitial_ad_opened", OnInterstisialsOpen);
		AndroidAdMobController.instance.addEventListener ("on_interstitial_ad_closed", OnInterstisialsClose);

		GooglePlayConnection.instance.addEventListener ("player_connected", OnPlayerConnected);
		GooglePlayConnection.instance.addEventListener ("player_disconnected", OnPlayerDisConnected);
		// Reset to false here so that closing the interstitial quits the app unless other code
		// sets appStatus to true.
		Manager.Objects.appStatus = false;
		
		GooglePlayConnection.instance.connect();
	}

	void OnPlayerConnected() {
		Manager.Objects.isConnected = true;
		Debug.Log ("connected");
		Debug.LogError ("connected");
	}	

	void OnPlayerDisConnected() {
		Debug.Log ("disconnected");
		Debug.LogError ("disconnected");
	}

	/// <summary>
	/// Reached when the ad shown after choosing Yes is dismissed, and quits only while appStatus is
	/// false.
	/// </summary>
	void OnInterstisialsClose () {
	
		if(!Manager.Objects.appStatus) {
			Application.Quit();
		}
	}

	void OnInterstisialsLoaded ()
	{
		IsInterstisialsAdReady = true;
	}
	void OnInterstisialsOpen ()
	{
				IsInterstisialsAdReady = false;
	}

	void Update() {
		if(Input.GetKeyDown(KeyCode.Escape)) {
			AndroidDialog dialog = AndroidDialog.Create("Exit", "Are you sure?", "Yes", "No");
			// Each Escape press creates a new dialog, and OnDialogClose removes its listener from
			// whichever dialog dispatched the event.
			dialog.addEventListener("complete", OnDialogClose);
		}
	}

	void OnDialogClose(CEvent e) {
		(e.dispatcher as AndroidDialog).removeEventListener("complete", OnDialogClose);

		// Only YES acts; any other result does nothing and the app keeps running.
		switch((AndroidDialogResult) e.data) {
		case AndroidDialogResult.YES: if(IsInterstisialsAdReady) AndroidAdMobController.instance.ShowInterstitialAd(); else Application.Quit();break;
		case AndroidDialogResult.CLOSED:
			break;
			
		}
	}


	public void rate() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.weltelio.valeparking3d");
	}


	public void share() {
		AndroidSocialGate.StartShareIntent("Vale Parking", "You can download from : https://play.google.com/store/apps/details?id=com.weltelio.valeparking3d", string.Empty);
	}


}
