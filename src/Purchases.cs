/*
 * Describes the items and currency in each pack and looks packs up by product id in a fixed table
 * held by one shared manager.
 */
using System.Collections.Generic;

namespace Purchases
{
	public class Pack
	{
		public int ImpulsesAmount, ShieldsAmount, MultipliersAmount, BucksAmount, CoinsAmount;

		public Pack (int impulses, int shields, int multipliers, int bucks, int coins) {
			ImpulsesAmount = impulses;
			ShieldsAmount = shields;
			MultipliersAmount = multipliers;
			BucksAmount = bucks;
			CoinsAmount = coins;
		}
	}

	public class PurchasesManager
	{
		public static readonly PurchasesManager Instance = new PurchasesManager();

		private Dictionary<string, Pack> packs = new Dictionary<string, Pack> {
			{ "com.lc.moto.cross.freestyle.starterpack", new Pack(3, 3, 3, 10, 5000) },
			{ "com.lc.moto.cross.freestyle.boostpack", new Pack(10, 10, 10, 50, 20000) }
		};

		public Pack GetPackWithId (string id) {
			// An id missing from the table throws KeyNotFoundException.
			return packs[id];
		}
	}
}
