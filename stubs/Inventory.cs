// Stand-in for NGUI's inventory example classes (items, databases, equipment, the item slot), written from their callers.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Head, Body, Hands, Feet }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1, maxItemLevel = 10;
}

public class InvGameItem
{
	public enum Quality { Poor, Plain, Common, Sound, Good, Fine, Superior, Rare, Exquisite, Heroic, Mythic, Perfect }

	readonly int id;
	public readonly InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel = 1;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}

	public override string ToString() => quality + " " + baseItem.name + " (level " + itemLevel + ")";
}

public class InvDatabase : MonoBehaviour
{
	public static readonly List<InvDatabase> list = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void OnEnable() => list.Add(this);
	void OnDisable() => list.Remove(this);

	/// <summary>
	/// Every enabled database is searched for an item whose own id equals the argument; NGUI's
	/// InvDatabase instead reads a database id from the high 16 bits and the item id from the low
	/// 16 bits.
	/// </summary>
	public static InvBaseItem FindByID(int id)
	{
		foreach (var db in list)
			foreach (var item in db.items)
				if (item.id == id) return item;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> equipped = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip(InvGameItem item) => Replace(item.baseItem.slot, item);

	// Puts the item in the slot and hands back what was there; an item of another slot is handed back.
	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		var old = GetItem(slot);
		equipped[slot] = item;
		if (item != null) Debug.Log("[inventory] " + name + " equips " + item + " as " + slot);
		return old;
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot) => equipped.TryGetValue(slot, out var item) ? item : null;
}

public abstract class UIItemSlot : MonoBehaviour
{
	static InvGameItem inHand;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace(InvGameItem item);

	void OnClick()
	{
		inHand = Replace(inHand);
		Debug.Log("[slot] " + name + " shows " + (observedItem?.ToString() ?? "nothing") + "; in hand: " + (inHand?.ToString() ?? "nothing"));
	}
}
