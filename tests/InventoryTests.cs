/*
 * Checks the equipment set up at start and the slot clicks, which pass a single item in hand from
 * slot to slot.
 */
using System.Text.RegularExpressions;
using Xunit;

public class InventoryTests : PlayerTest
{
	[Fact]
	public void EquipItemsEquipsTheKnownIdsAtStartThenGoes()
	{
		var hero = Get<InvEquipment>("inventory/hero");
		Assert.Equal("Helmet", hero.GetItem(InvBaseItem.Slot.Head).baseItem.name);
		Assert.InRange(hero.GetItem(InvBaseItem.Slot.Body).itemLevel, 2, 7);
		Assert.Equal("Gloves", Get<InvEquipment>("inventory/squire").GetItem(InvBaseItem.Slot.Hands).baseItem.name);
		Assert.Contains("Warning: Can't resolve the item ID of 99", Output);
		Assert.Null(Get<EquipItems>("inventory/hero"));
	}

	[Fact]
	public void ARandomItemIsEquippedOnClick()
	{
		Run("click inventory/random");
		// The count takes in the equips logged for hero at start, such as the head and body items,
		// besides the one from the click.
		Assert.Equal(3, Regex.Matches(Output, @"\[inventory\] hero equips").Count);
	}

	[Fact]
	public void ASlotTakesAnItemOnlyWhereTheSlotMatches()
	{
		var hero = Get<InvEquipment>("inventory/hero");
		var helmet = hero.GetItem(InvBaseItem.Slot.Head);
		// The empty hand swaps with the helmet; the body slot then hands it straight back, as its
		// slot is Head, so it stays in hand until the head slot takes it again.
		Run("click inventory/head");
		Assert.Null(hero.GetItem(InvBaseItem.Slot.Head));
		Run("click inventory/body");
		Assert.NotSame(helmet, hero.GetItem(InvBaseItem.Slot.Body));
		Assert.Contains("in hand: " + helmet, Output);
		Run("click inventory/head");
		Assert.Same(helmet, hero.GetItem(InvBaseItem.Slot.Head));
	}
}
