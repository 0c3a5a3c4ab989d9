/*
 * Holds the build data for three decorative pieces taken from the same "halloween" asset bundle
 * that the items use. Each entry gives a prefab path, the Hammer piece table it appears in, and
 * its resource cost. Recover on each requirement decides whether that resource is given back when
 * the piece is deconstructed.
 */
using Jotunn.Configs;
using System.Collections.Generic;

namespace Hallowheim.Config
{
    /// <summary>
    /// Like ItemAssetConfig, this class is a single static data field with no methods.
    /// </summary>
    public static class PieceAssetConfig
    {
        /// <summary>
        /// Only Pieces is filled here. Pieces have no crafting station or station level, only a
        /// piece table and a cost.
        /// </summary>
        public static AssetBundleToLoad Assets = new AssetBundleToLoad()
        {
            AssetBundleName = "halloween",
            Pieces = new List<PrefabToLoad<PieceConfig>>(){
                new PrefabToLoad<PieceConfig>()
                {
                    // Placing the arm costs 1 RawMeat and 5 BoneFragments, and both are returned
                    // on deconstruction.
                    AssetPath = "Assets/Halloween/ULarm.prefab",
                    Config = new PieceConfig()
                    {
                        Name = "Halloween Arm",
                        PieceTable = "Hammer",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                Item="RawMeat",
                                Amount=1,
                                Recover = true
                            },
                            new RequirementConfig()
                            {
                                Item="BoneFragments",
                                Amount=5,
                                Recover = true
                            }
                        }
                    }
                },
                new PrefabToLoad<PieceConfig>()
                {
                    AssetPath = "Assets/Halloween/ULpump.prefab",
                    Config = new PieceConfig()
                    {
                        Name = "Halloween Pumpkin",
                        PieceTable = "Hammer",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                // The Halloween Pumpkin is the only piece with a requirement
                                // marked Recover = false. Removing it returns the Turnip and
                                // Carrot but not the 2 Resin.
                                Item="Turnip",
                                Amount=2,
                                Recover = true
                            },
                            new RequirementConfig()
                            {
                                Item="Carrot",
                                Amount=2,
                                Recover = true
                            },
                            new RequirementConfig()
                            {
                                Item="Resin",
                                Amount=2,
                                Recover = false
                            }
                        }
                    }
                },
                new PrefabToLoad<PieceConfig>()
                {
                    AssetPath = "Assets/Halloween/ULpump1.prefab",
                    Config = new PieceConfig()
                    {
                        Name = "Pumpkin",
                        PieceTable = "Hammer",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                // The plain Pumpkin uses the same Turnip and Carrot cost as the
                                // Halloween Pumpkin, without the Resin, and both of its
                                // requirements are returned.
                                Item="Turnip",
                                Amount=2,
                                Recover = true
                            },
                            new RequirementConfig()
                            {
                                Item="Carrot",
                                Amount=2,
                                Recover = true
                            }
                        }
                    }
                }
            }
        };
    }
}
