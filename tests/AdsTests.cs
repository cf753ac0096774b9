/*
 * Drives each ad entry point by command and reads the printed log: with the ads-free product
 * unowned every ad leaves its "shown" marker, after buying it none does, and the more-games call
 * sends its event and shows its page.
 */
using Xunit;

public class AdsTests : PlayerTest
{
	const string ShowAll = "call ads ShowFullScreenAd|call ads ShowDialogAd|call ads applovinShowInterstitial";

	[Fact]
	public void AdsShowWhileAdsFreeIsNotOwned()
	{
		Run(ShowAll.Split('|'));
		Assert.Contains("[chartboost] interstitial shown", Output);
		Assert.Contains("[revmob] popup shown", Output);
		Assert.Contains("[analytics] event DialogAdServed", Output);
		Assert.Contains("[applovin] interstitial shown", Output);
	}

	[Fact]
	public void NoAdShowsOnceAdsFreeIsBought()
	{
		Run("call store PurchaseAdsFree");
		IABAndroidManager.purchaseSucceeded(Requested());
		// Only text logged after the purchase is searched, so earlier lines can't match "shown".
		int before = Output.Length;
		Run(ShowAll.Split('|'));
		Assert.DoesNotContain("shown", Output.Substring(before));
	}

	[Fact]
	public void MoreGamesSendsItsEventAndShowsThePage()
	{
		Run("call ads ShowMoreGames");
		Assert.Contains("[analytics] event MoreGames", Output);
		Assert.Contains("[chartboost] more apps page shown", Output);
	}
}
