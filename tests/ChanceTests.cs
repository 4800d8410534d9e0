/*
 * Checks the chance lines that item stats report. The tests cover how luck, the player's ProcBoost
 * stacks and the proc coefficient change a base chance, how fractional luck is treated, and that a
 * chance is capped at one and floored at zero. Each test calls Start first so the static hosts
 * begin empty.
 */
using RoR2;
using Xunit;
using static RenmeDex.Tests.Plugin;
using Items = RenmeDex.Config.Configuration.Items;

namespace RenmeDex.Tests
{
    public class ChanceTests
    {
        [Fact]
        public void ChanceLinesShowTheChanceAfterLuckAndThePlayersProcBoost()
        {
            Start();
            CharacterMaster player = Player((Content.Items.ProcBoost, 3));
            // With three ProcBoost stacks, the multiplier is the base boost plus two stack boosts,
            // because the first stack takes only the base value.
            float multiplier = 1f + Items.ProcBoost.baseBoost + 2 * Items.ProcBoost.stackBoost;

            // A proc item with LookingGlass's luck 1: the best of two rolls, at proc coefficient 0.5.
            float sticky = Items.StickyBombVoid.procChance * 0.5f * multiplier / 100f;
            Assert.Equal(1f - (1f - sticky) * (1f - sticky), Stats(Content.Items.StickyBombVoid).calculateValuesNew(1f, 1, 0.5f)[0], 4);

            // A player item with the player's luck -1: both of two rolls must succeed.
            player.luck = -1f;
            // Two RuneChance stacks give the base refund chance plus one stack chance, and the
            // ProcBoost multiplier scales that sum.
            float rune = (Items.RuneChance.refundChance + Items.RuneChance.refundChanceStack) * multiplier / 100f;
            Assert.Equal(rune * rune, Stats(Content.Items.RuneChance).calculateValues(player, 2)[0], 4);
        }

        [Fact]
        public void FractionalLuckRoundsUpAndTheChanceIsCappedAtOne()
        {
            Start();
            float chance = Items.StickyBombVoid.procChance / 100f;

            // Luck 0.5 is expected to act like luck 1 (best of two rolls), and luck -0.5 like luck
            // 0 (a single roll), so fractional luck rounds up.
            Assert.Equal(1f - (1f - chance) * (1f - chance), Stats(Content.Items.StickyBombVoid).calculateValuesNew(0.5f, 1, 1f)[0], 4);
            Assert.Equal(chance, Stats(Content.Items.StickyBombVoid).calculateValuesNew(-0.5f, 1, 1f)[0], 4);
            // A null master with 100 stacks must still show exactly one, the cap.
            Assert.Equal(1f, Stats(Content.Items.RuneChance).calculateValues(null, 100)[0]);
        }

        [Fact]
        public void AChanceOfZeroOrLessShowsZeroUnderNegativeLuck()
        {
            Start();
            CharacterMaster player = Player();
            player.luck = -1f;
            float dropChance = Items.DropYellowItemOnKill.dropChance;
            // The setting is static and shared by every test, so finally restores it even when the
            // assertion fails.
            Items.DropYellowItemOnKill.dropChance = -5f;
            try
            {
                Assert.Equal(0f, Stats(Content.Items.DropYellowItemOnKill).calculateValues(player, 1)[0]);
            }
            finally
            {
                Items.DropYellowItemOnKill.dropChance = dropChance;
            }
        }
    }
}
