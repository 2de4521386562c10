/*
 * Runs the "inventory" scene through Host and checks the equipment held by the character's
 * InvEquipment component, the models attached at its hand points and the slot labels. Each test
 * reloads the scene with Host.Start, drives it with "click" lines and reads back slots, labels and
 * printed output. The database item list, the model clones under "rightHand" and "leftHand", and
 * the labels of the equipment and storage slots are checked together, so one click is seen in all
 * of them.
 */
using UnityEngine;
using Xunit;

public class InventoryTests : SceneTest {
	static InvEquipment Equipment () {
		// The component is looked up on every call instead of being cached, so each call reads the
		// character of the scene that is loaded at that moment.
		return Find("character").GetComponent<InvEquipment>();
	}

	[Fact]
	public void I1_EquipItemsEquipsItsKnownIdsWarnsOfTheUnknownOneAndGoes () {
		Host.Start("inventory");
		InvGameItem sword = Equipment().GetItem(InvBaseItem.Slot.Weapon);
		InvGameItem shield = Equipment().GetItem(InvBaseItem.Slot.Shield);
		Assert.Equal("Sword", sword.baseItem.name);
		// Levels and quality are checked as ranges rather than exact values: sword 1 to 10, shield
		// 5 to 15, quality 0 to 11.
		Assert.InRange(sword.itemLevel, 1, 10);
		Assert.InRange(shield.itemLevel, 5, 15);
		Assert.InRange((int)shield.quality, 0, 11);
		Assert.Null(Equipment().GetItem(InvBaseItem.Slot.Head));
		Assert.Contains("Warning: Can't resolve the item ID of 99", output.ToString());
		// After it has equipped the items, the EquipItems component is expected to be gone from
		// the character.
		Assert.Null(Find("character").GetComponent<EquipItems>());
	}

	[Fact]
	public void I2_AClickEquipsARandomDatabaseItemAndNothingWithoutEquipment () {
		Host.Start("inventory");
		InvBaseItem.Slot[] slots = { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield, InvBaseItem.Slot.Head };
		InvGameItem[] before = System.Array.ConvertAll(slots, Equipment().GetItem);
		Run("click randomItem");
		InvGameItem[] after = System.Array.ConvertAll(slots, Equipment().GetItem);
		// This finds the first slot whose item after the click was not among the items before it.
		// For example, if only the head slot went from null to a new item, this gives 2; -1 would
		// mean that nothing changed.
		int changed = System.Array.FindIndex(after, item => System.Array.IndexOf(before, item) < 0);
		Assert.NotEqual(-1, changed);
		Assert.Contains(after[changed].baseItem, InvDatabase.list[0].items);
		// With its equipment cleared, the button has nothing to equip into, so a second click must
		// leave all three slots as they were; Assert.Equal compares the two arrays element by
		// element.
		Find("randomItem").GetComponent<EquipRandomItem>().equipment = null;
		Run("click randomItem");
		Assert.Equal(after, System.Array.ConvertAll(slots, Equipment().GetItem));
	}

	[Fact]
	public void I3_AnEquippedItemsModelIsAttachedAtItsSlotsPointReplacingTheLast () {
		Host.Start("inventory");
		Transform hand = Find("character/rightHand").transform;
		Assert.Equal("swordModel(Clone)", Find("character/rightHand/swordModel(Clone)").name);
		Assert.Equal(hand.position.ToString(), Find("swordModel(Clone)").transform.position.ToString());
		InvBaseItem sword = InvDatabase.FindByID(1);
		Equipment().Equip(new InvGameItem(1, sword));
		// Equipping a sword again must leave exactly one sword model under the hand, so the new
		// model replaces the old one instead of being added beside it.
		Assert.Single(Find("character/rightHand").transform.GetComponentsInChildren<Transform>(), t => t.gameObject.name == "swordModel(Clone)");
		Equipment().Replace(InvBaseItem.Slot.Weapon, null);
		Assert.Null(Find("swordModel(Clone)"));
		Assert.NotNull(Find("character/leftHand/shieldModel(Clone)"));
	}

	[Fact]
	public void I4_SlotsShowTheirItemAndAClickSwapsItWithTheHeldOne () {
		Host.Start("inventory");
		Assert.Equal("Sword", Text("weaponSlot"));
		Assert.Equal("", Text("storage0"));
		// The click takes the sword from its slot into the hand, so the weapon slot empties and
		// its model is removed. Clicking storage0 then stores the sword, and clicking shieldSlot
		// picks up the shield. Clicking storage0 again swaps the shield in and takes the sword
		// back, which the last click returns to the weapon slot.
		Run("click weaponSlot");
		Assert.Equal("", Text("weaponSlot"));
		Assert.Null(Find("swordModel(Clone)"));
		Run("click storage0", "click shieldSlot");
		Assert.Equal("Sword", Text("storage0"));
		Assert.Equal("", Text("shieldSlot"));
		Run("click storage0");
		Assert.Equal("Shield", Text("storage0"));
		Run("click weaponSlot");
		Assert.Equal("Sword", Text("weaponSlot"));
	}

	[Fact]
	public void ASlotWithoutEquipmentShowsEmptyAndHandsTheItemBack () {
		Host.Start("inventory");
		UIEquipmentSlot slot = Find("weaponSlot").GetComponent<UIEquipmentSlot>();
		// The shield is picked up first. Once the weapon slot has no equipment, clicking it shows
		// the slot as empty and leaves the shield in the hand, and storage1 then receives it.
		Run("click shieldSlot");
		slot.equipment = null;
		Run("click weaponSlot");
		Assert.Equal("", Text("weaponSlot"));
		Run("click storage1");
		Assert.Equal("Shield", Text("storage1"));
	}
}
