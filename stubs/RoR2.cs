// Stand-in for Risk of Rain 2's own assembly: only the members that the plug-in and its hosts call,
// and, in Game, the game's start-up and state that the real game runs itself. A real game install
// replaces it.
using RoR2.ContentManagement;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RoR2
{
    public enum ItemIndex
    {
        None = -1
    }

    public enum EquipmentIndex
    {
        None = -1
    }

    public enum ItemTier
    {
        Tier1,
        Tier2,
        Tier3,
        Lunar,
        Boss,
        NoTier,
        VoidTier1
    }

    public enum TeamIndex
    {
        None = -1,
        Player,
        Monster
    }

    /// <summary>
    /// Runs a callback once a resource is available: at once when it already is.
    /// </summary>
    public class ResourceAvailability
    {
        private readonly List<Action> waiting = new List<Action>();
        private bool available;

        public void CallWhenAvailable(Action callback)
        {
            if (available)
                callback();
            else
                waiting.Add(callback);
        }

        public void MakeAvailable()
        {
            available = true;
            foreach (Action callback in waiting)
                callback();
            waiting.Clear();
        }
    }

    public class ItemDef : ScriptableObject
    {
        public ItemIndex itemIndex = ItemIndex.None;
        public ItemTier tier;
    }

    public class EquipmentDef : ScriptableObject
    {
        public EquipmentIndex equipmentIndex = EquipmentIndex.None;
        public bool isLunar;
    }

    public static class ItemCatalog
    {
        public static ResourceAvailability availability = new ResourceAvailability();
        private static ItemDef[] itemDefs = new ItemDef[0];

        public static ItemDef GetItemDef(ItemIndex index) => index >= 0 && (int)index < itemDefs.Length ? itemDefs[(int)index] : null;

        public static ItemIndex FindItemIndex(string name) => itemDefs.FirstOrDefault(def => def.name == name)?.itemIndex ?? ItemIndex.None;

        /// <summary>Gives each def its index in order, then makes the catalog available.</summary>
        internal static void SetItemDefs(ItemDef[] defs)
        {
            itemDefs = defs;
            for (int i = 0; i < defs.Length; i++)
                defs[i].itemIndex = (ItemIndex)i;
            availability.MakeAvailable();
        }
    }

    public static class EquipmentCatalog
    {
        public static ResourceAvailability availability = new ResourceAvailability();
        private static EquipmentDef[] equipmentDefs = new EquipmentDef[0];

        public static EquipmentDef GetEquipmentDef(EquipmentIndex index) => index >= 0 && (int)index < equipmentDefs.Length ? equipmentDefs[(int)index] : null;

        public static EquipmentIndex FindEquipmentIndex(string name) => equipmentDefs.FirstOrDefault(def => def.name == name)?.equipmentIndex ?? EquipmentIndex.None;

        /// <summary>Gives each def its index in order, then makes the catalog available.</summary>
        internal static void SetEquipmentDefs(EquipmentDef[] defs)
        {
            equipmentDefs = defs;
            for (int i = 0; i < defs.Length; i++)
                defs[i].equipmentIndex = (EquipmentIndex)i;
            availability.MakeAvailable();
        }
    }

    public static class RoR2Content
    {
        public static class Items
        {
            /// <summary>The game's Fuel Cell.</summary>
            public static readonly ItemDef EquipmentMagazine = new ItemDef { name = nameof(EquipmentMagazine), tier = ItemTier.Tier2 };
        }
    }

    public class Inventory : MonoBehaviour
    {
        private readonly Dictionary<ItemDef, int> counts = new Dictionary<ItemDef, int>();

        public EquipmentIndex currentEquipmentIndex { get; set; } = EquipmentIndex.None;

        public void GiveItem(ItemDef item, int count) => counts[item] = GetItemCountEffective(item) + count;

        public int GetItemCountEffective(ItemDef item) => counts.TryGetValue(item, out int count) ? count : 0;

        public int GetTotalItemCountOfTier(ItemTier tier) => counts.Where(pair => pair.Key.tier == tier).Sum(pair => pair.Value);
    }

    public class CharacterMaster : MonoBehaviour
    {
        public Inventory inventory;
        public float luck;
        public uint money;
        public TeamIndex teamIndex;
    }

    public class TeamComponent : MonoBehaviour
    {
        public TeamIndex teamIndex;
    }

    public class CharacterBody : MonoBehaviour
    {
        /// <summary>The living bodies. A body is added here when it spawns.</summary>
        public static readonly List<CharacterBody> readOnlyInstancesList = new List<CharacterBody>();

        public TeamComponent teamComponent;
        public Inventory inventory;
    }

    public class LocalUser
    {
        public CharacterMaster cachedMaster;
    }

    public static class LocalUserManager
    {
        public static readonly List<LocalUser> localUsers = new List<LocalUser>();

        public static LocalUser GetFirstLocalUser() => localUsers.FirstOrDefault();
    }

    public class Run : MonoBehaviour
    {
        public static Run instance;
        public float difficultyCoefficient = 1f;

        /// <summary>A cost grows with the difficulty coefficient to the power 1.25.</summary>
        public int GetDifficultyScaledCost(int baseCost) => (int)(baseCost * Mathf.Pow(difficultyCoefficient, 1.25f));
    }

    public static class Util
    {
        /// <summary>100 percent amplification is a 50 percent reduction.</summary>
        public static float ConvertAmplificationPercentageIntoReductionPercentage(float amplificationPercentage) =>
            (1f - 100f / (100f + amplificationPercentage)) * 100f;
    }

    /// <summary>
    /// Stand-in only: what the real game does by itself as it starts and plays. The tests and the
    /// example call it in its place.
    /// </summary>
    public static class Game
    {
        /// <summary>Back to a game that has not started: no content, players, bodies or run.</summary>
        public static void Reset()
        {
            ContentManager.ClearProviders();
            ItemCatalog.availability = new ResourceAvailability();
            EquipmentCatalog.availability = new ResourceAvailability();
            LocalUserManager.localUsers.Clear();
            CharacterBody.readOnlyInstancesList.Clear();
            Run.instance = null;
        }

        /// <summary>
        /// Loads the content as the game starts: collects the providers, runs their three steps,
        /// then builds the item catalog, the game's own items first, and the equipment catalog.
        /// </summary>
        public static void LoadContent()
        {
            List<IContentPackProvider> providers = ContentManager.CollectProviders();
            List<ContentPack> packs = providers.Select(provider => new ContentPack()).ToList();
            foreach (IContentPackProvider provider in providers)
                Complete(provider.LoadStaticContentAsync(new LoadStaticContentAsyncArgs()));
            for (int i = 0; i < providers.Count; i++)
                Complete(providers[i].GenerateContentPackAsync(new GetContentPackAsyncArgs { output = packs[i] }));
            foreach (IContentPackProvider provider in providers)
                Complete(provider.FinalizeAsync(new FinalizeAsyncArgs()));

            ItemCatalog.SetItemDefs(packs.SelectMany(pack => pack.itemDefs).Prepend(RoR2Content.Items.EquipmentMagazine).ToArray());
            EquipmentCatalog.SetEquipmentDefs(packs.SelectMany(pack => pack.equipmentDefs).ToArray());
        }

        private static void Complete(IEnumerator coroutine)
        {
            while (coroutine.MoveNext())
            {
            }
        }
    }
}

