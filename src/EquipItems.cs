using UnityEngine;

/// <summary>
/// This script is designed to help demonstrate how to equip items.
/// It adds itself to the object's InvEquipment equipment list, then removes itself to save resources.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// List of item IDs to equip by default.
	/// </summary>

	public int[] itemIDs;

	/// <summary>
	/// Equip the specified items on start.
	/// </summary>

	void Start ()
	{
		// A null or empty list skips equipping, and the component still removes itself.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment equip = GetComponent<InvEquipment>();
			if (equip == null) equip = gameObject.AddComponent<InvEquipment>();

			// Maximum item quality
			int maxQuality = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				// Unknown IDs are logged and skipped. The remaining items still get equipped.
				InvBaseItem bi = InvDatabase.FindByID(id);

				if (bi != null)
				{
					InvGameItem item = new InvGameItem(id, bi);
					// Integer Random.Range excludes the maximum, so quality falls in 0..11.
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);
					equip.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + id);
			}
		}

		// No need for this script anymore.
		Destroy(this);
	}
}
