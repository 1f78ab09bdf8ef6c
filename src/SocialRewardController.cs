/*
 * Gives the player a one-time coin reward for visiting each social network page. Start builds a
 * table of networks keyed by name and takes the buttons and reward labels from GUIController. It
 * shows a button only where GameData has no claimed flag, and hides the GooglePlus button off
 * Android. A click opens the page and, when the device reports a reachable network, records the
 * claim to disk at once. When the app becomes active again, a thank-you dialog appears and the
 * coins are added. Package-installed replies from the bridge are routed to the matching network
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class SocialRewardController : MonoBehaviour
{
	[SerializeField]
	private GameObject rewardClaimedParticles;
	/// <summary>
	/// Coins granted per network and also written into each unclaimed network's reward label;
	/// default 200, editable in the inspector.
	/// </summary>
	[SerializeField]
	private int coinsReward = 200;

	private static string facebookPackageId = "com.facebook.katana";
	private static string twitterPackageId = "com.twitter.android";
	private static string googlePlusPackageId = "com.google.android.apps.plus";
	private static string facebookPackageUrl = "fb://facewebmodal/f?href=https://www.facebook.com/ExampleStudio";
	
	
	/// <summary>
	/// Keys are "Facebook", "Twitter" and "GooglePlus". The same strings key the button and label
	/// dictionaries and the GameData claimed flags, so they must match exactly.
	/// </summary>
	private Dictionary<string, SocialNetworkInfo> socialNetworkDictionary;
	private Dictionary<string, UILabel> socialNetworkLabelRewards;
	private Dictionary<string, GameObject> socialNetworkButtons;

	// Use this for initialization
	void Start () {
		rewardClaimedParticles.SetActive (false);
		initSocialNetworkDictionary();
		getGuiObjectsReferences();
		enableSocialNetworksButtons();
	}

	/// <summary>
	/// Removes the bridge subscription added in enableSocialNetworksButtons, so the handler is not
	/// invoked after this object is gone.
	/// </summary>
	void OnDestroy () {
		AlleTro.Bridge.OnPackageInstalled -= checkPackageInstalled;
	}

	private void enableSocialNetworksButtons(){
		AlleTro.Bridge.addEventListener("PACKAGE_INSTALLED");
		AlleTro.Bridge.OnPackageInstalled += checkPackageInstalled;
		
		foreach( string key in socialNetworkDictionary.Keys){
			// Off Android, the GooglePlus button is hidden and skipped, so no installed-package
			// check is requested for it.
			if(key == "GooglePlus" && Application.platform != RuntimePlatform.Android){
				socialNetworkButtons["GooglePlus"].SetActive(false);
				continue;
			}
			initGuiFor(key);
		}
	}

	/// <summary>
	/// Each reply is compared against every entry's PackageId. Only a positive result is passed on,
	/// so a "not installed" reply triggers nothing.
	/// </summary>
	private void checkPackageInstalled(string packageId, bool result){
		foreach(string key in socialNetworkDictionary.Keys){
			if(socialNetworkDictionary[key].PackageId == packageId && result == true){
				socialNetworkDictionary[key].PackageIsInstalled();
			}
		}
	}

	/// <summary>
	/// The claim is saved before the coins are paid, so the button stays hidden on later runs even
	/// if the player never returns to the app.
	/// </summary>
	private void disableButtonOf(string socialNetworkName){
		socialNetworkButtons[socialNetworkName].SetActive (false);
		GameData.SocialNetworkRewardClaimed (socialNetworkName, true);
		GameData.SaveToDisk ();
	}
	
	public void OnClickFacebookButton(){
		onClickSocialNetwork( "Facebook" );
	}
	
	public void OnClickTwitterButton (){
		onClickSocialNetwork( "Twitter" );
	}
	
	public void OnClickGoogleButton (){
		onClickSocialNetwork( "GooglePlus");
	}
	
	/// <summary>
	/// The URL opens whatever the connectivity, but the reward path only starts when a network is
	/// reachable. An offline click leaves the button usable for another try.
	/// </summary>
	private void onClickSocialNetwork (string socialNetworkName){
		Debug.Log(socialNetworkDictionary[socialNetworkName].Url);
		AlleTro.Bridge.openUrl(socialNetworkDictionary[socialNetworkName].Url);

		if(deviceHasInternetConnection){
			disableButtonOf(socialNetworkName);
			rewardClaimedParticles.SetActive(false);
			AppEventHandler.Instance.OnApplicationDidBecameActive += onPlayerReturnedFromSocialNetwork;
		}
	}

	/// <summary>
	/// Runs on the first activation after a reward click and then unsubscribes, so it fires once
	/// per click. Coins are added here without waiting for the dialog answer; the dialog callback
	/// only plays a sound and shows the particles.
	/// </summary>
	private void onPlayerReturnedFromSocialNetwork (){
		TranslationsManager transManager = TranslationsManager.Instance;
		string title = transManager.GetTranslationWithFullId( "TEXTOS/SOCIAL_REWARD_TITLE" );
		string message = transManager.GetTranslationWithFullId( "TEXTOS/SOCIAL_REWARD_THANKS" );
		string button  = transManager.GetTranslationWithFullId( "TEXTOS/SOCIAL_REWARD_CLAIM_BUTTON" );
		
		Dialog dialog = Dialog.Create( title , message , button, string.Empty );

		dialog.OnComplete += onSocialRewardClaimed;
		AppEventHandler.Instance.OnApplicationDidBecameActive -= onPlayerReturnedFromSocialNetwork;
		ShopCharacter.instance.AddCoins (coinsReward, "SocialReward");
	}

	private void onSocialRewardClaimed (bool dialogAccepted){
		SoundManager.Instance.Play("BuyClick");
		rewardClaimedParticles.SetActive(true);
	}

	private bool deviceHasInternetConnection{
		get{
			return Application.internetReachability != NetworkReachability.NotReachable;
		}
	}

	private void getGuiObjectsReferences(){
		socialNetworkButtons = GUIController.instance.GetSocialButtons();
		socialNetworkLabelRewards = GUIController.instance.GetSocialRewardLabels();
	}


	/// <summary>
	/// An unclaimed network gets the reward amount in its label and an installed-package check
	/// through the bridge, whose reply arrives later in checkPackageInstalled. A claimed network
	/// only has its button hidden.
	/// </summary>
	private void initGuiFor(string socialNetworkName){
		bool rewardClaimed = GameData.IsSocialNetworkRewardClaimed(socialNetworkName);
		if(rewardClaimed == false){
			socialNetworkLabelRewards[socialNetworkName].text = coinsReward.ToString();
			AlleTro.Bridge.CheckIsPackageInstalled (socialNetworkDictionary [socialNetworkName].PackageName);
		}
		socialNetworkButtons[socialNetworkName].SetActive( !rewardClaimed );
	}

	/// <summary>
	/// Holds one entry per supported network. Dictionary.Add throws on a repeated key, so each name
	/// can appear only once.
	/// </summary>
	private void initSocialNetworkDictionary(){
		socialNetworkDictionary = new Dictionary<string, SocialNetworkInfo>();
		socialNetworkDictionary.Add("Facebook", new SocialNetworkInfo("https://www.facebook.com/ExampleStudio", facebookPackageId, "com.facebook.katana", facebookPackageUrl));
		socialNetworkDictionary.Add("Twitter", new SocialNetworkInfo("https://twitter.com/examplestudio", twitterPackageId, "com.twitter.android", "twitter://user?user_id=000000000"));
		socialNetworkDictionary.Add("GooglePlus", new SocialNetworkInfo("https://plus.google.com/+ExampleStudio/posts", googlePlusPackageId, "com.google.android.apps.plus", "https://plus.google.com/+ExampleStudio/posts"));
	}

}
