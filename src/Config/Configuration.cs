/*
 * Holds the tunable numbers for the plug-in's items and equipment as public static fields, grouped
 * by nested class; most of these classes share a name with a def in Content.Items. A value is read
 * by its full path, such as Configuration.Items.Geode.duration. None of the fields is readonly, so
 * any code can change one at run time and later readers see the new number. Most groups pair a
 * base value with a field ending in Stack. Int and float fields are mixed, and several whole
 * counts are stored as float.
 */
namespace RenmeDex.Config
{
    /// <summary>
    /// The plug-in's settings with their defaults. A chance that is passed to Roll is a percent;
    /// any other value shown as a percentage is a fraction, so 0.15 shows as 15 %.
    /// </summary>
    public static class Configuration
    {
        /// <summary>
        /// Each nested class is a static holder whose field initializers have run by the time that
        /// class is first used; no field depends on another, so their order does not matter.
        /// </summary>
        public static class Items
        {
            public static class BeetleFallBoots
            {
                /// <summary>
                /// If shown as a percentage, 0.5 reads as 50 % and the stack value 0.25 as 25 %,
                /// under the fraction rule above.
                /// </summary>
                public static float fallDamageReduction = 0.5f;
                public static float fallDamageReductionStack = 0.25f;
                public static float radius = 10f;
                public static float slamDamage = 5f;
                public static float slamDamageStack = 2.5f;
            }

            public static class BeetlePlush
            {
                public static float radius = 20f;
                public static float radiusStack = 5f;
                public static float regenBonus = 1f;
            }

            public static class BighornBuckler
            {
                public static float damageCoefficient = 3f;
                public static float damageCoefficientStack = 3f;
                public static float rechargeTime = 5f;
                /// <summary>
                /// Unlike the two damage fields above it, sprintSpeedBonus has no Stack partner; as
                /// a fraction it shows as 25 %.
                /// </summary>
                public static float sprintSpeedBonus = 0.25f;
            }

            public static class BlockLowDamageHits
            {
                /// <summary>
                /// A fraction like the other non-chance values, so 0.05 shows as 5 % when displayed
                /// as a percentage.
                /// </summary>
                public static float damageThreshold = 0.05f;
            }

            public static class ChargingLaser
            {
                /// <summary>
                /// ChargingLaser is an equipment def in Content.Items, and none of its four rates
                /// has a Stack partner.
                /// </summary>
                public static float chargeBonusPerFuelCell = 2f;
                public static float chargePerSecond = 10f;
                public static float consumptionRatePerSecond = 25f;
                public static float damageCoefficientPerSecond = 10f;
            }

            public static class Chimera
            {
                /// <summary>
                /// duration sits beside the nested Blessings class, so its path is
                /// Configuration.Items.Chimera.duration, while the bonuses below add .Blessings to
                /// the path.
                /// </summary>
                public static float duration = 60f;

                /// <summary>
                /// Every blessing has a base and a Stack value; those set to 0.05 show as 5 % when
                /// displayed as percentages.
                /// </summary>
                public static class Blessings
                {
                    public static float armorBonus = 10f;
                    public static float armorBonusStack = 10f;
                    public static float attackSpeedBonus = 0.05f;
                    public static float attackSpeedBonusStack = 0.05f;
                    public static float cooldownBonus = 0.5f;
                    public static float cooldownBonusStack = 0.5f;
                    public static float critBonus = 0.05f;
                    public static float critBonusStack = 0.05f;
                    public static float damageBonus = 0.05f;
                    public static float damageBonusStack = 0.05f;
                    public static float hpBonus = 0.05f;
                    public static float hpBonusStack = 0.05f;
                    public static float moveSpeedBonus = 0.05f;
                    public static float moveSpeedBonusStack = 0.05f;
                    public static float regenBonus = 1f;
                    public static float regenBonusStack = 1f;
                    public static float shieldBonus = 0.05f;
                    public static float shieldBonusStack = 0.05f;
                }
            }

            public static class DeathImmunity
            {
                /// <summary>
                /// Equipment values with no Stack fields, as in the other equipment groups
                /// FireburstOnFreeze, SlowTime and ChargingLaser.
                /// </summary>
                public static float buffDuration = 5f;
                public static float buffExtension = 1f;
            }

