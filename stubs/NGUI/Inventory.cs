// Replacement for the NGUI UI kit's inventory classes, not NGUI's code: the item database, items,
// equipment, storage and the slot base class, with only the members that the game's scripts call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class InvBaseItem {
	public enum Slot { None, Weapon, Shield, Head }

	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1;
	public int maxItemLevel = 1;
	/// <summary>
	/// The model attached at the equipment's attachment point of the slot.
	/// </summary>
	public GameObject attachment;
}

public class InvGameItem {
	public enum Quality { Junk, Poor, Plain, Common, Fine, Good, Great, Rare, Superb, Heroic, Mythic, Legendary }

	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem (int id, InvBaseItem baseItem) {
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvDatabase : MonoBehaviour {
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// The databases of the scene.
	/// </summary>
	public static InvDatabase[] list { get { return FindObjectsOfType<InvDatabase>(); } }

	/// <summary>
	/// The item with that ID in any database, or null.
	/// </summary>
	public static InvBaseItem FindByID (int id) {
		return list.SelectMany(db => db.items).FirstOrDefault(item => item.id == id);
	}
}

/// <summary>
/// One item a slot. Each change attaches the item's model at the InvAttachmentPoint of that slot
/// among this object's children (none detaches it).
/// </summary>
public class InvEquipment : MonoBehaviour {
	Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public void Equip (InvGameItem item) {
		Replace(item.baseItem.slot, item);
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot) {
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}

	/// <summary>
	/// Returns the item that was in the slot; an item made for another slot is handed back.
	/// </summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item) {
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem prev = GetItem(slot);
		mItems[slot] = item;
		foreach (InvAttachmentPoint point in GetComponentsInChildren<InvAttachmentPoint>())
			if (point.slot == slot) point.Attach(item != null ? item.baseItem.attachment : null);
		return prev;
	}
}

/// <summary>
/// Items kept by index.
/// </summary>
public class UIItemStorage : MonoBehaviour {
	List<InvGameItem> mItems = new List<InvGameItem>();

	public InvGameItem GetItem (int slot) {
		return slot < mItems.Count ? mItems[slot] : null;
	}

	/// <summary>
	/// Returns the item that was there.
	/// </summary>
	public InvGameItem Replace (int slot, InvGameItem item) {
		while (mItems.Count <= slot) mItems.Add(null);
		InvGameItem prev = mItems[slot];
		mItems[slot] = item;
		return prev;
	}
}

/// <summary>
/// Shows its item's name in the label; a click swaps the item held on the pointer with the slot's.
/// </summary>
public abstract class UIItemSlot : MonoBehaviour {
	public UILabel label;
	static InvGameItem mHeld;

	protected abstract InvGameItem observedItem { get; }
	protected abstract InvGameItem Replace (InvGameItem item);

	void OnClick () {
		mHeld = Replace(mHeld);
	}

	void Update () {
		InvGameItem item = observedItem;
		label.text = item != null ? item.baseItem.name : "";
	}
}
