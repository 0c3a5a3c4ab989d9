using Jotunn.Configs;
using System.Collections.Generic;

namespace Hallowheim.Config
{
    /// <summary>
    /// One catalogue: the asset bundle its prefabs come from, and the items and pieces it declares.
    /// </summary>
    public class AssetBundleToLoad
    {
        public string AssetBundleName { get; set; }

        public List<PrefabToLoad<ItemConfigExt>> Items { get; set; } = new List<PrefabToLoad<ItemConfigExt>>();

        public List<PrefabToLoad<PieceConfig>> Pieces { get; set; } = new List<PrefabToLoad<PieceConfig>>();
    }
}