            public static class DebuffBoss
            {
                /// <summary>
                /// armorReduction is a plain 20, while speedAndDamageReduction is a fraction that
                /// shows as 20 %; stackCount holds a whole number as float.
                /// </summary>
                public static float armorReduction = 20f;
                public static float detectionRadius = 60f;
                public static float speedAndDamageReduction = 0.2f;
                public static float stackCount = 1f;
            }

            public static class DoubleProjectiles
            {
                /// <summary>
                /// Chances passed to Roll are percents, so procChance 10 means a 10 % chance, not
                /// 1000 %. totalDamageBonus is a fraction and shows as 50 %.
                /// </summary>
                public static float procChance = 10f;
                public static float procChanceStack = 10f;
                public static float totalDamageBonus = 0.5f;
            }

            public static class DropYellowItemOnKill
            {
                /// <summary>
                /// Passed to Roll as a percent, 1 is a 1 % chance; read under the fraction rule
                /// instead, it would show as 100 %, so the rule that applies decides its meaning.
                /// </summary>
                public static float dropChance = 1f;
            }

            public static class FireEye
            {
                public static float burnDamageCoefficient = 1f;
                public static float burnDamageCoefficientStack = 0.5f;
                public static float projectileBlockRadius = 15f;
            }

            public static class FireburstOnFreeze
            {
                public static float burnDamageCoefficient = 4f;
                public static float radius = 12f;
            }

            public static class FlatHealIncrease
            {
                public static float healBonus = 2f;
                public static float healBonusStack = 2f;
            }

            public static class FrenzyOnBossKill
            {
                public static float buffDuration = 8f;
                public static float buffDurationStack = 4f;
                public static float luckBonus = 1f;
            }

            public static class Geode
            {
                /// <summary>
                /// The stack names here are not uniform: armorStack pairs with armorBonus, while
                /// durationStack and regenMultStack follow their base names exactly.
                /// </summary>
                public static float armorBonus = 10f;
                public static float armorStack = 5f;
                public static float duration = 5f;
                public static float durationStack = 2f;
                public static float regenMult = 2f;
                public static float regenMultStack = 1f;
            }

            public static class GodMode
            {
                public static float crippleDuration = 3f;
                public static float crippleDurationStack = 1f;
                public static float moveSpeedBonus = 0.3f;
                /// <summary>
                /// A fraction, so 0.5 shows as 50 %; summonLimit and summonLimitStack below hold
                /// whole counts as float.
                /// </summary>
                public static float shieldPercentage = 0.5f;
                public static float shockwaveCooldown = 10f;
                public static float shockwaveDamage = 5f;
                public static float shockwaveDamageStack = 5f;
                public static float summonDuration = 30f;
                public static float summonLimit = 2f;
                public static float summonLimitStack = 1f;
            }

            public static class GoldArmorBoost
            {
                public static float armorCap = 50f;
                public static float armorCapStack = 25f;
                public static float armorPerThreshold = 5f;
                public static float goldThreshold = 25f;
            }

            public static class GoldIdol
            {
                /// <summary>
                /// procChance is a percent when passed to Roll, giving 20 %; procAmount and its
                /// Stack value are counts kept as float.
                /// </summary>
                public static float procAmount = 1f;
                public static float procAmountStack = 1f;
                public static float procChance = 20f;
            }

            public static class GoldStar
            {
                public static float experiencePercentage = 0.1f;
                public static float experiencePercentageStack = 0.05f;
                public static float flatHeal = 10f;
                public static float healPercentage = 0.05f;
                public static float healPercentageStack = 0.05f;
                /// <summary>
                /// moneyReward and moneyRewardStack are int, unlike the float fields beside them,
                /// so they hold whole amounts only, and a value such as 2.5 would not compile
                /// without a cast.
                /// </summary>
                public static int moneyReward = 10;
                public static int moneyRewardStack = 5;
            }

            public static class GriefFlower
            {
                public static float armorBoost = 20f;
                public static float buffDuration = 5f;
                /// <summary>
                /// buffStack is the Stack partner of buffDuration; damageMult 0.5 shows as 50 %
                /// when displayed as a percentage.
                /// </summary>
                public static float buffStack = 2.5f;
                public static float damageMult = 0.5f;
            }

            public static class Grudge
            {
                public static float damageCoefficient = 0.2f;
                public static float damageCoefficientStack = 0.2f;
            }

            public static class HealOnCooldown
            {
                public static float flatHeal = 10f;
                /// <summary>
                /// flatHeal has no Stack partner; healPercentage and its Stack value are fractions,
                /// 5 % each.
                /// </summary>
                public static float healPercentage = 0.05f;
                public static float healPercentageStack = 0.05f;
            }

