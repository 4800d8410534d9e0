/*
 * Adds per-stack stat readouts for this mod's items and equipment to the LookingGlass plugin's
 * tables, once the game's item and equipment catalogs are ready. Init queues two registration
 * passes. Each pass pairs the rows to show (label, value type, unit) with a delegate that computes
 * the numbers, builds an ItemStatsDef from them, and writes it into LookingGlass's shared
 * definition arrays at the catalog index of that item or equipment. The delegates read the mod's
 * Config values at the moment they are called, not when they are registered. Chance rows go
 * through Roll, which folds in the proc-boost item and luck. The order of the values each delegate
 * returns must match the order of its Line arguments, because LookingGlass pairs them by position.
 */
using LookingGlass.ItemStatsNameSpace;
using RoR2;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace RenmeDex
{
    /// <summary>
    /// Static bridge between this mod's content and LookingGlass; it keeps no state of its own
    /// beyond what it writes into ItemDefinitions.
    /// </summary>
    internal static class LookingGlassCompat
    {
        /// <summary>
        /// Plugin key looked up in the BepInEx chainloader to detect LookingGlass.
        /// </summary>
        public const string GUID = "droppod.lookingglass";

        /// <summary>
        /// Only checks whether a plugin with GUID appears in the chainloader's loaded plugin table;
        /// it neither loads nor touches any LookingGlass type, so it can be called whether or not
        /// LookingGlass is present.
        /// </summary>
        public static bool IsLookingGlassInstalled => BepInEx.Bootstrap.Chainloader.PluginInfos.ContainsKey(GUID);

        /// <summary>
        /// NoInlining keeps this body, which leads into LookingGlass types, from being merged into
        /// a caller, so those types are resolved only when this method itself runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Init()
        {
            // Registration is deferred until each catalog is available, because Register and
            // AddEquipment index LookingGlass's arrays by itemIndex/equipmentIndex, which are None
            // before the catalogs assign them.
            ItemCatalog.availability.CallWhenAvailable(RegisterItemStats);
            EquipmentCatalog.availability.CallWhenAvailable(RegisterEquipmentStats);
        }

        /// <summary>
        /// One display row: the label text plus the LookingGlass value category and unit used to
        /// format the number at the same position in the computed value list.
        /// </summary>
        private struct Line
        {
            public string description;
            public ItemStatsDef.ValueType valueType;
            public ItemStatsDef.MeasurementUnits units;

            public Line(string description, ItemStatsDef.ValueType valueType, ItemStatsDef.MeasurementUnits units)
            {
                this.description = description;
                this.valueType = valueType;
                this.units = units;
            }
        }

        #region Registration Helpers

        /// <summary>
        /// Fans the rows out into the three parallel lists on a fresh ItemStatsDef, in argument
        /// order, so descriptions[i], valueTypes[i] and measurementUnits[i] all describe value i
        /// from the calculate delegate. An empty array yields a definition with no rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ItemStatsDef Create(Line[] lines)
        {
            ItemStatsDef def = new ItemStatsDef();

            foreach (Line line in lines)
            {
                def.descriptions.Add(line.description);
                def.valueTypes.Add(line.valueType);
                def.measurementUnits.Add(line.units);
            }

            return def;
        }

        /// <summary>
        /// Registers a definition whose values depend only on the stack count; the delegate
        /// receives the count and must return one float per line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddItem(ItemDef item, Func<int, List<float>> values, params Line[] lines)
        {
            ItemStatsDef def = Create(lines);
            // calculateValuesFlat is the count-only hook; the other Add* helpers fill
            // calculateValuesNew or calculateValues instead.
            def.calculateValuesFlat = values;

            Register(item, def);
        }

        /// <summary>
        /// For items with a proc chance: the delegate receives, in the order the lambdas below name
        /// them, luck, stack count and proc coefficient, and must return one float per line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddProcItem(ItemDef item, Func<float, int, float, List<float>> values, params Line[] lines)
        {
            ItemStatsDef def = Create(lines);
            // hasChance marks the definition as having a chance row; DoesNotScale is set, and the
            // delegates below apply the proc coefficient themselves where they use it.
            def.hasChance = true;
            def.chanceScaling = ItemStatsDef.ChanceScaling.DoesNotScale;
            def.calculateValuesNew = values;

            Register(item, def);
        }

        /// <summary>
        /// For items whose values need the viewing CharacterMaster (luck, money, inventory, team);
        /// the delegate receives the master and the stack count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddMasterItem(ItemDef item, Func<CharacterMaster, int, List<float>> values, params Line[] lines)
        {
            ItemStatsDef def = Create(lines);
            def.calculateValues = values;

            Register(item, def);
        }

        /// <summary>
        /// Equipment has no stack count, so the values come from a parameterless delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddEquipment(EquipmentDef equipmentDef, Func<List<float>> values, params Line[] lines)
        {
            // A missing or destroyed def, or one the catalog has not indexed, is skipped silently
            // rather than writing to slot -1.
            if (!equipmentDef || equipmentDef.equipmentIndex == EquipmentIndex.None)
                return;

            ItemStatsDef def = Create(lines);
            // Adapts the parameterless delegate to the count-taking hook by discarding the int, so
            // the equipment values are the same whatever number is passed.
            def.calculateValuesFlat = (int _) => values();

            // Replaces whatever definition was already stored at this equipment index.
            ItemDefinitions.allEquipmentDefinitions[(int)equipmentDef.equipmentIndex] = def;
        }

        /// <summary>
        /// Shared final step for all three item helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Register(ItemDef item, ItemStatsDef def)
        {
            // Same guard as AddEquipment: a null, destroyed or unindexed ItemDef is skipped, so a
            // disabled item simply gets no readout.
            if (!item || item.itemIndex == ItemIndex.None)
                return;

            // Overwrites any existing definition in this item's slot; registering the same item
            // twice keeps the later one.
            ItemDefinitions.allItemDefinitions[(int)item.itemIndex] = def;
        }

        #endregion

        #region Math Helpers

        /// <summary>
        /// Linear per-stack growth: the first stack gives initial and each further stack adds
        /// additional. Example: Stack(10, 5, 3) = 10 + 5 × 2 = 20. With count 0 it returns initial
        /// - additional.
        /// </summary>
        private static float Stack(float initial, float additional, int count) => initial + additional * (count - 1);

        /// <summary>
        /// Effective stack count of item in master's inventory; a null or destroyed master, a
        /// missing inventory or a null item all give 0, so callers need no null checks.
        /// </summary>
        private static int Count(CharacterMaster master, ItemDef item)
        {
            return master && master.inventory && item ? master.inventory.GetItemCountEffective(item) : 0;
        }

        /// <summary>
        /// No master means neutral luck, which Roll treats as an unmodified chance.
        /// </summary>
        private static float Luck(CharacterMaster master) => master ? master.luck : 0f;

        /// <summary>
        /// The first local user's cached master, or null when there is no local user or no master
        /// yet; Count, Luck and CoinMult all accept null.
        /// </summary>
        private static CharacterMaster LocalMaster()
        {
            return LocalUserManager.GetFirstLocalUser()?.cachedMaster;
        }

        /// <summary>
        /// Chance multiplier from the ProcBoost item, built with the same Stack formula as
        /// ProcBoost's own readout. Example with baseBoost 0.2, stackBoost 0.1 and 2 stacks: 1 +
        /// 0.2 + 0.1 = 1.3. Without the item it is exactly 1.
        /// </summary>
        private static float CoinMult(CharacterMaster master)
        {
            int count = Count(master, Content.Items.ProcBoost);
            return count > 0
                ? 1f + Stack(Config.Configuration.Items.ProcBoost.baseBoost, Config.Configuration.Items.ProcBoost.stackBoost, count)
                : 1f;
        }

        /// <summary>
        /// Turns a percentage chance into a 0–1 probability after coin boost and luck, giving the
        /// chance that at least one roll succeeds. Positive luck grants extra rolls where any
        /// success counts; negative luck requires every roll to succeed.
        /// </summary>
        private static float Roll(float percentChance, float luck, float coinMult = 1f)
        {
            // Converts percent to a fraction and caps it at 1. Example: 10% with coinMult 1.2
            // gives 0.12. With 1.5 and 80% it would be 1.2, capped to 1.
            float value = Math.Min(percentChance * coinMult * 0.01f, 1f);
            if (value <= 0f)
                return 0f;

            // Luck is rounded up to whole rolls, so 0.5 behaves like 1, and -0.5 rounds to 0 and
            // leaves the chance unchanged.
            int ceilLuck = (int)Math.Ceiling(luck);
            // Luck n > 0 means n + 1 independent tries. Example: 0.12 with luck 1 gives 1 - 0.88²
            // = 0.2256.
            if (ceilLuck > 0)
                return 1f - (float)Math.Pow(1f - value, ceilLuck + 1);
            // Luck -n means n + 1 tries that must all succeed. Example: 0.12 with luck -1 gives
            // 0.12² = 0.0144.
            if (ceilLuck < 0)
                return (float)Math.Pow(value, -ceilLuck + 1);

            return value;
        }

        /// <summary>
        /// Master-based form used by AddMasterItem entries: luck and ProcBoost are both taken from
        /// the same master, and a null master gives luck 0 and multiplier 1.
        /// </summary>
        private static float Roll(float percentChance, CharacterMaster master) => Roll(percentChance, Luck(master), CoinMult(master));

        /// <summary>
        /// Gold values scale with the current run's difficulty; outside a run (for example in a
        /// menu) the unscaled cost is returned as a float.
        /// </summary>
        private static float DifficultyScaledCost(int cost) => Run.instance ? Run.instance.GetDifficultyScaledCost(cost) : cost;

        /// <summary>
        /// Packs the computed numbers into the List&lt;float&gt; that LookingGlass expects, in the
        /// same order as the Line rows.
        /// </summary>
        private static List<float> Values(params float[] values) => new List<float>(values);

        #endregion

        #region Item Registration

        /// <summary>
        /// Registers every item group in turn. The whole sequence shares one try block, so an
        /// exception in one group stops the groups after it, while definitions already written stay
        /// in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterItemStats()
        {
            // A failure here is logged instead of thrown, because this runs from the
            // catalog-availability callback rather than from code that could handle the error.
            try
            {
                RegisterCommon();
                RegisterUncommon();
                RegisterRare();
                RegisterLunar();
                RegisterVoid();
                RegisterBoss();
                RegisterGodTier();
            }
            catch (Exception e)
            {
                Log.Error("Failed to register LookingGlass item stats: " + e);
            }
        }

        /// <summary>
        /// Common-tier items; the line order inside each call is the order the rows appear in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterCommon()
        {
            // The value is the raw stack count, one fatal hit per stack.
            AddItem(Content.Items.GlassShield,
                count => Values(count),
                new Line("Fatal Hits Blocked: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number));

            AddItem(Content.Items.FlatHealIncrease,
                count => Values(Stack(Config.Configuration.Items.FlatHealIncrease.healBonus, Config.Configuration.Items.FlatHealIncrease.healBonusStack, count)),
                new Line("Bonus Healing: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.FlatHealing));

            AddItem(Content.Items.ProcBoost,
                count => Values(Stack(Config.Configuration.Items.ProcBoost.baseBoost, Config.Configuration.Items.ProcBoost.stackBoost, count)),
                new Line("Chance Increase: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.HealOnCooldown,
                count => Values(
                    Config.Configuration.Items.HealOnCooldown.flatHeal,
                    Stack(Config.Configuration.Items.HealOnCooldown.healPercentage, Config.Configuration.Items.HealOnCooldown.healPercentageStack, count)),
                new Line("Heal per Recharge: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.FlatHealing),
                new Line("Bonus Heal per Recharge: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.PercentHealing));

            // The bosses-weakened count is stackCount × count, a straight multiple rather than
            // Stack; the armor, slow and radius values are constants that do not change with
            // stacks.
            AddItem(Content.Items.DebuffBoss,
                count => Values(
                    Config.Configuration.Items.DebuffBoss.stackCount * count,
                    Config.Configuration.Items.DebuffBoss.armorReduction,
                    Config.Configuration.Items.DebuffBoss.speedAndDamageReduction,
                    Config.Configuration.Items.DebuffBoss.detectionRadius),
                new Line("Bosses Weakened: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Armor Reduction: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number),
                new Line("Speed and Damage Reduction: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters));

            // Gold is stacked in integer form first, then difficulty-scaled. Example: moneyReward
            // 25 and moneyRewardStack 10 at 3 stacks give 45 before scaling. Flat heal is a
            // constant, while percent heal and experience use Stack.
            AddItem(Content.Items.GoldStar,
                count => Values(
                    Config.Configuration.Items.GoldStar.flatHeal,
                    Stack(Config.Configuration.Items.GoldStar.healPercentage, Config.Configuration.Items.GoldStar.healPercentageStack, count),
                    DifficultyScaledCost(Config.Configuration.Items.GoldStar.moneyReward + Config.Configuration.Items.GoldStar.moneyRewardStack * (count - 1)),
                    Stack(Config.Configuration.Items.GoldStar.experiencePercentage, Config.Configuration.Items.GoldStar.experiencePercentageStack, count)),
                new Line("Heal: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.FlatHealing),
                new Line("Bonus Heal: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.PercentHealing),
                new Line("Gold: ", ItemStatsDef.ValueType.Gold, ItemStatsDef.MeasurementUnits.Money),
                new Line("Experience (of a level): ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));
        }

        /// <summary>
        /// Uncommon-tier items; several need the master for luck or team data, so they use
        /// AddMasterItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterUncommon()
        {
            AddItem(Content.Items.HealOnLevelUp,
                count => Values(
                    Stack(Config.Configuration.Items.HealOnLevelUp.healPercentage, Config.Configuration.Items.HealOnLevelUp.healPercentStack, count),
                    Config.Configuration.Items.HealOnLevelUp.invincibilityDuration),
                new Line("Level Up Heal: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.PercentHealing),
                new Line("Invulnerability: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            AddItem(Content.Items.ProjectileBoost,
                count => Values(
                    Stack(Config.Configuration.Items.ProjectileBoost.speedBoost, Config.Configuration.Items.ProjectileBoost.speedBoostStack, count),
                    Stack(Config.Configuration.Items.ProjectileBoost.critDamageBonus, Config.Configuration.Items.ProjectileBoost.critDamageBonusStack, count),
                    Config.Configuration.Items.ProjectileBoost.trackingBoost),
                new Line("Projectile Speed: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Critical Projectile Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Homing Strength: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            // Armor uses the larger of the holder's own count and the team total from TeamStacks.
            // Example: holder 2 and ally 3 give a team total of 5, so Stack runs with 5. A null
            // master gives 0 from TeamStacks, so the holder's count is used.
            AddMasterItem(Content.Items.TeleporterArmorZone,
                (master, count) => Values(
                    Stack(Config.Configuration.Items.TeleporterArmorZone.armorBonus, Config.Configuration.Items.TeleporterArmorZone.armorBonusStack, Math.Max(count, TeamStacks(master, Content.Items.TeleporterArmorZone)))),
                new Line("Zone Armor: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number));

            // The first row is a fixed 1; the upgrade chance does not stack and only varies with
            // the master's luck and ProcBoost through Roll.
            AddMasterItem(Content.Items.UpgradeChests,
                (master, count) => Values(
                    1f,
                    Stack(Config.Configuration.Items.UpgradeChests.upgradeAmount, Config.Configuration.Items.UpgradeChests.upgradeAmountStack, count),
                    Roll(Config.Configuration.Items.UpgradeChests.upgradeChance, master)),
                new Line("Guaranteed Upgrades: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Extra Upgrade Rolls: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Extra Upgrade Chance: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            // The drop chance is a fixed config value modified only by the master's luck and
            // ProcBoost; the stack count is not used.
            AddMasterItem(Content.Items.DropYellowItemOnKill,
                (master, count) => Values(Roll(Config.Configuration.Items.DropYellowItemOnKill.dropChance, master)),
                new Line("Boss Item Chance: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            AddMasterItem(Content.Items.GoldIdol,
                (master, count) => Values(
                    Stack(Config.Configuration.Items.GoldIdol.procAmount, Config.Configuration.Items.GoldIdol.procAmountStack, count),
                    Roll(Config.Configuration.Items.GoldIdol.procChance, master)),
                new Line("Beacon Repair Rolls: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Beacon Repair Chance: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            // Unlike the two entries above, the chance itself stacks before Roll applies luck and
            // ProcBoost, and the result is still capped at a probability of 1.
            AddMasterItem(Content.Items.RuneChance,
                (master, count) => Values(Roll(
                    Stack(Config.Configuration.Items.RuneChance.refundChance, Config.Configuration.Items.RuneChance.refundChanceStack, count),
                    master)),
                new Line("Shrine Refund Chance: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));
        }

        /// <summary>
        /// Sums the effective stacks of item over every live CharacterBody on master's team,
        /// including the master's own body if it has one. A null master or item gives 0.
        /// </summary>
        private static int TeamStacks(CharacterMaster master, ItemDef item)
        {
            if (!master || !item)
                return 0;

            int result = 0;
            // Scans every CharacterBody instance, so the cost grows with the number of bodies, and
            // it is paid on each call of the readout delegate.
            foreach (CharacterBody body in CharacterBody.readOnlyInstancesList)
            {
                // Bodies without a team component or inventory, or on another team, are skipped
                // rather than counted as zero.
                if (body && body.teamComponent && body.teamComponent.teamIndex == master.teamIndex && body.inventory)
                    result += body.inventory.GetItemCountEffective(item);
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterRare()
        {
            // The linear total damageThreshold × count is passed through RoR2's
            // amplification-to-reduction conversion before display instead of being shown
            // directly.
            AddItem(Content.Items.BlockLowDamageHits,
                count => Values(RoR2.Util.ConvertAmplificationPercentageIntoReductionPercentage(Config.Configuration.Items.BlockLowDamageHits.damageThreshold * count)),
                new Line("Blocks Hits Under (Current Health): ", ItemStatsDef.ValueType.Health, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.FrenzyOnBossKill,
                count => Values(
                    Stack(Config.Configuration.Items.FrenzyOnBossKill.buffDuration, Config.Configuration.Items.FrenzyOnBossKill.buffDurationStack, count),
                    Config.Configuration.Items.FrenzyOnBossKill.luckBonus),
                new Line("Frenzy Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Frenzy Luck: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number));

            AddItem(Content.Items.ShieldBreaker,
                count => Values(Stack(Config.Configuration.Items.ShieldBreaker.shieldDamageBonus, Config.Configuration.Items.ShieldBreaker.shieldDamageBonusStack, count)),
                new Line("Shield and Barrier Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.Placebo,
                count => Values(Stack(Config.Configuration.Items.Placebo.critProcCoefficientBonus, Config.Configuration.Items.Placebo.critProcCoefficientBonusStack, count)),
                new Line("Critical Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.HealthBasedDamageBonus,
                count => Values(
                    Stack(Config.Configuration.Items.HealthBasedDamageBonus.healthBoost, Config.Configuration.Items.HealthBasedDamageBonus.healthBoostStack, count),
                    Config.Configuration.Items.HealthBasedDamageBonus.healthToDamageCoefficient),
                new Line("Max Health: ", ItemStatsDef.ValueType.Health, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("On-Hit Damage (of Max Health): ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterLunar()
        {
            // None of the three values depend on stack count. creditMult - 1 shows the increase
            // over the baseline; for example, 1.5 is shown as 0.5.
            AddItem(Content.Items.VoidSeedSpawner,
                count => Values(
                    Config.Configuration.Items.VoidSeedSpawner.voidSeedAmount,
                    Config.Configuration.Items.VoidSeedSpawner.radiusIncrease,
                    Config.Configuration.Items.VoidSeedSpawner.creditMult - 1f),
                new Line("Void Seeds Next Stage: ", ItemStatsDef.ValueType.Void, ItemStatsDef.MeasurementUnits.Number),
                new Line("Void Seed Size: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Void Seed Monsters and Rewards: ", ItemStatsDef.ValueType.Death, ItemStatsDef.MeasurementUnits.Percentage));

            // The elite bonus stacks linearly, while the non-elite penalty compounds. Example: a
            // penalty of 0.1 at 2 stacks gives 1 - 0.9² = 0.19, not 0.2.
            AddItem(Content.Items.Monocle,
                count => Values(
                    Stack(Config.Configuration.Items.Monocle.eliteDamageBonus, Config.Configuration.Items.Monocle.eliteDamageBonusStack, count),
                    1f - Mathf.Pow(1f - Config.Configuration.Items.Monocle.nonEliteDamagePenalty, count)),
                new Line("Damage to Elites: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Damage Penalty to Non-Elites: ", ItemStatsDef.ValueType.Death, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.PiggyBank,
                count => Values(Stack(Config.Configuration.Items.PiggyBank.interest, Config.Configuration.Items.PiggyBank.interestPerStack, count)),
                new Line("Lunar Coin Interest: ", ItemStatsDef.ValueType.LunarObjective, ItemStatsDef.MeasurementUnits.Percentage));

            // Items converted equals the stack count; the interval is a fixed config duration.
            AddItem(Content.Items.Chimera,
                count => Values(count, Config.Configuration.Items.Chimera.duration),
                new Line("Items Converted: ", ItemStatsDef.ValueType.Death, ItemStatsDef.MeasurementUnits.Number),
                new Line("Conversion Interval: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            AddItem(Content.Items.Grudge,
                count => Values(Stack(Config.Configuration.Items.Grudge.damageCoefficient, Config.Configuration.Items.Grudge.damageCoefficientStack, count)),
                new Line("Grudge Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.ChimeraArmor,
                count => Values(Stack(Config.Configuration.Items.Chimera.Blessings.armorBonus, Config.Configuration.Items.Chimera.Blessings.armorBonusStack, count)),
                new Line("Armor: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number));

            AddItem(Content.Items.ChimeraCooldown,
                count => Values(Stack(Config.Configuration.Items.Chimera.Blessings.cooldownBonus, Config.Configuration.Items.Chimera.Blessings.cooldownBonusStack, count)),
                new Line("Skill Cooldown Reduction: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // Both rows show the same stacked critBonus value.
            AddItem(Content.Items.ChimeraCrit,
                count => Values(Stack(Config.Configuration.Items.Chimera.Blessings.critBonus, Config.Configuration.Items.Chimera.Blessings.critBonusStack, count), Stack(Config.Configuration.Items.Chimera.Blessings.critBonus, Config.Configuration.Items.Chimera.Blessings.critBonusStack, count)),
                new Line("Critical Chance: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Critical Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.ChimeraDamage,
                count => Values(Stack(Config.Configuration.Items.Chimera.Blessings.damageBonus, Config.Configuration.Items.Chimera.Blessings.damageBonusStack, count)),
                new Line("Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.ChimeraHealth,
                count => Values(Stack(Config.Configuration.Items.Chimera.Blessings.hpBonus, Config.Configuration.Items.Chimera.Blessings.hpBonusStack, count)),
                new Line("Max Health: ", ItemStatsDef.ValueType.Health, ItemStatsDef.MeasurementUnits.Percentage));

            // Luck is shown as the raw stack count.
            AddItem(Content.Items.ChimeraLuck,
                count => Values(count),
                new Line("Luck: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number));

            AddItem(Content.Items.ChimeraRegen,
                count => Values(Stack(Config.Configuration.Items.Chimera.Blessings.regenBonus, Config.Configuration.Items.Chimera.Blessings.regenBonusStack, count)),
                new Line("Base Regeneration: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.FlatHealing));

            AddItem(Content.Items.ChimeraShields,
                count => Values(Stack(Config.Configuration.Items.Chimera.Blessings.shieldBonus, Config.Configuration.Items.Chimera.Blessings.shieldBonusStack, count)),
                new Line("Shield: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.PercentHealing));

            AddItem(Content.Items.ChimeraSpeed,
                count => Values(Stack(Config.Configuration.Items.Chimera.Blessings.moveSpeedBonus, Config.Configuration.Items.Chimera.Blessings.moveSpeedBonusStack, count), Stack(Config.Configuration.Items.Chimera.Blessings.attackSpeedBonus, Config.Configuration.Items.Chimera.Blessings.attackSpeedBonusStack, count)),
                new Line("Movement Speed: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Attack Speed: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterVoid()
        {
            // Proc delegate: luck comes from LookingGlass's argument, but the ProcBoost multiplier
            // comes from the local player's master rather than any inspected one. The chance is
            // scaled by the proc coefficient before Roll caps it at 1.
            AddProcItem(Content.Items.StickyBombVoid,
                (luck, count, proc) => Values(
                    Roll(Config.Configuration.Items.StickyBombVoid.procChance * proc, luck, CoinMult(LocalMaster())),
                    Stack(Config.Configuration.Items.StickyBombVoid.bombDamage, Config.Configuration.Items.StickyBombVoid.bombDamageStack, count)),
                new Line("Void Mine Chance: ", ItemStatsDef.ValueType.Void, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Void Mine Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterBoss()
        {
            AddItem(Content.Items.BeetlePlush,
                count => Values(
                    Stack(Config.Configuration.Items.BeetlePlush.radius, Config.Configuration.Items.BeetlePlush.radiusStack, count),
                    Config.Configuration.Items.BeetlePlush.regenBonus),
                new Line("Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters),
                new Line("Regeneration per Ally: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.FlatHealing));

            AddItem(Content.Items.ScaleMail,
                count => Values(
                    Config.Configuration.Items.ScaleMail.armorPerBuff,
                    Stack(Config.Configuration.Items.ScaleMail.buffDuration, Config.Configuration.Items.ScaleMail.buffDurationStack, count)),
                new Line("Armor per Hit Taken: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number),
                new Line("Armor Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // Clamp01 keeps the stacked fall-damage reduction within 0–1 however many stacks there
            // are; slam damage keeps stacking without a bound.
            AddItem(Content.Items.BeetleFallBoots,
                count => Values(
                    Mathf.Clamp01(Stack(Config.Configuration.Items.BeetleFallBoots.fallDamageReduction, Config.Configuration.Items.BeetleFallBoots.fallDamageReductionStack, count)),
                    Stack(Config.Configuration.Items.BeetleFallBoots.slamDamage, Config.Configuration.Items.BeetleFallBoots.slamDamageStack, count),
                    Config.Configuration.Items.BeetleFallBoots.radius),
                new Line("Fall Damage Reduction: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Slam Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Slam Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters));

            // Damage compounds per stack. Example: damageMultiplier 1.2 at 2 stacks gives 1.2² =
            // 1.44. The steal chance stacks linearly and then goes through Roll with the master's
            // luck.
            AddMasterItem(Content.Items.KnowThyEnemy,
                (master, count) => Values(
                    Mathf.Pow(Config.Configuration.Items.KnowThyEnemy.damageMultiplier, count),
                    Roll(Stack(Config.Configuration.Items.KnowThyEnemy.stealChance, Config.Configuration.Items.KnowThyEnemy.stealChanceStack, count), master),
                    Config.Configuration.Items.KnowThyEnemy.stealDuration),
                new Line("Same-Elite Total Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Aspect Steal Chance: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Aspect Steal Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            AddItem(Content.Items.Geode,
                count => Values(
                    Stack(Config.Configuration.Items.Geode.armorBonus, Config.Configuration.Items.Geode.armorStack, count),
                    Stack(Config.Configuration.Items.Geode.regenMult, Config.Configuration.Items.Geode.regenMultStack, count),
                    Stack(Config.Configuration.Items.Geode.duration, Config.Configuration.Items.Geode.durationStack, count)),
                new Line("Armor on Kill: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number),
                new Line("Base Regeneration on Kill: ", ItemStatsDef.ValueType.Healing, ItemStatsDef.MeasurementUnits.FlatHealing),
                new Line("Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            AddItem(Content.Items.WispOnKill,
                count => Values(
                    Stack(Config.Configuration.Items.WispOnKill.wispMax, Config.Configuration.Items.WispOnKill.wispMaxStack, count),
                    Config.Configuration.Items.WispOnKill.wispDamageCoefficient,
                    Config.Configuration.Items.WispOnKill.wispRecoveryInterval),
                new Line("Max Wisps: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Wisp Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Wisp Recharge: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // Here the proc coefficient scales the tether duration, not the chance; the chance is
            // the base procChance after luck and ProcBoost only.
            AddProcItem(Content.Items.Tentacle,
                (luck, count, proc) => Values(
                    Roll(Config.Configuration.Items.Tentacle.procChance, luck, CoinMult(LocalMaster())),
                    Stack(Config.Configuration.Items.Tentacle.baseTetherLimit, Config.Configuration.Items.Tentacle.stackTetherLimit, count),
                    Stack(Config.Configuration.Items.Tentacle.tetherDuration, Config.Configuration.Items.Tentacle.tetherDurationStack, count) * proc),
                new Line("Tether Chance: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Max Tethers: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Tether Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            AddItem(Content.Items.ImpEye,
                count => Values(
                    Stack(Config.Configuration.Items.ImpEye.damageBonus, Config.Configuration.Items.ImpEye.damageBonusStack, count),
                    1f - Config.Configuration.Items.ImpEye.speedReductionMultiplier),
                new Line("Damage per Bleed Stack: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Bleeding Enemy Slow: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.BighornBuckler,
                count => Values(
                    Stack(Config.Configuration.Items.BighornBuckler.damageCoefficient, Config.Configuration.Items.BighornBuckler.damageCoefficientStack, count),
                    Config.Configuration.Items.BighornBuckler.sprintSpeedBonus,
                    Config.Configuration.Items.BighornBuckler.rechargeTime),
                new Line("Ram Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Sprint Speed: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Recharge: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            AddProcItem(Content.Items.SmiteOnHit,
                (luck, count, proc) => Values(
                    Roll(Config.Configuration.Items.SmiteOnHit.procChance * proc, luck, CoinMult(LocalMaster())),
                    Stack(Config.Configuration.Items.SmiteOnHit.smiteCount, Config.Configuration.Items.SmiteOnHit.smiteCountStack, count),
                    Config.Configuration.Items.SmiteOnHit.damageCoefficient),
                new Line("Smite Chance: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Smites: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Smite Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            // The proc coefficient is not used in this delegate; the chance depends only on luck
            // and ProcBoost.
            AddProcItem(Content.Items.IgniteOnHit,
                (luck, count, proc) =>
                {
                    // Duration is computed once because both total burn damage and the duration
                    // row use it. Example: coefficient 0.5 over a 4-second duration shows a total
                    // of 2.
                    float duration = Stack(Config.Configuration.Items.IgniteOnHit.durationBase, Config.Configuration.Items.IgniteOnHit.durationStack, count);
                    return Values(
                        Roll(Config.Configuration.Items.IgniteOnHit.procChance, luck, CoinMult(LocalMaster())),
                        Config.Configuration.Items.IgniteOnHit.burnDamageCoefficient * duration,
                        duration);
                },
                new Line("Ignite Chance: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Total Burn Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Burn Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            AddItem(Content.Items.Tarbine,
                count => Values(
                    Stack(Config.Configuration.Items.Tarbine.bulletDmgCoefficient, Config.Configuration.Items.Tarbine.bulletDmgCoefficientStack, count),
                    Config.Configuration.Items.Tarbine.hitThreshold,
                    Config.Configuration.Items.Tarbine.barrageActiveDuration),
                new Line("Bullet Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Hits to Activate: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Barrage Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            AddItem(Content.Items.MushroomOnKill,
                count => Values(
                    Stack(Config.Configuration.Items.MushroomOnKill.mushroomCount, Config.Configuration.Items.MushroomOnKill.mushroomStack, count),
                    Stack(Config.Configuration.Items.MushroomOnKill.damagePerSecond, Config.Configuration.Items.MushroomOnKill.damagePerSecondStack, count)),
                new Line("Max Mushrooms: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Damage per Second: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.ProjectileKiller,
                count => Values(
                    Stack(Config.Configuration.Items.ProjectileKiller.fuse, Config.Configuration.Items.ProjectileKiller.fuseStack, count),
                    Config.Configuration.Items.ProjectileKiller.radius),
                new Line("Field Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Field Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters));

            AddItem(Content.Items.GriefFlower,
                count => Values(
                    Stack(Config.Configuration.Items.GriefFlower.buffDuration, Config.Configuration.Items.GriefFlower.buffStack, count),
                    Config.Configuration.Items.GriefFlower.damageMult,
                    Config.Configuration.Items.GriefFlower.armorBoost),
                new Line("Grief Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Grief Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Grief Armor: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number));

            AddItem(Content.Items.OrbitingConstructs,
                count => Values(count, Config.Configuration.Items.OrbitingConstructs.damageCoefficient),
                new Line("Constructs: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Construct Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            AddMasterItem(Content.Items.DoubleProjectiles,
                (master, count) => Values(
                    Roll(Stack(Config.Configuration.Items.DoubleProjectiles.procChance, Config.Configuration.Items.DoubleProjectiles.procChanceStack, count), master),
                    Config.Configuration.Items.DoubleProjectiles.totalDamageBonus),
                new Line("Split Chance: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Split Total Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage));

            AddItem(Content.Items.MeleeAttackSpeed,
                count => Values(
                    Stack(Config.Configuration.Items.MeleeAttackSpeed.attackSpeedMult, Config.Configuration.Items.MeleeAttackSpeed.attackSpeedMultStack, count),
                    Config.Configuration.Items.MeleeAttackSpeed.distance),
                new Line("Attack Speed: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Range: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters));

            AddItem(Content.Items.FireEye,
                count => Values(
                    count,
                    Stack(Config.Configuration.Items.FireEye.burnDamageCoefficient, Config.Configuration.Items.FireEye.burnDamageCoefficientStack, count),
                    Config.Configuration.Items.FireEye.projectileBlockRadius),
                new Line("Projectiles Blocked: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Burn Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Block Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters));

            // Armor depends on the master's current money, so the readout changes as gold is
            // earned or spent.
            AddMasterItem(Content.Items.GoldArmorBoost,
                (master, count) =>
                {
                    // cap is also the Max Armor row, and it limits the current value.
                    float cap = Stack(Config.Configuration.Items.GoldArmorBoost.armorCap, Config.Configuration.Items.GoldArmorBoost.armorCapStack, count);
                    float current = 0f;
                    // Money divided by the difficulty-scaled threshold gives fractional
                    // thresholds, then it is clamped to 0..cap. Example: 250 gold, a scaled
                    // threshold of 100 and armorPerThreshold 5 give 12.5, limited to 10 by a cap
                    // of 10. Without a master the current value stays 0.
                    if (master)
                        current = Mathf.Max(Mathf.Min(master.money / DifficultyScaledCost((int)Config.Configuration.Items.GoldArmorBoost.goldThreshold) * Config.Configuration.Items.GoldArmorBoost.armorPerThreshold, cap), 0f);
                    return Values(current, cap);
                },
                new Line("Current Armor: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number),
                new Line("Max Armor: ", ItemStatsDef.ValueType.Armor, ItemStatsDef.MeasurementUnits.Number));

            // Each extra stack multiplies the cooldown by (1 - cooldownReduction), with a floor of
            // 1 second. Example: 10 s with reduction 0.2 at 3 stacks gives 10 × 0.8² = 6.4 s.
            AddItem(Content.Items.NullSeed,
                count => Values(
                    Mathf.Max(Config.Configuration.Items.NullSeed.cooldown * Mathf.Pow(1f - Config.Configuration.Items.NullSeed.cooldownReduction, count - 1), 1f)),
                new Line("Detonation Cooldown: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // maxAgony is stacked in integer form and reused for the damage row, so the blast
            // total is damagePerAgony × agony.
            AddItem(Content.Items.WheelOfAgony,
                count =>
                {
                    // Example: maxAgony 10 and maxAgonyStack 5 at 3 stacks give 20 agony.
                    int agony = Config.Configuration.Items.WheelOfAgony.maxAgony + Config.Configuration.Items.WheelOfAgony.maxAgonyStack * (count - 1);
                    return Values(
                        Config.Configuration.Items.WheelOfAgony.hpPercentOnHit * 0.01f,
                        agony,
                        Config.Configuration.Items.WheelOfAgony.damagePerAgony * agony,
                        Config.Configuration.Items.WheelOfAgony.blastRadius);
                },
                new Line("Health Cost per Hit (Current Health): ", ItemStatsDef.ValueType.Death, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Max Agony: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Blast Total Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Blast Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterGodTier()
        {
            // Summon interval halves with each stack beyond the first. Example: at 3 stacks it is
            // summonDuration × 0.25. Shockwave cooldown, shield and move speed are constants.
            AddItem(Content.Items.Godmode,
                count => Values(
                    Stack(Config.Configuration.Items.GodMode.crippleDuration, Config.Configuration.Items.GodMode.crippleDurationStack, count),
                    Stack(Config.Configuration.Items.GodMode.shockwaveDamage, Config.Configuration.Items.GodMode.shockwaveDamageStack, count),
                    Config.Configuration.Items.GodMode.shockwaveCooldown,
                    Stack(Config.Configuration.Items.GodMode.summonLimit, Config.Configuration.Items.GodMode.summonLimitStack, count),
                    Config.Configuration.Items.GodMode.summonDuration * Mathf.Pow(0.5f, count - 1),
                    Config.Configuration.Items.GodMode.shieldPercentage,
                    Config.Configuration.Items.GodMode.moveSpeedBonus),
                new Line("Cripple Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Shockwave Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Shockwave Cooldown: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Max Summons: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Summon Interval: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Shield: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.PercentHealing),
                new Line("Movement Speed: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

            // The corruption chance stacks linearly, then Roll applies the master's luck and
            // ProcBoost and caps the result at 1; fog radius stacks, and singularity damage and
            // interval are constants.
            AddMasterItem(Content.Items.VoidEye,
                (master, count) => Values(
                    Roll(Stack(Config.Configuration.Items.VoidEye.corruptionChance, Config.Configuration.Items.VoidEye.corruptionChanceStack, count), master),
                    Stack(Config.Configuration.Items.VoidEye.voidFogRadius, Config.Configuration.Items.VoidEye.voidFogRadiusStack, count),
                    Config.Configuration.Items.VoidEye.singularityDamageCoeff,
                    Config.Configuration.Items.VoidEye.singularityInterval),
                new Line("Item Corruption Chance: ", ItemStatsDef.ValueType.Void, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Void Fog Radius: ", ItemStatsDef.ValueType.Void, ItemStatsDef.MeasurementUnits.Meters),
                new Line("Singularity Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Singularity Cooldown: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // The first value is the raw stack count; the orbiter recharge halves with each stack
            // beyond the first, as the Godmode summon interval does.
            AddItem(Content.Items.ThunderAura,
                count => Values(
                    count,
                    Stack(Config.Configuration.Items.ThunderAura.lightningDamage, Config.Configuration.Items.ThunderAura.lightningDamageStack, count),
                    Stack(Config.Configuration.Items.ThunderAura.orbiterMax, Config.Configuration.Items.ThunderAura.orbiterMaxStack, count),
                    Config.Configuration.Items.ThunderAura.orbiterDamageCoefficient,
                    Config.Configuration.Items.ThunderAura.orbiterRechargeInterval * Mathf.Pow(0.5f, count - 1)),
                new Line("Max Health: ", ItemStatsDef.ValueType.Health, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Lightning Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Max Orbiters: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                new Line("Orbiter Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                new Line("Orbiter Recharge: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

            // The cap is built from the master's inventory, so it reflects the inspected player's
            // current lunar items and equipment.
            AddMasterItem(Content.Items.LunarRosary,
                (master, count) =>
                {
                    int cap = Config.Configuration.Items.LunarRosary.baseCorruptionCap;
                    if (master && master.inventory)
                    {
                        // Every lunar-tier item in the inventory raises the cap by one per item
                        // counted by GetTotalItemCountOfTier.
                        cap += master.inventory.GetTotalItemCountOfTier(ItemTier.Lunar);
                        // A lunar active equipment adds one more; when none is held, or the def is
                        // null, nothing is added.
                        EquipmentDef equipment = EquipmentCatalog.GetEquipmentDef(master.inventory.currentEquipmentIndex);
                        if (equipment && equipment.isLunar)
                            cap++;
                    }

                    // The interval is divided by the stack count, so 2 stacks halve it; the decay
                    // time stacks linearly through Stack.
                    return Values(
                        cap,
                        Config.Configuration.Items.LunarRosary.corruptionInterval / count,
                        Stack(Config.Configuration.Items.LunarRosary.corruptionDegradeTime, Config.Configuration.Items.LunarRosary.corruptionDegradeTimeStack, count));
                },
                new Line("Corruption Cap: ", ItemStatsDef.ValueType.LunarObjective, ItemStatsDef.MeasurementUnits.Number),
                new Line("Corruption Interval: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                new Line("Corruption Decay Time: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));
        }

        /// <summary>
        /// Registers equipment readouts in one try block, as RegisterItemStats does for items: an
        /// exception skips the entries after it and is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RegisterEquipmentStats()
        {
            try
            {
                AddEquipment(Content.Items.FireburstOnFreeze,
                    () => Values(
                        Config.Configuration.Items.FireburstOnFreeze.burnDamageCoefficient,
                        Config.Configuration.Items.FireburstOnFreeze.radius),
                    new Line("Fireburst Damage: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                    new Line("Fireburst Radius: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Meters));

                AddEquipment(Content.Items.DeathImmunity,
                    () => Values(
                        Config.Configuration.Items.DeathImmunity.buffDuration,
                        Config.Configuration.Items.DeathImmunity.buffExtension),
                    new Line("Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds),
                    new Line("Extension per Fatal Hit: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

                // Converts a speed multiplier into the share of speed removed. Example: speedMult
                // 1 gives 1 - 1/2 = 0.5.
                AddEquipment(Content.Items.SlowTime,
                    () => Values(1f - (1f / (1f + Config.Configuration.Items.SlowTime.speedMult))),
                    new Line("Enemy Speed Reduction: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));

                // Charge rate adds a bonus per EquipmentMagazine stack held by the local player's
                // master (0 when there is none). Full-charge duration is 100 divided by the
                // consumption rate; for example, a rate of 20 gives 5 seconds.
                AddEquipment(Content.Items.ChargingLaser,
                    () => Values(
                        Config.Configuration.Items.ChargingLaser.chargePerSecond + Config.Configuration.Items.ChargingLaser.chargeBonusPerFuelCell * Count(LocalMaster(), RoR2Content.Items.EquipmentMagazine),
                        Config.Configuration.Items.ChargingLaser.damageCoefficientPerSecond,
                        100f / Config.Configuration.Items.ChargingLaser.consumptionRatePerSecond),
                    new Line("Charge per Second: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Number),
                    new Line("Beam Damage per Second: ", ItemStatsDef.ValueType.Damage, ItemStatsDef.MeasurementUnits.Percentage),
                    new Line("Full Charge Beam Duration: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Seconds));

                // A fixed value of 1; nothing here depends on config.
                AddEquipment(Content.Items.GuardiansPacemaker,
                    () => Values(1f),
                    new Line("Shield Restored: ", ItemStatsDef.ValueType.Utility, ItemStatsDef.MeasurementUnits.Percentage));
            }
            catch (Exception e)
            {
                Log.Error("Failed to register LookingGlass equipment stats: " + e);
            }
        }

        #endregion
    }
}
