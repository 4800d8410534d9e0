// Stand-in for the LookingGlass mod, which shows item stats in tooltips: only the members that the
// plug-in and its hosts call. A real game install replaces it.
using RoR2;
using System;
using System.Collections.Generic;

namespace LookingGlass.ItemStatsNameSpace
{
    public class ItemStatsDef
    {
        public enum ValueType
        {
            Healing,
            Damage,
            Utility,
            Health,
            Armor,
            Void,
            Gold,
            Death,
            LunarObjective
        }

        public enum MeasurementUnits
        {
            Number,
            Percentage,
            FlatHealing,
            PercentHealing,
            Meters,
            Seconds,
            Money
        }

        public enum ChanceScaling
        {
            DoesNotScale
        }

        public List<string> descriptions = new List<string>();
        public List<ValueType> valueTypes = new List<ValueType>();
        public List<MeasurementUnits> measurementUnits = new List<MeasurementUnits>();

        /// <summary>Values from the stack count.</summary>
        public Func<int, List<float>> calculateValuesFlat;

        /// <summary>Values from the luck, the stack count and the proc coefficient.</summary>
        public Func<float, int, float, List<float>> calculateValuesNew;

        /// <summary>Values from the holder's master and the stack count.</summary>
        public Func<CharacterMaster, int, List<float>> calculateValues;

        public bool hasChance;
        public ChanceScaling chanceScaling;
    }

    public static class ItemDefinitions
    {
        /// <summary>Stats by item catalog index.</summary>
        public static Dictionary<int, ItemStatsDef> allItemDefinitions = new Dictionary<int, ItemStatsDef>();

        /// <summary>Stats by equipment catalog index.</summary>
        public static Dictionary<int, ItemStatsDef> allEquipmentDefinitions = new Dictionary<int, ItemStatsDef>();
    }
}