            public static class HealOnLevelUp
            {
                /// <summary>
                /// The stack field is named healPercentStack, not healPercentageStack, so a search
                /// for the base field's name with Stack appended misses it.
                /// </summary>
                public static float healPercentStack = 0.25f;
                public static float healPercentage = 0.25f;
                public static float invincibilityDuration = 2f;
            }

            public static class HealthBasedDamageBonus
            {
                /// <summary>
                /// Fractions: healthBoost and its Stack value show as 10 %, and
                /// healthToDamageCoefficient as 2 %.
                /// </summary>
                public static float healthBoost = 0.1f;
                public static float healthBoostStack = 0.1f;
                public static float healthToDamageCoefficient = 0.02f;
            }

            public static class IgniteOnHit
            {
                public static float burnDamageCoefficient = 0.5f;
                /// <summary>
                /// The base duration is named durationBase, pairing with durationStack; procChance
                /// 10 is a 10 % chance when passed to Roll.
                /// </summary>
                public static float durationBase = 3f;
                public static float durationStack = 1.5f;
                public static float procChance = 10f;
            }

            public static class ImpEye
            {
                public static float damageBonus = 0.05f;
                public static float damageBonusStack = 0.05f;
                /// <summary>
                /// As a fraction, 0.7 shows as 70 %.
                /// </summary>
                public static float speedReductionMultiplier = 0.7f;
            }

            public static class KnowThyEnemy
            {
                /// <summary>
                /// Under the fraction rule, damageMultiplier 1.2 would show as 120 %; the steal
                /// chances are percents when passed to Roll, 5 % each.
                /// </summary>
                public static float damageMultiplier = 1.2f;
                public static float stealChance = 5f;
                public static float stealChanceStack = 5f;
                public static float stealDuration = 10f;
            }

            public static class LunarRosary
            {
                /// <summary>
                /// baseCorruptionCap is int and holds whole numbers only, while the three time
                /// values beside it are float.
                /// </summary>
                public static int baseCorruptionCap = 3;
                public static float corruptionDegradeTime = 30f;
                public static float corruptionDegradeTimeStack = 15f;
                public static float corruptionInterval = 60f;
            }

            public static class MeleeAttackSpeed
            {
                public static float attackSpeedMult = 0.15f;
                public static float attackSpeedMultStack = 0.15f;
                public static float distance = 8f;
            }

            public static class Monocle
            {
                /// <summary>
                /// The bonus and its Stack value show as 30 % each, and the penalty as 10 %, when
                /// displayed as percentages.
                /// </summary>
                public static float eliteDamageBonus = 0.3f;
                public static float eliteDamageBonusStack = 0.3f;
                public static float nonEliteDamagePenalty = 0.1f;
            }

            public static class MushroomOnKill
            {
                public static float damagePerSecond = 1f;
                public static float damagePerSecondStack = 0.5f;
                /// <summary>
                /// mushroomCount and mushroomStack hold whole counts as float.
                /// </summary>
                public static float mushroomCount = 1f;
                public static float mushroomStack = 1f;
            }

            public static class NullSeed
            {
                public static float cooldown = 30f;
                /// <summary>
                /// This matches the fraction example in the class summary: 0.15 shows as 15 %.
                /// </summary>
                public static float cooldownReduction = 0.15f;
            }

            public static class OrbitingConstructs
            {
                public static float damageCoefficient = 1f;
            }

            public static class PiggyBank
            {
                public static float interest = 0.1f;
                /// <summary>
                /// interestPerStack is this group's stack field, named with PerStack rather than a
                /// plain Stack suffix.
                /// </summary>
                public static float interestPerStack = 0.05f;
            }

            public static class Placebo
            {
                public static float critProcCoefficientBonus = 0.2f;
                public static float critProcCoefficientBonusStack = 0.2f;
            }

            public static class ProcBoost
            {
                /// <summary>
                /// The pair is named baseBoost and stackBoost rather than a value and its Stack
                /// twin.
                /// </summary>
                public static float baseBoost = 0.1f;
                public static float stackBoost = 0.05f;
            }

            public static class ProjectileBoost
            {
                public static float critDamageBonus = 0.2f;
                public static float critDamageBonusStack = 0.2f;
                public static float speedBoost = 0.25f;
                public static float speedBoostStack = 0.25f;
                /// <summary>
                /// trackingBoost has no Stack partner, unlike critDamageBonus and speedBoost above.
                /// </summary>
                public static float trackingBoost = 0.5f;
            }

