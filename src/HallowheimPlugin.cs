/*
 * Awake walks the item catalogue and then the piece catalogue, and for each one gets its bundle
 * from a per-call cache keyed by bundle name. Only a name not yet in the cache is loaded from the
 * mod assembly's embedded resources. LoadPrefab looks each entry's asset path up in that bundle,
 * and the prefab goes with the entry's config into a CustomItem or CustomPiece. That object is
 * handed to ItemManager or PieceManager, and then the entry's translations go to
 * LocalizationManager.
 */
using BepInEx;
using Hallowheim.Config;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using System.Collections.Generic;
using UnityEngine;

namespace Hallowheim
{
    /// <summary>
    /// The plugin that BepInEx starts. It reads both catalogues, loads each asset bundle they name
    /// once, and registers every item, piece and translation with Jotunn.
    /// </summary>
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    public class HallowheimPlugin : BaseUnityPlugin
    {
        public const string PluginGUID = "hallowheim";
        public const string PluginName = "Hallowheim";
        public const string PluginVersion = "1.0.0";

        private void Awake()
        {
            // A failed load is cached as null too, so a missing bundle is looked for and warned
            // about once per Awake, not once per catalogue naming it.
            Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();
            foreach (AssetBundleToLoad assets in new[] { ItemAssetConfig.Assets, PieceAssetConfig.Assets })
            {
                if (!bundles.TryGetValue(assets.AssetBundleName, out AssetBundle bundle))
                {
                    // This gives null when no embedded resource name ends with the bundle name;
                    // LoadPrefab then turns every entry of that catalogue into a null prefab.
                    bundle = AssetUtils.LoadAssetBundleFromResources(assets.AssetBundleName, typeof(HallowheimPlugin).Assembly);
                    bundles[assets.AssetBundleName] = bundle;
                }
                foreach (PrefabToLoad<ItemConfigExt> item in assets.Items)
                {
                    ItemManager.Instance.AddItem(new CustomItem(LoadPrefab(bundle, item.AssetPath), true, item.Config));
                    AddLocalizations(item.LocalizationConfigs);
                }
                foreach (PrefabToLoad<PieceConfig> piece in assets.Pieces)
                {
                    PieceManager.Instance.AddPiece(new CustomPiece(LoadPrefab(bundle, piece.AssetPath), true, piece.Config));
                    AddLocalizations(piece.LocalizationConfigs);
                }
            }
        }

        private static GameObject LoadPrefab(AssetBundle bundle, string assetPath)
        {
            // Mapping a null bundle to a null prefab lets one missing bundle drop only its own
            // entries, each with a warning, instead of throwing and stopping the other catalogue.
            return bundle != null ? bundle.LoadAsset<GameObject>(assetPath) : null;
        }

        private static void AddLocalizations(List<LocalizationConfig> configs)
        {
            foreach (LocalizationConfig config in configs)
            {
                LocalizationManager.Instance.AddLocalization(config);
            }
        }
    }
}
