/*
 * Checks the start-up path. With the LookingGlass plug-in present, every item and equipment gets a
 * stats entry keyed by its catalog index. Without it nothing is registered, yet the content still
 * loads. A failure while registering is written to the error stream and does not stop Start.
 */
using LookingGlass.ItemStatsNameSpace;
using RoR2;
using System;
using System.IO;
using System.Linq;
using Xunit;
using static RenmeDex.Tests.Plugin;

namespace RenmeDex.Tests
{
    public class StartTests
    {
        [Fact]
        public void WithLookingGlassEachItemAndEquipmentHasItsEntryAtItsCatalogIndex()
        {
            Start();

            // Comparing the sorted keys with the sorted indices shows that every def has an entry
            // and that there are no extra keys.
            Assert.Equal(Content.Items.itemDefs.Select(def => (int)def.itemIndex).Order(), ItemDefinitions.allItemDefinitions.Keys.Order());
            Assert.Equal(Content.Items.equipmentDefs.Select(def => (int)def.equipmentIndex).Order(), ItemDefinitions.allEquipmentDefinitions.Keys.Order());
            Assert.Equal(59, Content.Items.itemDefs.Count);
            Assert.Equal(new[] { 3f }, Stats(Content.Items.GlassShield).calculateValuesFlat(3));
            Assert.Equal("Fatal Hits Blocked: ", Stats(Content.Items.GlassShield).descriptions[0]);
        }

        [Fact]
        public void WithoutLookingGlassNothingIsRegistered()
        {
            Start(lookingGlass: false);

            Assert.Empty(ItemDefinitions.allItemDefinitions);
            Assert.Empty(ItemDefinitions.allEquipmentDefinitions);
            // The item still received a catalog index, which shows the content loads without
            // LookingGlass.
            Assert.NotEqual(ItemIndex.None, Content.Items.GlassShield.itemIndex);
        }

        [Fact]
        public void AFailedRegistrationIsLoggedAndNotRethrown()
        {
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                // A null item table makes registration throw a NullReferenceException, which is
                // expected to be logged and not to escape Start.
                Start(itemTable: false);
            }
            finally
            {
                Console.SetError(error);
            }

            Assert.Contains("[Error  : RenmeDex] Failed to register LookingGlass item stats: System.NullReferenceException", log.ToString());
            // Every equipment entry is still registered, so the failure on the item table does not
            // stop them.
            Assert.Equal(Content.Items.equipmentDefs.Count, ItemDefinitions.allEquipmentDefinitions.Count);
        }
    }
}
