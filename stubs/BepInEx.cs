// Stand-in for the BepInEx plugin loader's API: only the types the mod names. Nothing here loads
// plugins; the example host does the loader's part.
using System;

namespace BepInEx
{
    public abstract class BaseUnityPlugin
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }

        public string Version { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency : Attribute
    {
        public BepInDependency(string dependencyGUID)
        {
        }
    }
}
