/*
 * Checks that item and equipment stat lines follow the configuration settings and the stack count.
 * The first stack takes the base value and each further stack adds the stack value. The tests also
 * cover the one-second cooldown floor, gold scaled by run difficulty, and the Fuel Cells held by
 * the local player, which raise the charging laser's charge rate.
 */
using RoR2;
using System;
using Xunit;
using static RenmeDex.Tests.Plugin;
using Items = RenmeDex.Config.Configuration.Items;

namespace RenmeDex.Tests
{
    public class ItemTests
    {
        [Fact]
        public void ItemLinesComeFromTheSettingsAndTheStackCount()
        {
            Start();

            AssertValues(Stats(Content.Items.FlatHealIncrease).calculateValuesFlat(3), Items.FlatHealIncrease.healBonus + 2 * Items.FlatHealIncrease.healBonusStack);
            AssertValues(Stats(Content.Items.HealOnCooldown).calculateValuesFlat(2), Items.HealOnCooldown.flatHeal, Items.HealOnCooldown.healPercentage + Items.HealOnCooldown.healPercentageStack);
            // The Monocle penalty compounds per stack: with a 0.5 penalty at two stacks, the
            // expected line is 1 - 0.5 * 0.5 = 0.75.
            AssertValues(Stats(Content.Items.Monocle).calculateValuesFlat(2),
                Items.Monocle.eliteDamageBonus + Items.Monocle.eliteDamageBonusStack,
                1f - (1f - Items.Monocle.nonEliteDamagePenalty) * (1f - Items.Monocle.nonEliteDamagePenalty));

            // At three stacks the agony cap is the base plus two stack amounts, and the third
            // value is that cap times the damage per agony.
            int agony = Items.WheelOfAgony.maxAgony + 2 * Items.WheelOfAgony.maxAgonyStack;
            AssertValues(Stats(Content.Items.WheelOfAgony).calculateValuesFlat(3),
                Items.WheelOfAgony.hpPercentOnHit / 100f, agony, Items.WheelOfAgony.damagePerAgony * agony, Items.WheelOfAgony.blastRadius);

            // The cooldown shrinks with each stack but never below one second.
            AssertValues(Stats(Content.Items.NullSeed).calculateValuesFlat(2), Items.NullSeed.cooldown * (1f - Items.NullSeed.cooldownReduction));
            // At 100 stacks the reduced cooldown would fall below one second, so the expected
            // value is the one-second floor.
            AssertValues(Stats(Content.Items.NullSeed).calculateValuesFlat(100), 1f);

            // Gold is scaled by the run's difficulty, and unscaled outside a run.
            int gold = Items.GoldStar.moneyReward + Items.GoldStar.moneyRewardStack;
            Assert.Equal(gold, Stats(Content.Items.GoldStar).calculateValuesFlat(2)[2]);
            Run.instance = new Run { difficultyCoefficient = 2f };
            // GetDifficultyScaledCost multiplies by the coefficient to the power 1.25 and
            // truncates to int, so at coefficient 2 the gold is about 2.38 times the unscaled
            // amount.
            Assert.Equal((int)(gold * Math.Pow(2, 1.25)), Stats(Content.Items.GoldStar).calculateValuesFlat(2)[2]);
        }

        [Fact]
        public void EquipmentLinesComeFromTheSettings()
        {
            Start();
            // The local player holds two Fuel Cells, and the ChargingLaser line below adds twice
            // the per-cell bonus to the charge rate.
            Player((RoR2Content.Items.EquipmentMagazine, 2));

            AssertValues(Stats(Content.Items.FireburstOnFreeze).calculateValuesFlat(1), Items.FireburstOnFreeze.burnDamageCoefficient, Items.FireburstOnFreeze.radius);
            AssertValues(Stats(Content.Items.DeathImmunity).calculateValuesFlat(1), Items.DeathImmunity.buffDuration, Items.DeathImmunity.buffExtension);
            AssertValues(Stats(Content.Items.SlowTime).calculateValuesFlat(1), 1f - 1f / (1f + Items.SlowTime.speedMult));
            AssertValues(Stats(Content.Items.ChargingLaser).calculateValuesFlat(1),
                Items.ChargingLaser.chargePerSecond + 2 * Items.ChargingLaser.chargeBonusPerFuelCell,
                Items.ChargingLaser.damageCoefficientPerSecond,
                100f / Items.ChargingLaser.consumptionRatePerSecond);
            AssertValues(Stats(Content.Items.GuardiansPacemaker).calculateValuesFlat(1), 1f);
        }

        [Fact]
        public void ChargingLaserWithoutALocalPlayerCountsNoFuelCells()
        {
            Start();

            // No Player call means no local user, so no Fuel Cells are counted and the charge rate
            // stays at its base.
            Assert.Equal(Items.ChargingLaser.chargePerSecond, Stats(Content.Items.ChargingLaser).calculateValuesFlat(1)[0]);
        }
    }
}
