/*
 * Registers the plug-in's item and equipment defs with RoR2's content manager through a
 * content-pack provider. The nested Items class builds every def in its static fields through Item
 * or Equipment, which add each def to a list. LoadStaticContentAsync moves those lists into this
 * provider's pack, GenerateContentPackAsync copies that pack into the game's output, and
 * FinalizeAsync does nothing. The content manager runs these steps in that order, and the order
 * matters because the pack stays empty until the load step has run.
 */
using RoR2;
using RoR2.ContentManagement;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace RenmeDex
{
    /// <summary>
    /// Hands the plug-in's items and equipment to the game, whose catalogs then give each its
    /// index.
    /// </summary>
    public class Content : IContentPackProvider
    {
        /// <summary>
        /// Filled in the load step and read in the generate step, so the same Content object must
        /// serve both.
        /// </summary>
        private readonly ContentPack contentPack = new ContentPack();

        /// <summary>
        /// The identifier is the plug-in GUID, "RenmeDex", so the pack is tied to the plug-in.
        /// </summary>
        public string identifier => RenmeDexPlugin.GUID;

        /// <summary>
        /// The body, including the first use of Items that creates all the defs, runs only when the
        /// caller enumerates the returned iterator, not when the method is called.
        /// </summary>
        public IEnumerator LoadStaticContentAsync(LoadStaticContentAsyncArgs args)
        {
            // ToArray takes a snapshot of each list at this moment; defs added to the lists later
            // would not reach the pack.
            contentPack.itemDefs.Add(Items.itemDefs.ToArray());
            contentPack.equipmentDefs.Add(Items.equipmentDefs.ToArray());
            // Ends the iterator at its first MoveNext, so the step finishes without waiting.
            yield break;
        }

        public IEnumerator GenerateContentPackAsync(GetContentPackAsyncArgs args)
        {
            // Fills the game's output pack from this one; had the load step not run, it would copy
            // an empty pack.
            ContentPack.Copy(contentPack, args.output);
            yield break;
        }

        public IEnumerator FinalizeAsync(FinalizeAsyncArgs args)
        {
            yield break;
        }

        /// <summary>
        /// Each def is created once, when this class is first used. The lists come first, because
        /// the fields below are set in order and each adds its def to a list.
        /// </summary>
        public static class Items
        {
            /// <summary>
            /// If these lists were declared after the def fields, Item would add to a null list
            /// during type initialization, and the first use of Items would throw a
            /// TypeInitializationException wrapping a NullReferenceException.
            /// </summary>
            internal static readonly List<ItemDef> itemDefs = new List<ItemDef>();
            internal static readonly List<EquipmentDef> equipmentDefs = new List<EquipmentDef>();

            // Common
            public static readonly ItemDef GlassShield = Item(nameof(GlassShield), ItemTier.Tier1);
            public static readonly ItemDef FlatHealIncrease = Item(nameof(FlatHealIncrease), ItemTier.Tier1);
            public static readonly ItemDef ProcBoost = Item(nameof(ProcBoost), ItemTier.Tier1);
            public static readonly ItemDef HealOnCooldown = Item(nameof(HealOnCooldown), ItemTier.Tier1);
            public static readonly ItemDef DebuffBoss = Item(nameof(DebuffBoss), ItemTier.Tier1);
            public static readonly ItemDef GoldStar = Item(nameof(GoldStar), ItemTier.Tier1);

            // Uncommon
            public static readonly ItemDef HealOnLevelUp = Item(nameof(HealOnLevelUp), ItemTier.Tier2);
            public static readonly ItemDef ProjectileBoost = Item(nameof(ProjectileBoost), ItemTier.Tier2);
            public static readonly ItemDef TeleporterArmorZone = Item(nameof(TeleporterArmorZone), ItemTier.Tier2);
            public static readonly ItemDef UpgradeChests = Item(nameof(UpgradeChests), ItemTier.Tier2);
            public static readonly ItemDef DropYellowItemOnKill = Item(nameof(DropYellowItemOnKill), ItemTier.Tier2);
            public static readonly ItemDef GoldIdol = Item(nameof(GoldIdol), ItemTier.Tier2);
            public static readonly ItemDef RuneChance = Item(nameof(RuneChance), ItemTier.Tier2);

            // Rare
            public static readonly ItemDef BlockLowDamageHits = Item(nameof(BlockLowDamageHits), ItemTier.Tier3);
            public static readonly ItemDef FrenzyOnBossKill = Item(nameof(FrenzyOnBossKill), ItemTier.Tier3);
            public static readonly ItemDef ShieldBreaker = Item(nameof(ShieldBreaker), ItemTier.Tier3);
            public static readonly ItemDef Placebo = Item(nameof(Placebo), ItemTier.Tier3);
            public static readonly ItemDef HealthBasedDamageBonus = Item(nameof(HealthBasedDamageBonus), ItemTier.Tier3);

            // Lunar
            public static readonly ItemDef VoidSeedSpawner = Item(nameof(VoidSeedSpawner), ItemTier.Lunar);
            public static readonly ItemDef Monocle = Item(nameof(Monocle), ItemTier.Lunar);
            public static readonly ItemDef PiggyBank = Item(nameof(PiggyBank), ItemTier.Lunar);
            public static readonly ItemDef Chimera = Item(nameof(Chimera), ItemTier.Lunar);
            public static readonly ItemDef Grudge = Item(nameof(Grudge), ItemTier.Lunar);
            /// <summary>
            /// Each Chimera variant is a Lunar def of its own, separate from Chimera, and gets its
            /// own catalog index.
            /// </summary>
            public static readonly ItemDef ChimeraArmor = Item(nameof(ChimeraArmor), ItemTier.Lunar);
            public static readonly ItemDef ChimeraCooldown = Item(nameof(ChimeraCooldown), ItemTier.Lunar);
            public static readonly ItemDef ChimeraCrit = Item(nameof(ChimeraCrit), ItemTier.Lunar);
            public static readonly ItemDef ChimeraDamage = Item(nameof(ChimeraDamage), ItemTier.Lunar);
            public static readonly ItemDef ChimeraHealth = Item(nameof(ChimeraHealth), ItemTier.Lunar);
            public static readonly ItemDef ChimeraLuck = Item(nameof(ChimeraLuck), ItemTier.Lunar);
            public static readonly ItemDef ChimeraRegen = Item(nameof(ChimeraRegen), ItemTier.Lunar);
            public static readonly ItemDef ChimeraShields = Item(nameof(ChimeraShields), ItemTier.Lunar);
            public static readonly ItemDef ChimeraSpeed = Item(nameof(ChimeraSpeed), ItemTier.Lunar);

            // Void
            public static readonly ItemDef StickyBombVoid = Item(nameof(StickyBombVoid), ItemTier.VoidTier1);

            // Boss
            public static readonly ItemDef BeetlePlush = Item(nameof(BeetlePlush), ItemTier.Boss);
            public static readonly ItemDef ScaleMail = Item(nameof(ScaleMail), ItemTier.Boss);
            public static readonly ItemDef BeetleFallBoots = Item(nameof(BeetleFallBoots), ItemTier.Boss);
            public static readonly ItemDef KnowThyEnemy = Item(nameof(KnowThyEnemy), ItemTier.Boss);
            public static readonly ItemDef Geode = Item(nameof(Geode), ItemTier.Boss);
            public static readonly ItemDef WispOnKill = Item(nameof(WispOnKill), ItemTier.Boss);
            public static readonly ItemDef Tentacle = Item(nameof(Tentacle), ItemTier.Boss);
            public static readonly ItemDef ImpEye = Item(nameof(ImpEye), ItemTier.Boss);
            public static readonly ItemDef BighornBuckler = Item(nameof(BighornBuckler), ItemTier.Boss);
            public static readonly ItemDef SmiteOnHit = Item(nameof(SmiteOnHit), ItemTier.Boss);
            public static readonly ItemDef IgniteOnHit = Item(nameof(IgniteOnHit), ItemTier.Boss);
            public static readonly ItemDef Tarbine = Item(nameof(Tarbine), ItemTier.Boss);
            public static readonly ItemDef MushroomOnKill = Item(nameof(MushroomOnKill), ItemTier.Boss);
            public static readonly ItemDef ProjectileKiller = Item(nameof(ProjectileKiller), ItemTier.Boss);
            public static readonly ItemDef GriefFlower = Item(nameof(GriefFlower), ItemTier.Boss);
            public static readonly ItemDef OrbitingConstructs = Item(nameof(OrbitingConstructs), ItemTier.Boss);
            public static readonly ItemDef DoubleProjectiles = Item(nameof(DoubleProjectiles), ItemTier.Boss);
            public static readonly ItemDef MeleeAttackSpeed = Item(nameof(MeleeAttackSpeed), ItemTier.Boss);
            public static readonly ItemDef FireEye = Item(nameof(FireEye), ItemTier.Boss);
            public static readonly ItemDef GoldArmorBoost = Item(nameof(GoldArmorBoost), ItemTier.Boss);
            public static readonly ItemDef NullSeed = Item(nameof(NullSeed), ItemTier.Boss);
            public static readonly ItemDef WheelOfAgony = Item(nameof(WheelOfAgony), ItemTier.Boss);

            // God tier
            public static readonly ItemDef Godmode = Item(nameof(Godmode), ItemTier.NoTier);
            /// <summary>
            /// The group headed god tier uses ItemTier.NoTier; the tier comes from the argument,
            /// and the comment headings set nothing.
            /// </summary>
            public static readonly ItemDef VoidEye = Item(nameof(VoidEye), ItemTier.NoTier);
            public static readonly ItemDef ThunderAura = Item(nameof(ThunderAura), ItemTier.NoTier);
            public static readonly ItemDef LunarRosary = Item(nameof(LunarRosary), ItemTier.NoTier);

            // Equipment
            public static readonly EquipmentDef FireburstOnFreeze = Equipment(nameof(FireburstOnFreeze));
            /// <summary>
            /// Equipment defs take only a name; no tier or other field is set on them.
            /// </summary>
            public static readonly EquipmentDef DeathImmunity = Equipment(nameof(DeathImmunity));
            public static readonly EquipmentDef SlowTime = Equipment(nameof(SlowTime));
            public static readonly EquipmentDef ChargingLaser = Equipment(nameof(ChargingLaser));
            public static readonly EquipmentDef GuardiansPacemaker = Equipment(nameof(GuardiansPacemaker));

            /// <summary>
            /// Sets the name and tier, then registers the def, so itemDefs follows the field order
            /// above, starting with GlassShield.
            /// </summary>
            private static ItemDef Item(string name, ItemTier tier)
            {
                // Unity creates ScriptableObject-derived defs through CreateInstance rather than a
                // plain constructor.
                ItemDef def = ScriptableObject.CreateInstance<ItemDef>();
                // The name comes from the field name through nameof, so renaming a field renames
                // the def and the name that example/Program.cs looks up through the catalog.
                def.name = name;
                def.tier = tier;
                itemDefs.Add(def);
                return def;
            }

            private static EquipmentDef Equipment(string name)
            {
                EquipmentDef def = ScriptableObject.CreateInstance<EquipmentDef>();
                def.name = name;
                // Same registration as Item, but into equipmentDefs, which the load step adds to
                // the pack as equipment.
                equipmentDefs.Add(def);
                return def;
            }
        }
    }
}
