/*
 * Checks the stat lines that depend on the player or the team: the team-wide TeleporterArmorZone
 * stacks, armor from held gold, and the LunarRosary values. Player registers a local user and a
 * player-team body that shares the master's inventory. The extra bodies added to
 * CharacterBody.readOnlyInstancesList act as allies, enemies or incomplete bodies.
 */
using RoR2;
using Xunit;
using static RenmeDex.Tests.Plugin;
using Items = RenmeDex.Config.Configuration.Items;

namespace RenmeDex.Tests
{
    public class PlayerTests
    {
        [Fact]
        public void LinesFollowThePlayerAndTheTeam()
        {
            Start();
            CharacterMaster player = Player((Content.Items.TeleporterArmorZone, 1), (Content.Items.Monocle, 2), (Content.Items.PiggyBank, 1));
            player.money = 30;
            Inventory ally = new Inventory();
            ally.GiveItem(Content.Items.TeleporterArmorZone, 2);
            CharacterBody.readOnlyInstancesList.Add(Body(TeamIndex.Player, ally));

            // The team total is the player's one plus the ally's two, three stacks, which gives
            // the base bonus plus two stack bonuses.
            AssertValues(Stats(Content.Items.TeleporterArmorZone).calculateValues(player, 1), Items.TeleporterArmorZone.armorBonus + 2 * Items.TeleporterArmorZone.armorBonusStack);
            // With 30 gold and no run, the threshold is unscaled, so armor is 30 divided by the
            // threshold times armor per threshold; the second value is the cap at one stack.
            AssertValues(Stats(Content.Items.GoldArmorBoost).calculateValues(player, 1),
                30f / Items.GoldArmorBoost.goldThreshold * Items.GoldArmorBoost.armorPerThreshold, Items.GoldArmorBoost.armorCap);
            // At two stacks the interval is halved and the degrade time gains one stack amount.
            AssertValues(Stats(Content.Items.LunarRosary).calculateValues(player, 2),
                Items.LunarRosary.baseCorruptionCap + 3,
                Items.LunarRosary.corruptionInterval / 2,
                Items.LunarRosary.corruptionDegradeTime + Items.LunarRosary.corruptionDegradeTimeStack);
        }

        [Fact]
        public void TeamStacksCountOnlyTheTeamsBodiesWithAnInventory()
        {
            Start();
            CharacterMaster player = Player((Content.Items.TeleporterArmorZone, 1));
            Inventory other = new Inventory();
            other.GiveItem(Content.Items.TeleporterArmorZone, 5);
            // Only player-team bodies with an inventory count. The monster body, the body without
            // a team component and the player-team body without an inventory are all left out, so
            // the team total stays at one.
            CharacterBody.readOnlyInstancesList.Add(Body(TeamIndex.Monster, other));
            CharacterBody.readOnlyInstancesList.Add(new CharacterBody { inventory = other });
            CharacterBody.readOnlyInstancesList.Add(Body(TeamIndex.Player, null));

            AssertValues(Stats(Content.Items.TeleporterArmorZone).calculateValues(player, 1), Items.TeleporterArmorZone.armorBonus);
            // The player's own count wins when it is larger than the team's.
            AssertValues(Stats(Content.Items.TeleporterArmorZone).calculateValues(player, 3), Items.TeleporterArmorZone.armorBonus + 2 * Items.TeleporterArmorZone.armorBonusStack);
        }

        [Fact]
        public void GoldArmorIsCappedAndNeedsMoreGoldOnHarderRuns()
        {
            Start();
            CharacterMaster player = Player();
            float cap = Items.GoldArmorBoost.armorCap + Items.GoldArmorBoost.armorCapStack;

            // A null master holds no gold, so armor is zero while the cap still grows with the
            // second stack.
            AssertValues(Stats(Content.Items.GoldArmorBoost).calculateValues(null, 2), 0f, cap);
            player.money = 1000000;
            // A million gold would pass the cap, so the armor line is clamped to it.
            AssertValues(Stats(Content.Items.GoldArmorBoost).calculateValues(player, 2), cap, cap);

            player.money = 100;
            Run.instance = new Run { difficultyCoefficient = 2f };
            // On a harder run the gold threshold itself is scaled by difficulty, so the same 100
            // gold buys less armor.
            int threshold = Run.instance.GetDifficultyScaledCost((int)Items.GoldArmorBoost.goldThreshold);
            AssertValues(Stats(Content.Items.GoldArmorBoost).calculateValues(player, 2), 100f / threshold * Items.GoldArmorBoost.armorPerThreshold, cap);
        }

        [Fact]
        public void RosaryCapStartsFromTheBaseAndALunarEquipmentRaisesIt()
        {
            Start();
            CharacterMaster player = Player();
            // The equipment is SlowTime, which is not lunar until the test sets it, so the cap
            // stays at the base before that.
            player.inventory.currentEquipmentIndex = Content.Items.SlowTime.equipmentIndex;

            Assert.Equal(Items.LunarRosary.baseCorruptionCap, Stats(Content.Items.LunarRosary).calculateValues(null, 1)[0]);
            Assert.Equal(Items.LunarRosary.baseCorruptionCap, Stats(Content.Items.LunarRosary).calculateValues(player, 1)[0]);
            Content.Items.SlowTime.isLunar = true;
            try
            {
                Assert.Equal(Items.LunarRosary.baseCorruptionCap + 1, Stats(Content.Items.LunarRosary).calculateValues(player, 1)[0]);
            }
            finally
            {
                // The def is static content shared by every test, so finally restores the flag.
                Content.Items.SlowTime.isLunar = false;
            }
        }
    }
}
