/*
 * Checks the store through its billing requests: each request is logged and first cancelled, then
 * the test calls purchaseSucceeded with the requested id, which turns off the matching locks and
 * store buttons.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : PlayerTest
{
	/// <summary>
	/// Each row names a dress-up category and the texture folder its items load from.
	/// </summary>
	[Theory]
	[InlineData("blushes", "blushOn")]
	[InlineData("earrings", "earrings")]
	[InlineData("eyebrows", "eyeBrows")]
	[InlineData("eyelenses", "eyeColor")]
	[InlineData("eyelashes", "eyeLashes")]
	[InlineData("eyeshades", "eyeShades")]
	[InlineData("glasses", "glasses")]
	[InlineData("hairs", "hairs")]
	[InlineData("lips", "lips")]
	public void ItemsOneToThreeAreFreeAndTheOthersOnlyOnceBought(string category, string folder)
	{
		Open("dressup");
		// Item 2 is free, so it shows on the girl at once, with particles.
		Run($"click dressup/{category}/2");
		Assert.True(Shown("girl/" + category));
		Assert.Equal($"Play/{folder}/2", Texture("girl/" + category));
		Assert.Contains("[particles] particles emitting", Output);
		// Item 4 is locked: its purchase is cancelled and the girl keeps item 2.
		Run($"click dressup/{category}/4");
		Assert.Contains("purchaseCancelledEvent: " + Requested(), Output);
		Assert.Equal($"Play/{folder}/2", Texture("girl/" + category));
		Assert.True(Shown($"dressup/{category}/4/lock"));
		IABAndroidManager.purchaseSucceeded(Requested());
		Assert.False(Shown($"dressup/{category}/4/lock"));
		// The one purchase unlocks items past 4 as well, so item 5 is worn at once.
		Run($"click dressup/{category}/5");
		Assert.Equal($"Play/{folder}/5", Texture("girl/" + category));
	}

	[Fact]
	public void APackageBoughtTurnsItsLocksAndButtonOffAndLasts()
	{
		Run("call store PurchaseLips");
		IABAndroidManager.purchaseSucceeded(Requested());
		Assert.Contains("[alert] Store: Lips Purchase Successfull [Ok]", Output);
		Assert.Contains("[analytics] event Store:LipsUnlock", Output);
		// Home loads level zero again, so the checks below show the purchase outlasts the reload
		// and leaves other packages locked.
		Home();
		Assert.False(Find("dressup/lips/4/lock").activeSelf);
		Assert.False(Get<UIImageButton>("store/lip").isEnabled);
		Assert.True(Find("dressup/hairs/4/lock").activeSelf);
		Assert.True(Get<UIImageButton>("store/hair").isEnabled);
	}

	[Fact]
	public void BuyingAllUnlocksEveryPackage()
	{
		Run("call store PurchaseAll");
		Assert.Contains("purchaseCancelledEvent", Output);
		// The cancelled request unlocks nothing.
		Assert.False(GameIDs.Instance.All);
		IABAndroidManager.purchaseSucceeded(Requested());
		Assert.True(GameIDs.Instance.Adsfree && GameIDs.Instance.Blush && GameIDs.Instance.Earrings && GameIDs.Instance.Eyebrows && GameIDs.Instance.Eyelenses
			&& GameIDs.Instance.Eyelashes && GameIDs.Instance.Eyeshades && GameIDs.Instance.Glasses && GameIDs.Instance.Hairs && GameIDs.Instance.Lips);
		// Every lock and every image button in the scene must be off.
		Assert.All(Engine.Objects.Where(o => o.name == "lock"), o => Assert.False(o.activeSelf));
		Assert.All(Engine.Objects.Select(o => o.GetComponent<UIImageButton>()).Where(b => b != null), b => Assert.False(b.isEnabled));
		Assert.Contains("[analytics] event Store:UnlockEverything", Output);
	}

	[Fact]
	public void RestoreShowsItsSuccessAndFailureAlerts()
	{
		Run("call store RestorePurchases");
		Assert.Contains("[alert] Store: Restore Purchase Successfull [Ok]", Output);
		// The restore failure is fed in by hand; its alert follows the success one.
		IABAndroidManager.transactionRestoreFailed("no network");
		Assert.Contains("[alert] Store: Restore Purchase Failed [Ok]", Output);
	}

	[Fact]
	public void BackKeyAsksWhetherToQuit()
	{
		// The back key brings up a quit question with two buttons.
		Run("key Escape");
		Assert.Contains("Do you really want to quit", Output);
		Assert.Contains("[Yes] [No]", Output);
	}
}
