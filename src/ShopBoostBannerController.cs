/*
 * Shows a shop banner for either the starter pack or the boost pack. It fills in localized store
 * prices and the item counts of each pack, and starts a purchase when a banner is clicked.
 * OnEnable chooses the visible banner from whether the starter pack is already unlocked, then
 * refreshes the labels. A click subscribes to the transaction-finished event before buying. After
 * a successful purchase the handler swaps the starter banner for the boost banner, and it
 * unsubscribes itself either way.
 */
using UnityEngine;
using Purchases;


public class ShopBoostBannerController : MonoBehaviour
{
	[SerializeField]
	private UILabel starterPackPrice;
	[SerializeField]
	private UILabel boostPackPrice;
	[SerializeField]
	private UILabel starterPackImpulsesAmount;
	[SerializeField]
	private UILabel starterPackShieldsAmount;
	[SerializeField]
	private UILabel starterPackMultipliersAmount;
	[SerializeField]
	private UILabel starterPackCoinsAmount;
	[SerializeField]
	private UILabel starterPackBucksAmount;
	[SerializeField]
	private UILabel boostPackImpulsesAmount;
	[SerializeField]
	private UILabel boostPackShieldsAmount;
	[SerializeField]
	private UILabel boostPackMultipliersAmount;
	[SerializeField]
	private UILabel boostPackCoinsAmount;
	[SerializeField]
	private UILabel boostPackBucksAmount;
	[SerializeField]
	private GameObject starterPack;
	[SerializeField]
	private GameObject boostPack;
	[SerializeField]
	private TimerOfferController starterLimitedOfferController;


	/// <summary>
	/// Runs each time the object is enabled, but nothing is refreshed until PatternSystem exists
	/// and reports loading complete, so the labels keep their previous text until then. The two
	/// banners get opposite active states, so exactly one of them shows.
	/// </summary>
	void OnEnable () {
		if (PatternSystem.instance != null && PatternSystem.instance.GetLoadingComplete ()) {
			starterPack.SetActive(!ShopCharacter.Instance.IsStarterPackUnlocked());
			boostPack.SetActive(ShopCharacter.Instance.IsStarterPackUnlocked());
			setPrices();
			setStarterPackAmounts();
			setBoostPackAmounts();
		}
	}

	/// <summary>
	/// While the limited offer is still running, the starter price comes from the offer product,
	/// otherwise from the regular starter product. OnStarterPackClicked makes the same choice, so
	/// the shown price matches the product bought.
	/// </summary>
	private void setPrices(){
		starterPackPrice.text = AlleTro.Bridge.getProductLocalizedPrice( starterLimitedOfferController.OfferHasExpired() ? "com.lc.moto.cross.freestyle.starterpack" : "com.lc.moto.cross.freestyle.starterpackoffer" );
		boostPackPrice.text = AlleTro.Bridge.getProductLocalizedPrice( "com.lc.moto.cross.freestyle.boostpack");
	}

	private void setStarterPackAmounts(){
		// Contents always come from the regular starter pack entry, even while the offer product
		// is the one priced. Each count is shown as "X" followed by the number, so 3 shields reads
		// "X3".
		Pack pack = PurchasesManager.Instance.GetPackWithId("com.lc.moto.cross.freestyle.starterpack");
		starterPackImpulsesAmount.text = "X" + pack.ImpulsesAmount;
		starterPackShieldsAmount.text = "X" + pack.ShieldsAmount;
		starterPackMultipliersAmount.text = "X" + pack.MultipliersAmount;
		starterPackBucksAmount.text = "X" + pack.BucksAmount;
		starterPackCoinsAmount.text = "X" + pack.CoinsAmount;
	}

	private void setBoostPackAmounts(){
		Pack pack = PurchasesManager.Instance.GetPackWithId("com.lc.moto.cross.freestyle.boostpack");
		boostPackImpulsesAmount.text = "X" + pack.ImpulsesAmount;
		boostPackShieldsAmount.text = "X" + pack.ShieldsAmount;
		boostPackMultipliersAmount.text = "X" + pack.MultipliersAmount;
		boostPackBucksAmount.text = "X" + pack.BucksAmount;
		boostPackCoinsAmount.text = "X" + pack.CoinsAmount;
	}

	public void OnStarterPackClicked(){
		buyPack( starterLimitedOfferController.OfferHasExpired() ? "com.lc.moto.cross.freestyle.starterpack" : "com.lc.moto.cross.freestyle.starterpackoffer" );
	}

	public void OnBoostPackClicked(){
		buyPack("com.lc.moto.cross.freestyle.boostpack");
	}

	/// <summary>
	/// The purchase only starts once loading is complete. The listener is attached before the store
	/// call, so a result raised during that call still reaches onTransactionFinished.
	/// </summary>
	void buyPack (string packId){
		if(PatternSystem.instance.GetLoadingComplete() == true){
			AppEventHandler.Instance.OnTransactionFinished += onTransactionFinished;
			ShopCharacter.instance.buying = true;
			AlleTro.Bridge.buyProduct(packId);
		}
	}

	/// <summary>
	/// On success while the starter banner is visible, the boost banner replaces it; a failed
	/// transaction changes nothing. The handler removes itself in both cases, so each subscription
	/// serves one transaction.
	/// </summary>
	void onTransactionFinished (bool succeded){
		if(succeded && starterPack.activeSelf){
			starterPack.SetActive(false);
			boostPack.SetActive(true);
		}
		AppEventHandler.Instance.OnTransactionFinished -= onTransactionFinished;
	}

}
