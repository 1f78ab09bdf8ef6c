using System;
using UnityEngine;

public class TimerOfferController : MonoBehaviour
{
	[SerializeField]
	private int offerHours = 48;

	// The offer runs from the first time that it is asked.
	public bool OfferHasExpired () {
		if (GameData.Get("OfferStart") == null) {
			GameData.Set("OfferStart", DateTime.UtcNow.Ticks.ToString());
			GameData.SaveToDisk();
		}
		return new DateTime(long.Parse(GameData.Get("OfferStart"))).AddHours(offerHours) < DateTime.UtcNow;
	}
}
