// Does the hosts' part, with the stand-ins in stubs/: BepInEx starts the plug-in with LookingGlass
// installed, the game loads its content and sets up the player from the arguments, and LookingGlass
// shows each held item's and the equipment's stat lines.
using BepInEx.Bootstrap;
using LookingGlass.ItemStatsNameSpace;
using RenmeDex;
using RoR2;
using System;
using System.Collections.Generic;
using System.Globalization;

// One Inventory object is shared by the master and the body registered below, so items given while
// the arguments are read are the ones the print loops count. The arguments are read in order into
// that inventory, the master's luck and money, or a new Run. The held list keeps each item in the
// order it first appears. The two print loops then turn every listed item, and the chosen
// equipment, into lines through Print, whose values must line up by index with the stats'
// descriptions and units.
Chainloader.PluginInfos["droppod.lookingglass"] = new BepInEx.PluginInfo();
new RenmeDexPlugin().Awake();
Game.LoadContent();

Inventory inventory = new Inventory();
CharacterMaster master = new CharacterMaster { inventory = inventory, teamIndex = TeamIndex.Player };
LocalUserManager.localUsers.Add(new LocalUser { cachedMaster = master });
CharacterBody.readOnlyInstancesList.Add(new CharacterBody { inventory = inventory, teamComponent = new TeamComponent { teamIndex = TeamIndex.Player } });

List<ItemDef> held = new List<ItemDef>();
foreach (string arg in args)
{
    // Splits at the first '=' only: "BeetlePlush=3" gives a name and a count, a bare
    // "FireburstOnFreeze" gives a null value, and "a=b=c" keeps "b=c" as the value.
    string[] parts = arg.Split('=', 2);
    string value = parts.Length == 2 ? parts[1] : null;
    ItemIndex item = ItemCatalog.FindItemIndex(parts[0]);
    EquipmentIndex equipment = EquipmentCatalog.FindEquipmentIndex(parts[0]);

    // The three settings are tested before the catalog results, and an item needs a value while
    // equipment needs none, so "FireburstOnFreeze=1" falls through to Skipped. Each Parse call
    // throws on a malformed number, which ends the run.
    if (parts[0] == "luck" && value != null)
        master.luck = float.Parse(value, CultureInfo.InvariantCulture);
    else if (parts[0] == "money" && value != null)
        master.money = uint.Parse(value);
    else if (parts[0] == "difficulty" && value != null)
        Run.instance = new Run { difficultyCoefficient = float.Parse(value, CultureInfo.InvariantCulture) };
    else if (item != ItemIndex.None && value != null)
    {
        ItemDef def = ItemCatalog.GetItemDef(item);
        inventory.GiveItem(def, int.Parse(value));
        if (!held.Contains(def))
            held.Add(def);
    }
    else if (equipment != EquipmentIndex.None && value == null)
        inventory.currentEquipmentIndex = equipment;
    else
        Console.WriteLine($"Skipped {arg}: not an item with a count, an equipment, luck, money or difficulty.");
}

foreach (ItemDef def in held)
{
    int count = inventory.GetItemCountEffective(def);
    Console.WriteLine($"{def.name} x{count}");
    if (ItemDefinitions.allItemDefinitions.TryGetValue((int)def.itemIndex, out ItemStatsDef stats))
    {
        // The master-based delegate takes priority over the luck-based one, which takes priority
        // over the flat one; the luck form gets the master's luck and a proc coefficient of 1.
        Print(stats, stats.calculateValues != null ? stats.calculateValues(master, count)
            : stats.calculateValuesNew != null ? stats.calculateValuesNew(master.luck, count, 1f)
            : stats.calculateValuesFlat(count));
    }
}

EquipmentDef equipmentDef = EquipmentCatalog.GetEquipmentDef(inventory.currentEquipmentIndex);
if (equipmentDef)
{
    Console.WriteLine(equipmentDef.name);
    ItemStatsDef stats = ItemDefinitions.allEquipmentDefinitions[(int)equipmentDef.equipmentIndex];
    Print(stats, stats.calculateValuesFlat(1));
}

static void Print(ItemStatsDef stats, List<float> values)
{
    for (int i = 0; i < values.Count; i++)
        Console.WriteLine($"  {stats.descriptions[i]}{values[i].ToString("0.####", CultureInfo.InvariantCulture)} ({stats.measurementUnits[i]})");
}
