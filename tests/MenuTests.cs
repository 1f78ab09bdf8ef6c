/*
 * Checks the menu by loading the scene and sending command lines as Program does, then reading
 * what the stubs print. The constructor gives each test a new temporary data folder, online
 * reachability, the Linux platform and no installed packages; Run captures console output for one
 * load or one command and returns it, and Save writes the GameData file that the next load reads.
 */
using System;
using System.IO;
using AlleTro;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Prefixes end in a space so a method name can follow; Return stands for the app coming back
	/// from pause.
	/// </summary>
	const string Banner = "ShopBoostBannerController ", Social = "SocialRewardController ", Return = "AppEventHandler OnApplicationPause false";

	public MenuTests () {
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Environment.SetEnvironmentVariable("INSTALLED_PACKAGES", null);
	}

	static void Save (string data) {
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "GameData.txt"), data);
	}

	static string Run (string line = null) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		if (line == null)
			Program.Load();
		else
			Program.Send(line);
		return output.ToString();
	}

	[Fact]
	public void OpeningTheShopShowsTheStarterPackAtTheOfferPriceUntilItExpires () {
		Assert.DoesNotContain("Pack", Run());
		string shown = Run(Banner + "OnEnable");
		Assert.Contains("starterPack shown\nboostPack hidden\nstarterPackPrice: $1.99\nboostPackPrice: $2.99", shown);
		Assert.Contains("starterPackCoinsAmount: X5000\nboostPackImpulsesAmount: X10\n", shown);
		// Tick 0 lies far beyond 48 hours back, so after the reload the offer has expired and the
		// regular $4.99 price shows.
		Save("OfferStart=0");
		Run();
		Assert.Contains("starterPackPrice: $4.99", Run(Banner + "OnEnable"));
		Assert.EndsWith(".starterpack\n", Run(Banner + "OnStarterPackClicked"));
	}

	[Fact]
	public void BuyingTheStarterPackSwapsTheBannerOnlyWhenPaid () {
		Run();
		// Unpaid by default, so only the purchase line prints.
		Assert.Equal("Buying com.lc.moto.cross.freestyle.starterpackoffer\n", Run(Banner + "OnStarterPackClicked"));
		Bridge.PayNext();
		Assert.EndsWith("starterPack hidden\nboostPack shown\n", Run(Banner + "OnStarterPackClicked"));
		// Reloading from disk keeps the boost pack shown, so the unlock was saved.
		Run();
		Assert.Contains("starterPack hidden\nboostPack shown", Run(Banner + "OnEnable"));
	}

	[Fact]
	public void BuyingTheBoostPackKeepsTheBanner () {
		Save("StarterPackUnlocked=True");
		Run();
		Run(Banner + "OnEnable");
		Bridge.PayNext();
		Assert.Equal("Buying com.lc.moto.cross.freestyle.boostpack\n", Run(Banner + "OnBoostPackClicked"));
	}

	[Fact]
	public void TheMenuStartShowsUnclaimedRewardsAndGooglePlusOnAndroid () {
		Assert.Equal("rewardClaimedParticles hidden\nfacebookRewardLabel: 200\nfacebookButton shown\ntwitterRewardLabel: 200\ntwitterButton shown\ngooglePlusButton hidden\n", Run());
		Application.platform = RuntimePlatform.Android;
		// The bridge stub counts a package as installed when its name is in this comma list, so
		// Twitter opens through its app link.
		Environment.SetEnvironmentVariable("INSTALLED_PACKAGES", "x,com.twitter.android");
		Assert.EndsWith("googlePlusButton shown\n", Run());
		Assert.Contains("Opening twitter://", Run(Social + "OnClickTwitterButton"));
	}

	[Fact]
	public void ClaimingOnlineGivesCoinsOnceAndKeepsTheClaim () {
		Run();
		Assert.Contains("facebookButton hidden", Run(Social + "OnClickFacebookButton"));
		Assert.EndsWith("DialogTitle: Thank you!\nDialogMessage: Thanks for following us!\nDialogAcceptButton: Claim\nCoins: 200 (SocialReward)\n", Run(Return));
		// A second return prints nothing, so the reward is paid once.
		Assert.Equal("", Run(Return));
		Assert.Equal("Dialog hidden\nPlaying BuyClick\nrewardClaimedParticles shown\n", Run("Dialog OnAcceptClicked"));
		Assert.Contains("facebookButton hidden", Run());
	}

	[Fact]
	public void ClaimingOfflineOnlyOpensThePage () {
		Application.internetReachability = NetworkReachability.NotReachable;
		Run();
		Assert.EndsWith("Opening https://www.facebook.com/ExampleStudio\n", Run(Social + "OnClickFacebookButton"));
		Assert.Equal("", Run(Return));
		Assert.Contains("facebookButton shown", Run());
	}
}
