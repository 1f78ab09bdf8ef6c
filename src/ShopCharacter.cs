/*
 * Stores the coin balance and the starter pack flag in GameData, saving to disk after each change,
 * and unlocks the pack when a paid starter pack transaction arrives while buying is set.
 */
using UnityEngine;

public class ShopCharacter : MonoBehaviour
{
	public static ShopCharacter instance;
	public static ShopCharacter Instance { get { return instance; } }

	public bool buying;

	void Awake () {
		instance = this;
		AlleTro.Bridge.OnTransactionFinished += onTransactionFinished;
	}

	void OnDestroy () {
		AlleTro.Bridge.OnTransactionFinished -= onTransactionFinished;
	}

	public bool IsStarterPackUnlocked () {
		return GameData.Get("StarterPackUnlocked") == "True";
	}

	public void AddCoins (int amount, string reason) {
		// A missing balance counts as 0, so adding 200 prints Coins: 200.
		int coins = int.Parse(GameData.Get("Coins") ?? "0") + amount;
		GameData.Set("Coins", coins.ToString());
		GameData.SaveToDisk();
		Debug.Log("Coins: " + coins + " (" + reason + ")");
	}

	// Either starter pack product, the regular one or the offer, unlocks it.
	void onTransactionFinished (string productId, bool paid) {
		if (buying && paid && productId.StartsWith("com.lc.moto.cross.freestyle.starterpack")) {
			GameData.Set("StarterPackUnlocked", "True");
			GameData.SaveToDisk();
		}
		// Every finished transaction clears the flag, paid or not.
		buying = false;
	}
}
