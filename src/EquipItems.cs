using UnityEngine;

/// <summary>
/// Just a quick script to show how an inventory system can be set up, and how the items can be retrieved.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment equipment = GetComponent<InvEquipment>();
			if (equipment == null) equipment = gameObject.AddComponent<InvEquipment>();

			int qualityLevels = 12;

			// Equip all items given a unique ID
			for (int b = 0, bmax = itemIDs.Length; b < bmax; ++b)
			{
				int dbID = itemIDs[b];
				InvBaseItem iBase = InvDatabase.FindByID(dbID);

				if (iBase != null)
				{
					InvGameItem item = new InvGameItem(dbID, iBase);
					item.quality    = (InvGameItem.Quality)Random.Range(0, qualityLevels);
					item.itemLevel  = NGUITools.RandomRange(iBase.minItemLevel, iBase.maxItemLevel);
					equipment.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + dbID);
			}
		}

		// Item data is no longer needed
		Destroy(this);
	}
}
