using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This script adds an item to the player's inventory when clicked.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick()
	{
		if (equipment == null) return;

		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int qualityLevels = 12;

		// Pick a random item from the available list
		int random = Random.Range(0, items.Count);
		InvBaseItem iBase = items[random];
		InvGameItem item = new InvGameItem(random, iBase);

		item.quality = (InvGameItem.Quality)Random.Range(0, qualityLevels);
		item.itemLevel = NGUITools.RandomRange(iBase.minItemLevel, iBase.maxItemLevel);
		equipment.Equip(item);
	}
}
