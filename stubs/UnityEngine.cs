// Stand-in for the Unity engine: named objects, and an asset bundle read from the mod's placeholder
// bundle, a text file listing the prefab paths it holds after one '#' line. A prefab is a
// GameObject named after its file.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
    }

    public class AssetBundle : Object
    {
        private readonly HashSet<string> paths = new HashSet<string>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            AssetBundle bundle = new AssetBundle();
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (!line.StartsWith("#"))
                    {
                        bundle.paths.Add(line);
                    }
                }
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return paths.Contains(name) ? new GameObject { name = Path.GetFileNameWithoutExtension(name) } as T : null;
        }
    }
}
