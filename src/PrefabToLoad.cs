using Jotunn.Configs;
using System.Collections.Generic;

namespace Hallowheim.Config
{
    /// <summary>
    /// One catalogue entry: the prefab's path in the bundle, its Jotunn config and its translations.
    /// </summary>
    public class PrefabToLoad<T>
    {
        public string AssetPath { get; set; }

        public T Config { get; set; }

        public List<LocalizationConfig> LocalizationConfigs { get; set; } = new List<LocalizationConfig>();
    }
}