namespace RoR2.ContentManagement
{
    public interface IContentPackProvider
    {
        string identifier { get; }

        IEnumerator LoadStaticContentAsync(LoadStaticContentAsyncArgs args);

        IEnumerator GenerateContentPackAsync(GetContentPackAsyncArgs args);

        IEnumerator FinalizeAsync(FinalizeAsyncArgs args);
    }

    public class LoadStaticContentAsyncArgs
    {
    }

    public class GetContentPackAsyncArgs
    {
        public ContentPack output;
    }

    public class FinalizeAsyncArgs
    {
    }

    public class NamedAssetCollection<T> : List<T>
    {
        public void Add(T[] assets) => AddRange(assets);
    }

    public class ContentPack
    {
        public NamedAssetCollection<ItemDef> itemDefs = new NamedAssetCollection<ItemDef>();
        public NamedAssetCollection<EquipmentDef> equipmentDefs = new NamedAssetCollection<EquipmentDef>();

        public static void Copy(ContentPack source, ContentPack destination)
        {
            destination.itemDefs.Add(source.itemDefs.ToArray());
            destination.equipmentDefs.Add(source.equipmentDefs.ToArray());
        }
    }

    public static class ContentManager
    {
        public delegate void AddContentPackProviderDelegate(IContentPackProvider contentPackProvider);

        /// <summary>Each handler is handed a delegate that adds a provider.</summary>
        public static event Action<AddContentPackProviderDelegate> collectContentPackProviders;

        internal static List<IContentPackProvider> CollectProviders()
        {
            List<IContentPackProvider> providers = new List<IContentPackProvider>();
            collectContentPackProviders?.Invoke(providers.Add);
            return providers;
        }

        internal static void ClearProviders() => collectContentPackProviders = null;
    }
}
