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
        public static void Start(bool lookingGlass = true, bool itemTable = true)
        {
            Game.Reset();
            Chainloader.PluginInfos.Clear();
            if (lookingGlass)
                Chainloader.PluginInfos["droppod.lookingglass"] = new BepInEx.PluginInfo();
            ItemDefinitions.allItemDefinitions = itemTable ? new Dictionary<int, ItemStatsDef>() : null;
            ItemDefinitions.allEquipmentDefinitions = new Dictionary<int, ItemStatsDef>();

            new RenmeDexPlugin().Awake();
            Game.LoadContent();
        }

        /// <summary>
        /// The local player: a master on the player team, with a body that shares its inventory.
        /// </summary>
        public static CharacterMaster Player(params (ItemDef item, int count)[] items)
        {
            Inventory inventory = new Inventory();
            foreach ((ItemDef item, int count) in items)
                inventory.GiveItem(item, count);
            CharacterMaster master = new CharacterMaster { inventory = inventory, teamIndex = TeamIndex.Player };
            LocalUserManager.localUsers.Add(new LocalUser { cachedMaster = master });
            CharacterBody.readOnlyInstancesList.Add(Body(TeamIndex.Player, inventory));
            return master;
        }

        public static CharacterBody Body(TeamIndex team, Inventory inventory) =>
            new CharacterBody { teamComponent = new TeamComponent { teamIndex = team }, inventory = inventory };

        public static void AssertValues(List<float> actual, params float[] expected)
        {
            Assert.Equal(expected.Length, actual.Count);
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], actual[i], 4);
        }

        public static ItemStatsDef Stats(ItemDef item) => ItemDefinitions.allItemDefinitions[(int)item.itemIndex];

        public static ItemStatsDef Stats(EquipmentDef equipment) => ItemDefinitions.allEquipmentDefinitions[(int)equipment.equipmentIndex];
    }
}