            public static class ProjectileKiller
            {
                public static float fuse = 3f;
                public static float fuseStack = 1f;
                public static float radius = 8f;
            }

            public static class RuneChance
            {
                /// <summary>
                /// Percents when passed to Roll: 20 % base and 10 % for the stack value.
                /// </summary>
                public static float refundChance = 20f;
                public static float refundChanceStack = 10f;
            }

            public static class ScaleMail
            {
                public static float armorPerBuff = 5f;
                public static float buffDuration = 3f;
                public static float buffDurationStack = 1f;
            }

            public static class ShieldBreaker
            {
                public static float shieldDamageBonus = 0.5f;
                public static float shieldDamageBonusStack = 0.5f;
            }

            public static class SlowTime
            {
                public static float speedMult = 1f;
            }

            public static class SmiteOnHit
            {
                public static float damageCoefficient = 3f;
                /// <summary>
                /// procChance is a 5 % chance when passed to Roll; smiteCount and its Stack value
                /// are whole counts kept as float.
                /// </summary>
                public static float procChance = 5f;
                public static float smiteCount = 1f;
                public static float smiteCountStack = 1f;
            }

            public static class StickyBombVoid
            {
                public static float bombDamage = 1.5f;
                public static float bombDamageStack = 1.5f;
                public static float procChance = 5f;
            }

            public static class Tarbine
            {
                public static float barrageActiveDuration = 3f;
                public static float bulletDmgCoefficient = 0.5f;
                public static float bulletDmgCoefficientStack = 0.5f;
                /// <summary>
                /// hitThreshold holds a whole number as float.
                /// </summary>
                public static float hitThreshold = 10f;
            }

            public static class TeleporterArmorZone
            {
                public static float armorBonus = 30f;
                public static float armorBonusStack = 15f;
            }

            public static class Tentacle
            {
                /// <summary>
                /// The tether limits put base and stack at the front of the name, while
                /// tetherDuration uses the usual Stack suffix.
                /// </summary>
                public static float baseTetherLimit = 3f;
                public static float procChance = 10f;
                public static float stackTetherLimit = 2f;
                public static float tetherDuration = 4f;
                public static float tetherDurationStack = 2f;
            }

            public static class ThunderAura
            {
                public static float lightningDamage = 2f;
                public static float lightningDamageStack = 1f;
                public static float orbiterDamageCoefficient = 1f;
                /// <summary>
                /// orbiterMax and orbiterMaxStack hold whole counts as float.
                /// </summary>
                public static float orbiterMax = 3f;
                public static float orbiterMaxStack = 1f;
                public static float orbiterRechargeInterval = 10f;
            }

            public static class UpgradeChests
            {
                public static float upgradeAmount = 1f;
                public static float upgradeAmountStack = 1f;
                /// <summary>
                /// upgradeChance is a 25 % chance when passed to Roll.
                /// </summary>
                public static float upgradeChance = 25f;
            }

            public static class VoidEye
            {
                /// <summary>
                /// Both corruption chances are percents when passed to Roll, 5 % each.
                /// </summary>
                public static float corruptionChance = 5f;
                public static float corruptionChanceStack = 5f;
                public static float singularityDamageCoeff = 10f;
                public static float singularityInterval = 15f;
                public static float voidFogRadius = 20f;
                public static float voidFogRadiusStack = 10f;
            }

            public static class VoidSeedSpawner
            {
                /// <summary>
                /// Under the fraction rule, creditMult shows as 150 % and radiusIncrease as 50 %.
                /// </summary>
                public static float creditMult = 1.5f;
                public static float radiusIncrease = 0.5f;
                public static float voidSeedAmount = 1f;
            }

            public static class WheelOfAgony
            {
                public static float blastRadius = 15f;
                public static float damagePerAgony = 0.5f;
                /// <summary>
                /// hpPercentOnHit holds 5, not 0.05, so it does not take the fraction form that
                /// most percentage values here use; maxAgony and maxAgonyStack below are int.
                /// </summary>
                public static float hpPercentOnHit = 5f;
                public static int maxAgony = 10;
                public static int maxAgonyStack = 5;
            }

            public static class WispOnKill
            {
                public static float wispDamageCoefficient = 1f;
                public static float wispMax = 2f;
                public static float wispMaxStack = 1f;
                public static float wispRecoveryInterval = 10f;
            }
        }
    }
}
