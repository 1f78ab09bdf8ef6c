// Stand-in for the AlleTro native bridge to the device and its app store: nobody pays here.
using System;
using System.Collections.Generic;

namespace AlleTro
{
	public static class Bridge
	{
		public static event Action<string, bool> OnPackageInstalled;
		public static event Action<string, bool> OnTransactionFinished;

		private static bool nextPaid;
		private static HashSet<string> listened = new HashSet<string>();
		private static Dictionary<string, string> prices = new Dictionary<string, string> {
			{ "com.lc.moto.cross.freestyle.starterpack", "$4.99" },
			{ "com.lc.moto.cross.freestyle.starterpackoffer", "$1.99" },
			{ "com.lc.moto.cross.freestyle.boostpack", "$2.99" }
		};

		public static string getProductLocalizedPrice (string productId) {
			return prices.GetValueOrDefault(productId, "");
		}

		// For tests only: the next transaction ends paid.
		public static void PayNext () {
			nextPaid = true;
		}

		public static void buyProduct (string productId) {
			Console.WriteLine("Buying " + productId);
			bool paid = nextPaid;
			nextPaid = false;
			OnTransactionFinished?.Invoke(productId, paid);
		}

		public static void addEventListener (string eventName) {
			listened.Add(eventName);
		}

		public static void CheckIsPackageInstalled (string packageName) {
			string installed = Environment.GetEnvironmentVariable("INSTALLED_PACKAGES") ?? "";
			if (listened.Contains("PACKAGE_INSTALLED"))
				OnPackageInstalled?.Invoke(packageName, Array.IndexOf(installed.Split(','), packageName) >= 0);
		}

		public static void openUrl (string url) {
			Console.WriteLine("Opening " + url);
		}
	}
}
