/*
 * Adds keep menu options in towns and castles that spend clan renown to turn a top-tier main-line
 * troop of the player's culture into a custom regiment unit, and later to re-equip or rename it.
 * Creating one runs a chain of dialogs: pick a base troop, pick a bonus skill, then a pre-existing
 * placeholder character gets the base troop's gear, scaled skills and a higher level, and the base
 * troop's upgrade target is pointed at it. Gear changes follow a unit, slot, item dialog chain and
 * rewrite the character's battle equipment sets through reflection. Every step reads or extends
 * the static alreadyCreated list, which SyncData saves and loads.
 */
using MCM.Abstractions.Settings.Base.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace RegimentOfRenown
{
    /// <summary>
    /// Campaign behavior that owns the regiment list and all menu and dialog logic; costs come from
    /// the static settings instance below.
    /// </summary>
    class RegimentOfRenownBehavior : CampaignBehaviorBase
    {
        /// <summary>
        /// Assigning here replaces the static list shared by all instances, so constructing a
        /// second behavior drops any entries held by the first until SyncData loads them again.
        /// </summary>
        public RegimentOfRenownBehavior()
        {
            alreadyCreated = new List<UpgradedCharacter>();
        }

        /// <summary>
        /// Only session launch is hooked; the menu options are added once per launched session
        /// through MenuItems.
        /// </summary>
        public override void RegisterEvents()
        {
            CampaignEvents.OnSessionLaunchedEvent.AddNonSerializedListener(this, MenuItems);
        }

        /// <summary>
        /// Registers six keep options, three under "town_keep" and three under "castle", with
        /// identical logic. A condition delegate that returns false hides the option. Setting
        /// IsEnabled to false while returning true shows it greyed out with the tooltip. Before
        /// adding them it calls Update on every stored regiment entry.
        /// </summary>
        private void MenuItems(CampaignGameStarter campaignStarter)
        {
            foreach (UpgradedCharacter unit in alreadyCreated)
            {
                unit.Update();
            }
            // Create is always listed; it is only greyed out when clan renown is below the create
            // cost, e.g. renown 150 against a cost of 200 disables it.
            campaignStarter.AddGameMenuOption("town_keep", "town_create_regiment_of_renown", "Create Regiment Of Renown", (MenuCallbackArgs args) =>
            {
                args.optionLeaveType = GameMenuOption.LeaveType.Recruit;
                // Renown is compared each time the menu is built, so the option re-enables as soon
                // as the clan reaches the cost.
                if (Hero.MainHero.Clan.Renown < instance.RegimentOfRenownCreateCost)
                {
                    args.IsEnabled = false;
                    args.Tooltip = new TextObject(instance.RegimentOfRenownCreateCost.ToString() + " renown cost for creating a regiment of renown");
                }
                return true;
            }, (MenuCallbackArgs args) =>
            {
                SelectUnit();
            });
            // Update is greyed out when renown is below the upgrade cost and hidden entirely when
            // no regiment exists yet; the hidden check wins because it decides the return value.
            campaignStarter.AddGameMenuOption("town_keep", "town_update_regiment_of_renown", "Update Gear For Regiment Of Renown", (MenuCallbackArgs args) =>
            {
                args.optionLeaveType = GameMenuOption.LeaveType.Recruit;
                if (Hero.MainHero.Clan.Renown < instance.RegimentOfRenownUpgradeCost)
                {
                    args.IsEnabled = false;
                    args.Tooltip = new TextObject(instance.RegimentOfRenownUpgradeCost.ToString() + " renown cost for upgrading a regiment of renown");
                }
                // With an empty list the later unit picker would have nothing to offer, so the
                // option is hidden rather than greyed.
                if (alreadyCreated.Count == 0)
                {
                    return false;
                }
                return true;
            }, (MenuCallbackArgs args) =>
            {
                UpgradeUnitSelect();
            });
            // Rename costs nothing, so the only condition is that at least one regiment exists.
            campaignStarter.AddGameMenuOption("town_keep", "town_rename_regiment_of_renown", "Rename Regiment Of Renown", (MenuCallbackArgs args) =>
            {
                args.optionLeaveType = GameMenuOption.LeaveType.Recruit;
                if (alreadyCreated.Count == 0)
                {
                    return false;
                }
                return true;
            }, (MenuCallbackArgs args) =>
            {
                RenameUnitSelect();
            });
            // Castle copy of the town create option; both must be changed together to keep the two
            // menus consistent.
            campaignStarter.AddGameMenuOption("castle", "castle_create_regiment_of_renown", "Create Regiment Of Renown", (MenuCallbackArgs args) =>
            {
                args.optionLeaveType = GameMenuOption.LeaveType.Recruit;
                if (Hero.MainHero.Clan.Renown < instance.RegimentOfRenownCreateCost)
                {
                    args.IsEnabled = false;
                    args.Tooltip = new TextObject(instance.RegimentOfRenownCreateCost.ToString() + " renown cost for creating a regiment of renown");
                }
                return true;
            }, (MenuCallbackArgs args) =>
            {
                SelectUnit();
            });
            // Castle copy of the town gear option, with the same cost and empty-list checks.
            campaignStarter.AddGameMenuOption("castle", "castle_update_regiment_of_renown", "Update Gear For Regiment Of Renown", (MenuCallbackArgs args) =>
            {
                args.optionLeaveType = GameMenuOption.LeaveType.Recruit;
                if (Hero.MainHero.Clan.Renown < instance.RegimentOfRenownUpgradeCost)
                {
                    args.IsEnabled = false;
                    args.Tooltip = new TextObject(instance.RegimentOfRenownUpgradeCost.ToString() + " renown cost for upgrading a regiment of renown");
                }
                if (alreadyCreated.Count == 0)
                {
                    return false;
                }
                return true;
            }, (MenuCallbackArgs args) =>
            {
                UpgradeUnitSelect();
            });
            // Castle copy of the town rename option.
            campaignStarter.AddGameMenuOption("castle", "castle_rename_regiment_of_renown", "Rename Regiment Of Renown", (MenuCallbackArgs args) =>
            {
                args.optionLeaveType = GameMenuOption.LeaveType.Recruit;
                if (alreadyCreated.Count == 0)
                {
                    return false;
                }
                return true;
            }, (MenuCallbackArgs args) =>
            {
                RenameUnitSelect();
            });
        }

        /// <summary>
        /// First step of renaming: lists every regiment by its current character name and portrait,
        /// with the UpgradedCharacter itself as the element identifier so the callback can recover
        /// it.
        /// </summary>
        private void RenameUnitSelect()
        {
            List<InquiryElement> inquiryElements = new List<InquiryElement>();
            foreach (UpgradedCharacter unit in alreadyCreated)
            {
                inquiryElements.Add(new InquiryElement(unit, unit.UpgradedUnit.Name.ToString(), new ImageIdentifier(CharacterCode.CreateFrom(unit.UpgradedUnit))));
            }
            // The inquiry allows at most one selection, so First picks the single chosen entry;
            // the next step is handed to SubModule.ExecuteActionOnNextTick rather than opened
            // inside this callback.
            InformationManager.ShowMultiSelectionInquiry(new MultiSelectionInquiryData("Select Unit To Rename", "", inquiryElements, true, 1, "Continue", null, delegate (List<InquiryElement> args)
            {
                if (args == null || args.Any())
                {
                    InformationManager.HideInquiry();
                    SubModule.ExecuteActionOnNextTick(delegate ()
                    {
                        this.RenameUnitSelect2(args.Select((InquiryElement element) => element.Identifier as UpgradedCharacter).First<UpgradedCharacter>());
                    });
                }
            }, null), false);
        }

        /// <summary>
        /// Second rename step: asks for free text and passes whatever the player confirms straight
        /// to newName; cancelling does nothing.
        /// </summary>
        private void RenameUnitSelect2(UpgradedCharacter upgradedCharacter)
        {
            InformationManager.ShowTextInquiry(new TextInquiryData("Rename", "Enter new name", true, true, "Procede", "Cancel", delegate (string s)
            {
                this.newName(s, upgradedCharacter);
            }, null, false, null, "", ""), false);
        }

        /// <summary>
        /// Updates both the character's display name and the wrapper's own Name string so the two
        /// stay matching; the text is used as typed.
        /// </summary>
        private void newName(string s, UpgradedCharacter upgradedCharacter)
        {
            upgradedCharacter.UpgradedUnit.Name = new TextObject(s);
            upgradedCharacter.Name = s;
        }

        /// <summary>
        /// First step of a gear change, built like RenameUnitSelect: regiments listed with the
        /// UpgradedCharacter as identifier.
        /// </summary>
        private void UpgradeUnitSelect()
        {
            List<InquiryElement> inquiryElements = new List<InquiryElement>();
            foreach (UpgradedCharacter unit in alreadyCreated)
            {
                inquiryElements.Add(new InquiryElement(unit, unit.UpgradedUnit.Name.ToString(), new ImageIdentifier(CharacterCode.CreateFrom(unit.UpgradedUnit))));
            }
            InformationManager.ShowMultiSelectionInquiry(new MultiSelectionInquiryData("Select Unit To Change Gear Of", "", inquiryElements, true, 1, "Continue", null, delegate (List<InquiryElement> args)
            {
                if (args == null || args.Any())
                {
                    InformationManager.HideInquiry();
                    SubModule.ExecuteActionOnNextTick(delegate ()
                    {
                        this.UpgradeUnitSelect2(args.Select((InquiryElement element) => element.Identifier as UpgradedCharacter).First<UpgradedCharacter>());
                    });
                }
            }, null), false);
        }

        /// <summary>
        /// Second gear step: one entry per editable slot, each labelled with the item currently in
        /// that slot or "empty". The element identifiers "Wep0" to "Harness" are the keys that
        /// ToEquipmentSlot maps back to an EquipmentIndex, so these strings must match there
        /// exactly.
        /// </summary>
        private void UpgradeUnitSelect2(UpgradedCharacter upgradedCharacter)
        {
            List<InquiryElement> inquiryElements = new List<InquiryElement>();
            // The slot is read from UpgradedUnit.Equipment; an empty slot gets a blank
            // ImageIdentifier because there is no item to draw.
            inquiryElements.Add(new InquiryElement("Wep0", "Wep0 (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot).Item)));
            inquiryElements.Add(new InquiryElement("Wep1", "Wep1 (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 1).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 1).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 1).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 1).Item)));
            inquiryElements.Add(new InquiryElement("Wep2", "Wep2 (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 2).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 2).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 2).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 2).Item)));
            inquiryElements.Add(new InquiryElement("Wep3", "Wep3 (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 3).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 3).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 3).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.WeaponItemBeginSlot + 3).Item)));
            inquiryElements.Add(new InquiryElement("Head", "Head (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).Item)));
            inquiryElements.Add(new InquiryElement("Cape", "Cape (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Cape).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Cape).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Cape).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Cape).Item)));
            inquiryElements.Add(new InquiryElement("Body", "Body (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Body).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Body).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Body).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Body).Item)));
            inquiryElements.Add(new InquiryElement("Gloves", "Gloves (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Gloves).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Gloves).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Gloves).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Gloves).Item)));
            inquiryElements.Add(new InquiryElement("Leg", "Leg (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Leg).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Leg).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Leg).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Leg).Item)));
            inquiryElements.Add(new InquiryElement("Horse", "Horse (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Horse).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Horse).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Horse).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.Horse).Item)));
            inquiryElements.Add(new InquiryElement("Harness", "Harness (" + ((upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.HorseHarness).Item == null) ? "empty" : upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.HorseHarness).Item.Name.ToString()) + ")", (upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.HorseHarness).Item == null) ? new ImageIdentifier() : new ImageIdentifier(upgradedCharacter.UpgradedUnit.Equipment.GetEquipmentFromSlot(EquipmentIndex.HorseHarness).Item)));
            // Passes the chosen slot key, not an index, to the third step along with the same
            // regiment.
            InformationManager.ShowMultiSelectionInquiry(new MultiSelectionInquiryData("Select Equipment slot to change", "", inquiryElements, true, 1, "Continue", null, delegate (List<InquiryElement> args)
            {
                if (args == null || args.Any())
                {
                    InformationManager.HideInquiry();
                    SubModule.ExecuteActionOnNextTick(delegate ()
                    {
                        this.UpgradeUnitSelect3(upgradedCharacter, args.Select((InquiryElement element) => element.Identifier as string).First<string>());
                    });
                }
            }, null), false);
        }

        /// <summary>
        /// Third gear step: offers "Empty" plus every campaign item whose type fits the chosen
        /// slot, sorted by name.
        /// </summary>
        private void UpgradeUnitSelect3(UpgradedCharacter upgradedCharacter, string equipment)
        {
            List<InquiryElement> inquiryElements = new List<InquiryElement>();
            // The "Empty" entry has a null identifier; choosing it yields a null item, which
            // ChangeUnitEquipment turns into a default element that clears the slot.
            inquiryElements.Add(new InquiryElement(null, "Empty", new ImageIdentifier()));
            foreach (ItemObject item in Campaign.Current.Items)
            {
                // An unknown slot key maps to EquipmentIndex.None, whose allowed-type list is
                // empty, so only "Empty" would be offered.
                if (getRequiredItemType(ToEquipmentSlot(equipment)).Contains(item.Type))
                {
                    inquiryElements.Add(new InquiryElement(item, item.Name.ToString(), new ImageIdentifier(item)));
                }
            }
            // Compare keeps the null-identifier "Empty" entry ahead of all items.
            inquiryElements.Sort(Compare);
            InformationManager.ShowMultiSelectionInquiry(new MultiSelectionInquiryData("Select new equipment", "", inquiryElements, true, 1, "Continue", null, delegate (List<InquiryElement> args)
            {
                if (args == null || args.Any())
                {
                    InformationManager.HideInquiry();
                    // The item is pulled from the selection here, before the deferred call, and
                    // captured by the closure below.
                    ItemObject selectedItem = args.Select((InquiryElement element) => element.Identifier as ItemObject).First<ItemObject>();
                    SubModule.ExecuteActionOnNextTick(delegate ()
                    {
                        UpgradeUnitSelect4(upgradedCharacter, ToEquipmentSlot(equipment), selectedItem);
                    });
                }
            }, null), false);
        }

        /// <summary>
        /// Maps the slot keys used in UpgradeUnitSelect2 to equipment indices, e.g. "Wep2" becomes
        /// WeaponItemBeginSlot + 2; any other string returns EquipmentIndex.None.
        /// </summary>
        private EquipmentIndex ToEquipmentSlot(string equipment)
        {
            if (equipment == "Wep0")
            {
                return EquipmentIndex.WeaponItemBeginSlot;
            }
            if (equipment == "Wep1")
            {
                return EquipmentIndex.WeaponItemBeginSlot + 1;
            }
            if (equipment == "Wep2")
            {
                return EquipmentIndex.WeaponItemBeginSlot + 2;
            }
            if (equipment == "Wep3")
            {
                return EquipmentIndex.WeaponItemBeginSlot + 3;
            }
            if (equipment == "Head")
            {
                return EquipmentIndex.Head;
            }
            if (equipment == "Cape")
            {
                return EquipmentIndex.Cape;
            }
            if (equipment == "Body")
            {
                return EquipmentIndex.Body;
            }
            if (equipment == "Gloves")
            {
                return EquipmentIndex.Gloves;
            }
            if (equipment == "Leg")
            {
                return EquipmentIndex.Leg;
            }
            if (equipment == "Horse")
            {
                return EquipmentIndex.Horse;
            }
            if (equipment == "Harness")
            {
                return EquipmentIndex.HorseHarness;
            }
            return EquipmentIndex.None;
        }

        /// <summary>
        /// Writes the chosen item into the same slot of battle sets 0, 1 and 2, so all three battle
        /// loadouts stay identical, then mirrors the result into the wrapper and charges the
        /// upgrade cost.
        /// </summary>
        private void UpgradeUnitSelect4(UpgradedCharacter upgradedCharacter, EquipmentIndex equipmentIndex, ItemObject item)
        {
            ChangeUnitEquipment((int)equipmentIndex, upgradedCharacter.UpgradedUnit, item, 0, false);
            ChangeUnitEquipment((int)equipmentIndex, upgradedCharacter.UpgradedUnit, item, 1, false);
            ChangeUnitEquipment((int)equipmentIndex, upgradedCharacter.UpgradedUnit, item, 2, false);
            // Copies the character's Equipment onto the wrapper after all three writes, so the
            // wrapper sees the final state.
            upgradedCharacter.Equipment = upgradedCharacter.UpgradedUnit.Equipment;
            // Renown is deducted here, once per confirmed item choice.
            Hero.MainHero.Clan.Renown -= instance.RegimentOfRenownUpgradeCost;
        }

        /// <summary>
        /// Replaces one slot in one equipment set and then rebuilds the character's whole roster.
        /// Sets are split into civilian and battle lists, so set indexes count within that list:
        /// set 1 with isCivilian false means the second battle set. The chosen list must hold more
        /// than set entries or the indexer throws.
        /// </summary>
        private void ChangeUnitEquipment(int slot, CharacterObject character, ItemObject item, int set, bool isCivilian = false)
        {
            List<Equipment> civilianSets = character.AllEquipments.Where((Equipment x) => x.IsCivilian).ToList<Equipment>();
            List<Equipment> battleSets = character.AllEquipments.Where((Equipment x) => !x.IsCivilian).ToList<Equipment>();
            EquipmentElement equipmentElement;
            if (item != null)
            {
                equipmentElement = new EquipmentElement(item, null);
            }
            else
            {
                // A default EquipmentElement is how a null item clears the slot.
                equipmentElement = default(EquipmentElement);
            }
            if (isCivilian)
            {
                // The element is stored into the Equipment object taken from AllEquipments before
                // the roster is rebuilt.
                civilianSets[set][slot] = equipmentElement;
            }
            else
            {
                battleSets[set][slot] = equipmentElement;
            }
            // The rebuilt list puts every battle set first and the civilian sets after them,
            // whatever their original order.
            battleSets.AddRange(civilianSets);
            UpdateSelectedUnitEquipment(character, battleSets);
        }

        /// <summary>
        /// Builds a fresh MBEquipmentRoster, puts the given list into its private "_equipments"
        /// field, installs it as the character's "_equipmentRoster", then asks the character to
        /// reinitialise its equipment from it. Both field names must exist on those types or the
        /// cast FieldInfo is null and SetValue throws.
        /// </summary>
        private void UpdateSelectedUnitEquipment(CharacterObject character, List<Equipment> equipments)
        {
            MBEquipmentRoster mbequipmentRoster = new MBEquipmentRoster();
            ((FieldInfo)GetInstanceField(mbequipmentRoster, "_equipments")).SetValue(mbequipmentRoster, equipments);
            ((FieldInfo)GetInstanceField<BasicCharacterObject>(character, "_equipmentRoster")).SetValue(character, mbequipmentRoster);
            // Without this re-initialisation the character keeps using equipment state built from
            // the previous roster.
            character.InitializeEquipmentsOnLoad(character);
        }

        /// <summary>
        /// Looks the field up on the static type T rather than the runtime type, which is why the
        /// roster field is read through BasicCharacterObject: private fields of a base class are
        /// not found through a derived type. Returns the FieldInfo boxed as object, or null if no
        /// such field exists.
        /// </summary>
        internal static object GetInstanceField<T>(T instance, string fieldName)
        {
            return typeof(T).GetField(fieldName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Sort comparison for item lists: entries with no identifier sort before everything, two
        /// such entries are equal, and items are otherwise ordered by display name with
        /// string.Compare.
        /// </summary>
        private int Compare(InquiryElement x, InquiryElement y)
        {
            if ((x == null || x.Identifier == null) && (y == null || y.Identifier == null))
            {
                return 0;
            }
            if (x == null || x.Identifier == null)
            {
                return -1;
            }
            if (y == null || y.Identifier == null)
            {
                return 1;
            }
            return string.Compare((x.Identifier as ItemObject).Name.ToString(), (y.Identifier as ItemObject).Name.ToString());
        }

        /// <summary>
        /// Lists the item types allowed in a slot: any of the four weapon slots accepts twelve
        /// weapon, shield and ammunition types, each armour and horse slot accepts exactly its one
        /// type, and any other index gets an empty list.
        /// </summary>
        private List<ItemObject.ItemTypeEnum> getRequiredItemType(EquipmentIndex equipmentIndex)
        {
            List<ItemObject.ItemTypeEnum> itemTypes = new List<ItemObject.ItemTypeEnum>();
            if (equipmentIndex == EquipmentIndex.WeaponItemBeginSlot || equipmentIndex == (EquipmentIndex.WeaponItemBeginSlot + 1) || equipmentIndex == (EquipmentIndex.WeaponItemBeginSlot + 2) || equipmentIndex == (EquipmentIndex.WeaponItemBeginSlot + 3))
            {
                itemTypes.Add(ItemObject.ItemTypeEnum.Thrown);
                itemTypes.Add(ItemObject.ItemTypeEnum.OneHandedWeapon);
                itemTypes.Add(ItemObject.ItemTypeEnum.TwoHandedWeapon);
                itemTypes.Add(ItemObject.ItemTypeEnum.Shield);
                itemTypes.Add(ItemObject.ItemTypeEnum.Bullets);
                itemTypes.Add(ItemObject.ItemTypeEnum.Bolts);
                itemTypes.Add(ItemObject.ItemTypeEnum.Arrows);
                itemTypes.Add(ItemObject.ItemTypeEnum.Pistol);
                itemTypes.Add(ItemObject.ItemTypeEnum.Musket);
                itemTypes.Add(ItemObject.ItemTypeEnum.Bow);
                itemTypes.Add(ItemObject.ItemTypeEnum.Crossbow);
                itemTypes.Add(ItemObject.ItemTypeEnum.Polearm);
                return itemTypes;
            }
            if (equipmentIndex == EquipmentIndex.Head)
            {
                itemTypes.Add(ItemObject.ItemTypeEnum.HeadArmor);
                return itemTypes;
            }
            if (equipmentIndex == EquipmentIndex.Cape)
            {
                itemTypes.Add(ItemObject.ItemTypeEnum.Cape);
                return itemTypes;
            }
            if (equipmentIndex == EquipmentIndex.Body)
            {
                itemTypes.Add(ItemObject.ItemTypeEnum.BodyArmor);
                return itemTypes;
            }
            if (equipmentIndex == EquipmentIndex.Gloves)
            {
                itemTypes.Add(ItemObject.ItemTypeEnum.HandArmor);
                return itemTypes;
            }
            if (equipmentIndex == EquipmentIndex.Leg)
            {
                itemTypes.Add(ItemObject.ItemTypeEnum.LegArmor);
                return itemTypes;
            }
            if (equipmentIndex == EquipmentIndex.Horse)
            {
                itemTypes.Add(ItemObject.ItemTypeEnum.Horse);
                return itemTypes;
            }
            if (equipmentIndex == EquipmentIndex.HorseHarness)
            {
                itemTypes.Add(ItemObject.ItemTypeEnum.HorseHarness);
                return itemTypes;
            }
            return itemTypes;
        }

        /// <summary>
        /// First creation step. A troop qualifies only if it is not a hero, shares the main hero's
        /// culture, has no upgrade targets, is tier 5 or 6, is reachable from the culture's basic
        /// or elite-basic tree, and is not already a base unit. A troop given a regiment fails both
        /// the upgrade-target and already-created checks afterwards.
        /// </summary>
        private void SelectUnit()
        {
            List<InquiryElement> baseUnitElements = new List<InquiryElement>();
            foreach (CharacterObject characterObject in Campaign.Current.Characters)
            {
                if (!characterObject.IsHero && characterObject.Culture == Hero.MainHero.Culture && ((characterObject.UpgradeTargets == null || characterObject.UpgradeTargets.Length == 0) && (characterObject.Tier == 5 || characterObject.Tier == 6) && this.IsMainLineUnit(characterObject, Hero.MainHero.Culture) && !this.AlreadyCreated(characterObject)))
                {
                    baseUnitElements.Add(new InquiryElement(characterObject, characterObject.Name.ToString(), new ImageIdentifier(CharacterCode.CreateFrom(characterObject))));
                }
            }
            // After a pick, a yes/no confirmation names the troop; only "Continue" moves on to the
            // skill choice.
            InformationManager.ShowMultiSelectionInquiry(new MultiSelectionInquiryData("Select Base Unit", "Select the you want to create an elite regiment of", baseUnitElements, true, 1, "Continue", null, delegate (List<InquiryElement> args)
            {
                if (args == null || args.Any())
                {
                    InformationManager.HideInquiry();
                    SubModule.ExecuteActionOnNextTick(delegate ()
                    {
                        InformationManager.ShowInquiry(new InquiryData("", "create a special units of " + args.Select((InquiryElement element) => element.Identifier as CharacterObject).First<CharacterObject>().Name.ToString(), true, true, "Continue", "Cancle", delegate ()
                        {
                            this.CreateSpecialUnit(args.Select((InquiryElement element) => element.Identifier as CharacterObject).First<CharacterObject>());
                        }, delegate ()
                        {
                            InformationManager.HideInquiry();
                        }, ""), false);
                    });
                }
            }, null), false);
        }

        /// <summary>
        /// Second creation step: the player picks one of eight combat skills as the bonus skill.
        /// Each entry shows an item looked up by string id purely as an icon.
        /// </summary>
        private void CreateSpecialUnit(CharacterObject characterObject)
        {
            List<InquiryElement> skillElements = new List<InquiryElement>();
            skillElements.Add(new InquiryElement(DefaultSkills.OneHanded, "One Handed", new ImageIdentifier(MBObjectManager.Instance.GetObject<ItemObject>("vlandia_sword_1_t2"))));
            skillElements.Add(new InquiryElement(DefaultSkills.TwoHanded, "Two Handed", new ImageIdentifier(MBObjectManager.Instance.GetObject<ItemObject>("aserai_2haxe_2_t4"))));
            skillElements.Add(new InquiryElement(DefaultSkills.Polearm, "Polearm", new ImageIdentifier(MBObjectManager.Instance.GetObject<ItemObject>("vlandia_lance_1_t3"))));
            skillElements.Add(new InquiryElement(DefaultSkills.Athletics, "Athletics", new ImageIdentifier(MBObjectManager.Instance.GetObject<ItemObject>("battania_leather_boots"))));
            skillElements.Add(new InquiryElement(DefaultSkills.Riding, "Riding", new ImageIdentifier(MBObjectManager.Instance.GetObject<ItemObject>("aserai_horse_tournament"))));
            skillElements.Add(new InquiryElement(DefaultSkills.Bow, "Bow", new ImageIdentifier(MBObjectManager.Instance.GetObject<ItemObject>("hunting_bow"))));
            skillElements.Add(new InquiryElement(DefaultSkills.Crossbow, "Crossbow", new ImageIdentifier(MBObjectManager.Instance.GetObject<ItemObject>("crossbow_a"))));
            skillElements.Add(new InquiryElement(DefaultSkills.Throwing, "Throwing", new ImageIdentifier(MBObjectManager.Instance.GetObject<ItemObject>("western_javelin_1_t2"))));
            InformationManager.ShowMultiSelectionInquiry(new MultiSelectionInquiryData("Select Special Skill", "Unit will recieve extra bonuses in this skill", skillElements, true, 1, "Continue", null, delegate (List<InquiryElement> args)
            {
                if (args == null || args.Any())
                {
                    InformationManager.HideInquiry();
                    // This step calls the final overload directly, without the next-tick deferral
                    // used elsewhere.
                    this.CreateSpecialUnit(characterObject, args.Select((InquiryElement element) => element.Identifier as SkillObject).First<SkillObject>());
                }
            }, null), false);
        }

        /// <summary>
        /// Final creation step. Takes the next free placeholder character, copies the base troop's
        /// item in each of eleven slots into battle sets 0 to 2, names it after the hero and troop,
        /// adds five levels, builds scaled skills, then links it as the base troop's only upgrade
        /// target and charges the create cost.
        /// </summary>
        private void CreateSpecialUnit(CharacterObject characterObject, SkillObject bonusSkill)
        {
            CharacterObject newCharacter = getNewCharacter();
            // These eleven slots are the same ones the gear dialog offers.
            EquipmentIndex[] equipmentSlots = new EquipmentIndex[]
            {
                EquipmentIndex.WeaponItemBeginSlot,
                EquipmentIndex.WeaponItemBeginSlot + 1,
                EquipmentIndex.WeaponItemBeginSlot + 2,
                EquipmentIndex.WeaponItemBeginSlot + 3,
                EquipmentIndex.Head,
                EquipmentIndex.Cape,
                EquipmentIndex.Body,
                EquipmentIndex.Gloves,
                EquipmentIndex.Leg,
                EquipmentIndex.Horse,
                EquipmentIndex.HorseHarness
            };
            // Each ChangeUnitEquipment call rebuilds the whole roster, so this loop rebuilds it 33
            // times; the item comes from the base troop's Equipment slot.
            foreach (EquipmentIndex equipmentIndex in equipmentSlots)
            {
                for (int i = 0; i <= 2; i++)
                {
                    ChangeUnitEquipment((int)equipmentIndex, newCharacter, characterObject.Equipment.GetEquipmentFromSlot(equipmentIndex).Item, i, false);
                }
            }
            newCharacter.Name = new TextObject(Hero.MainHero.Name.ToString() + "'s " + characterObject.Name.ToString(), null);
            // E.g. a level 26 base troop gives a level 31 regiment.
            newCharacter.Level = characterObject.Level + 5;
            // The skill object is created under the new character's StringId.
            MBCharacterSkills mbcharacterSkills = MBObjectManager.Instance.CreateObject<MBCharacterSkills>(newCharacter.StringId);
            // Each of the eight combat skills is the base troop's value times 1.15, truncated
            // toward zero: a skill of 150 becomes 172.
            mbcharacterSkills.Skills.SetPropertyValue(DefaultSkills.Crossbow, (int)(1.15 * (double)characterObject.GetSkillValue(DefaultSkills.Crossbow)));
            mbcharacterSkills.Skills.SetPropertyValue(DefaultSkills.Bow, (int)(1.15 * (double)characterObject.GetSkillValue(DefaultSkills.Bow)));
            mbcharacterSkills.Skills.SetPropertyValue(DefaultSkills.Throwing, (int)(1.15 * (double)characterObject.GetSkillValue(DefaultSkills.Throwing)));
            mbcharacterSkills.Skills.SetPropertyValue(DefaultSkills.OneHanded, (int)(1.15 * (double)characterObject.GetSkillValue(DefaultSkills.OneHanded)));
            mbcharacterSkills.Skills.SetPropertyValue(DefaultSkills.TwoHanded, (int)(1.15 * (double)characterObject.GetSkillValue(DefaultSkills.TwoHanded)));
            mbcharacterSkills.Skills.SetPropertyValue(DefaultSkills.Polearm, (int)(1.15 * (double)characterObject.GetSkillValue(DefaultSkills.Polearm)));
            mbcharacterSkills.Skills.SetPropertyValue(DefaultSkills.Athletics, (int)(1.15 * (double)characterObject.GetSkillValue(DefaultSkills.Athletics)));
            mbcharacterSkills.Skills.SetPropertyValue(DefaultSkills.Riding, (int)(1.15 * (double)characterObject.GetSkillValue(DefaultSkills.Riding)));
            if (null != bonusSkill)
            {
                // The bonus skill is written after the 1.15 values, so it overrides that skill
                // with 1.33 times the base value rather than compounding: 150 becomes 199, not
                // 229.
                mbcharacterSkills.Skills.SetPropertyValue(bonusSkill, (int)(1.33 * (double)characterObject.GetSkillValue(bonusSkill)));
            }
            // The skills object reaches the character only through the "CharacterSkills" field; if
            // no field by that name is found, it is never attached.
            System.Reflection.FieldInfo field = newCharacter.GetType().GetField("CharacterSkills", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
            if (null != field)
            {
                field.SetValue(newCharacter, mbcharacterSkills);
            }
            CharacterObject[] upgradeTargets = new CharacterObject[]
            {
                newCharacter
            };
            // Replaces the base troop's upgrade targets with just the new unit, so the base troop
            // now upgrades into the regiment; the property is set through reflection.
            typeof(CharacterObject).GetProperty("UpgradeTargets").SetValue(characterObject, upgradeTargets, null);
            // Registering here is what later hides the troop from SelectUnit and moves the
            // placeholder numbering on.
            alreadyCreated.Add(new UpgradedCharacter(characterObject, newCharacter));
            Hero.MainHero.Clan.Renown -= instance.RegimentOfRenownCreateCost;
            // In a town the menu is switched to "town"; in a castle the current menu stays.
            if (Settlement.CurrentSettlement.IsTown)
            {
                GameMenu.SwitchToMenu("town");
            }
        }

        /// <summary>
        /// Picks the placeholder by counting existing regiments whose base unit shares the main
        /// hero's culture: with two such regiments and a culture StringId of "abc" it asks for
        /// "abc_placeholder_2". Numbering therefore starts at 0 per culture, and the lookup result
        /// depends on that object existing.
        /// </summary>
        private CharacterObject getNewCharacter()
        {
            int cultureRegimentCount = 0;
            foreach (UpgradedCharacter upgradedCharacter in alreadyCreated)
            {
                if (upgradedCharacter.BaseUnit.Culture == Hero.MainHero.Culture)
                {
                    cultureRegimentCount++;
                }
            }
            return Game.Current.ObjectManager.GetObject<CharacterObject>(Hero.MainHero.Culture.StringId + "_placeholder_" + cultureRegimentCount.ToString());
        }

        /// <summary>
        /// True when the troop is already the base unit of a regiment; compares by reference.
        /// </summary>
        public bool AlreadyCreated(CharacterObject character)
        {
            foreach (UpgradedCharacter upgradedCharacter in alreadyCreated)
            {
                if (upgradedCharacter.BaseUnit == character)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Depth-first walk over upgrade targets starting from the culture's basic and elite-basic
        /// troops, returning whether the troop was reached. Regiment units are never entered, so
        /// base troops already linked to a regiment do not lead the walk into custom units. The two
        /// starting troops are never added to visited, so they count only if some other troop
        /// upgrades into them. Visited also stops any troop being pushed twice.
        /// </summary>
        public bool IsMainLineUnit(CharacterObject troop, CultureObject culture)
        {
            List<CharacterObject> visited = new List<CharacterObject>();
            Stack<CharacterObject> stack = new Stack<CharacterObject>();
            List<CharacterObject> createdUnits = new List<CharacterObject>();
            stack.Push(culture.BasicTroop);
            stack.Push(culture.EliteBasicTroop);
            foreach (UpgradedCharacter upgradedCharacter in alreadyCreated)
            {
                createdUnits.Add(upgradedCharacter.UpgradedUnit);
            }
            while (!stack.IsEmpty<CharacterObject>())
            {
                CharacterObject characterObject = stack.Pop();
                if (characterObject.UpgradeTargets != null && characterObject.UpgradeTargets.Length != 0)
                {
                    for (int j = 0; j < characterObject.UpgradeTargets.Length; j++)
                    {
                        if (!visited.Contains(characterObject.UpgradeTargets[j]) && !createdUnits.Contains(characterObject.UpgradeTargets[j]))
                        {
                            visited.Add(characterObject.UpgradeTargets[j]);
                            stack.Push(characterObject.UpgradeTargets[j]);
                        }
                    }
                }
            }
            return visited.Contains(troop);
        }

        /// <summary>
        /// Saves and loads the regiment list under the key "_regiments_of_renown"; changing the key
        /// means existing saves load no regiments.
        /// </summary>
        public override void SyncData(IDataStore dataStore)
        {
            dataStore.SyncData<List<UpgradedCharacter>>("_regiments_of_renown", ref alreadyCreated);
        }

        /// <summary>
        /// Shared, static record of every regiment; the order of entries is the order they were
        /// created.
        /// </summary>
        public static List<UpgradedCharacter> alreadyCreated = new List<UpgradedCharacter>();

        /// <summary>
        /// Settings are read once when the type is initialised; create and upgrade costs are read
        /// from this object each time they are checked.
        /// </summary>
        private static RegimentOfRenownSettings instance = GlobalSettings<RegimentOfRenownSettings>.Instance;

    }
}
