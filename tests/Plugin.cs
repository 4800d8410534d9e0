using BepInEx.Bootstrap;
using LookingGlass.ItemStatsNameSpace;
using RoR2;
using System.Collections.Generic;
using Xunit;

// The hosts' state is static, as in the game, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenmeDex.Tests
{
    /// <summary>
    /// Starts the plug-in as BepInEx and the game would: a fresh game, the plug-in's Awake, then
    /// the game's content load.
    /// </summary>
    internal static class Plugin
    {
        public static void Start(bool lookingGlass = true)
        {
            Game.Reset();
            Chainloader.PluginInfos.Clear();
            if (lookingGlass)
                Chainloader.PluginInfos["droppod.lookingglass"] = new BepInEx.PluginInfo();
            ItemDefinitions.allItemDefinitions = new Dictionary<int, ItemStatsDef>();
            ItemDefinitions.allEquipmentDefinitions = new Dictionary<int, ItemStatsDef>();

            new RenmeDexPlugin().Awake();
            Game.LoadContent();
        }

        public static ItemStatsDef Stats(ItemDef item) => ItemDefinitions.allItemDefinitions[(int)item.itemIndex];

        public static ItemStatsDef Stats(EquipmentDef equipment) => ItemDefinitions.allEquipmentDefinitions[(int)equipment.equipmentIndex];
    }
}
