// Stand-in for the Jotunn modding library: its configs, the custom item and piece that wrap a prefab
// and its config, managers that keep what is added for the host to read, and the loading of an
// asset bundle from the mod's embedded resources.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "jotunn";
    }

    internal static class Log
    {
        internal static void Warning(string message)
        {
            Console.WriteLine("[Warning: Jotunn] " + message);
        }
    }
}

namespace Jotunn.Configs
{
    public class RequirementConfig
    {
        public string Item { get; set; }

        public int Amount { get; set; }

        public int AmountPerLevel { get; set; }

        public bool Recover { get; set; }
    }

    public class ItemConfig
    {
        public string Name { get; set; }

        public int Amount { get; set; } = 1;

        public string CraftingStation { get; set; }

        public int MinStationLevel { get; set; }

        public RequirementConfig[] Requirements { get; set; }

        /// <summary>
        /// Enabled defaults to false in this stub, whereas Jotunn's ItemConfig defaults it to true,
        /// so an entry that never sets it differs.
        /// </summary>
        public bool Enabled { get; set; }
    }

    public class PieceConfig
    {
        public string Name { get; set; }

        public string PieceTable { get; set; }

        public RequirementConfig[] Requirements { get; set; }
    }

    public class LocalizationConfig
    {
        public LocalizationConfig(string language)
        {
            Language = language;
        }

        public string Language { get; }

        public Dictionary<string, string> Translations { get; set; } = new Dictionary<string, string>();
    }
}

namespace Jotunn.Entities
{
    public class CustomItem
    {
        /// <summary>
        /// fixReference is ignored here; in Jotunn, true marks the prefab so Jotunn replaces its
        /// mock references with the game's real objects.
        /// </summary>
        public CustomItem(GameObject itemPrefab, bool fixReference, ItemConfig itemConfig)
        {
            ItemPrefab = itemPrefab;
            Config = itemConfig;
        }

        public GameObject ItemPrefab { get; }

        public ItemConfig Config { get; }
    }

    public class CustomPiece
    {
        public CustomPiece(GameObject piecePrefab, bool fixReference, PieceConfig pieceConfig)
        {
            PiecePrefab = piecePrefab;
            Config = pieceConfig;
        }

        public GameObject PiecePrefab { get; }

        public PieceConfig Config { get; }
    }
}

namespace Jotunn.Managers
{
    public class ItemManager
    {
        public static ItemManager Instance { get; } = new ItemManager();

        public List<CustomItem> Items { get; } = new List<CustomItem>();

        public void AddItem(CustomItem customItem)
        {
            if (customItem.ItemPrefab == null)
            {
                Log.Warning($"Item \"{customItem.Config.Name}\" has no prefab and is not added");
                return;
            }
            Items.Add(customItem);
        }
    }

    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        public List<CustomPiece> Pieces { get; } = new List<CustomPiece>();

        public void AddPiece(CustomPiece customPiece)
        {
            if (customPiece.PiecePrefab == null)
            {
                Log.Warning($"Piece \"{customPiece.Config.Name}\" has no prefab and is not added");
                return;
            }
            Pieces.Add(customPiece);
        }
    }

    public class LocalizationManager
    {
        public static LocalizationManager Instance { get; } = new LocalizationManager();

        public Dictionary<string, Dictionary<string, string>> Translations { get; } = new Dictionary<string, Dictionary<string, string>>();

        public void AddLocalization(LocalizationConfig config)
        {
            if (!Translations.TryGetValue(config.Language, out Dictionary<string, string> table))
            {
                table = new Dictionary<string, string>();
                Translations[config.Language] = table;
            }
            foreach (KeyValuePair<string, string> translation in config.Translations)
            {
                table[translation.Key] = translation.Value;
            }
        }
    }
}

namespace Jotunn.Utils
{
    public static class AssetUtils
    {
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            string resource = resourceAssembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(bundleName));
            if (resource == null)
            {
                Log.Warning($"No resource of {resourceAssembly.GetName().Name} holds the asset bundle \"{bundleName}\"");
                return null;
            }
            return AssetBundle.LoadFromStream(resourceAssembly.GetManifestResourceStream(resource));
        }
    }
}
