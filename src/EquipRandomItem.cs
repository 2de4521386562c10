using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This script helps demonstrate how to equip items.
/// In this case we need to get the list of items from the database (which is already loaded).
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	/// <summary>
	/// Which item equipment to equip the item to.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Equip a random item on click.
	/// </summary>

	void OnClick ()
	{
		// We cannot do anything without a target to equip the items to
		if (equipment == null) return;

		// The database should be loaded by now. Let's get a list of all items.
		List<InvBaseItem> list = InvDatabase.list[0].items;

		// Without a database (or if it doesn't have items), we cannot do anything
		if (list.Count == 0) return;

		// Maximum item quality
		int maxQuality = 12;

		// Randomly choose an item
		int index = Random.Range(0, list.Count);

		// Get the item
		InvBaseItem baseItem = list[index];

		// We now have enough info to create a game item
		InvGameItem item = new InvGameItem(index, baseItem);

		// Since this is a random item, let's make it random quality
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);

		// Random item level
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

		// Equip the item
		equipment.Equip(item);
	}
}
