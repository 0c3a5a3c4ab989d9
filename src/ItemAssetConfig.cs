/*
 * Holds the recipe data for six craftable items whose prefabs all come from one asset bundle named
 * "halloween": two hats and a broom made at the forge, and three foods made at the cauldron. Each
 * entry pairs a prefab path inside that bundle with an ItemConfigExt that gives the item's name,
 * the station and station level it needs, and its ingredients, plus an English LocalizationConfig.
 * The code only builds this data into a static field; whatever code reads Assets decides when the
 * bundle is opened and the items are registered.
 */
using Jotunn.Configs;
using System;
using System.Collections.Generic;

namespace Hallowheim.Config
{
    /// <summary>
    /// The class has no methods; its static field initializer runs before the first access to the
    /// class, so the whole list is built once on first use. Assets is public and writable, so other
    /// code can change or replace its lists at runtime.
    /// </summary>
    public static class ItemAssetConfig
    {
        
        /// <summary>
        /// Only Items is filled here. The placeable pieces from the same "halloween" bundle are
        /// held in PieceAssetConfig, in a separate AssetBundleToLoad with the same bundle name. The
        /// generic argument sets the kind of entry: ItemConfigExt here, PieceConfig there.
        /// </summary>
        public static AssetBundleToLoad Assets = new AssetBundleToLoad()
        {
            AssetBundleName = "halloween",
            Items = new List<PrefabToLoad<ItemConfigExt>>(){
                new PrefabToLoad<ItemConfigExt>()
                {
                    // AssetPath must match the path the prefab has inside the bundle.
                    // MinStationLevel 2 means the forge must be upgraded at least once before this
                    // hat shows up as craftable.
                    AssetPath = "Assets/Halloween/ULhat.prefab",
                    Config = new ItemConfigExt()
                    {
                        Name = "Pumpkin Top Hat",
                        MinStationLevel=2,
                        CraftingStation= "forge",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                // Amount is the count needed for the first craft, and
                                // AmountPerLevel is the count for each upgrade level. This hat
                                // therefore costs 20 Iron, 5 Guck and 5 Turnip to make, and 10
                                // Iron, 3 Guck and 2 Turnip per upgrade. Item strings are game
                                // item prefab names and must match them exactly.
                                Item="Iron",
                                Amount=20,
                                AmountPerLevel=10
                            },
                            new RequirementConfig()
                            {
                                Item="Guck",
                                Amount=5,
                                AmountPerLevel=3
                            },
                            new RequirementConfig()
                            {
                                Item="Turnip",
                                Amount=5,
                                AmountPerLevel=2
                            }
                        },
                        Enabled = true
                    },
                    LocalizationConfigs = new List<LocalizationConfig>()
                    {
                        new LocalizationConfig("English")
                        {
                            // LocalizationConfig is keyed by the language name passed to its
                            // constructor. Its Translations dictionary maps token keys to text in
                            // that language.
                            Translations = new Dictionary<String, String>()
                            {
                            }
                        }
                    }
                },
                new PrefabToLoad<ItemConfigExt>()
                {
                    AssetPath = "Assets/Halloween/ULhat2.prefab",
                    Config = new ItemConfigExt()
                    {
                        Name = "Pumpkin Witch Hat",
                        MinStationLevel=2,
                        CraftingStation = "forge",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                // This recipe matches the Pumpkin Top Hat except for base Guck: 10
                                // here against 5 there. The per-level amounts are the same for
                                // both hats.
                                Item="Iron",
                                Amount=20,
                                AmountPerLevel=10
                            },
                            new RequirementConfig()
                            {
                                Item="Guck",
                                Amount=10,
                                AmountPerLevel=3
                            },
                            new RequirementConfig()
                            {
                                Item="Turnip",
                                Amount=5,
                                AmountPerLevel=2
                            }
                        },
                        Enabled = true
                    },
                    LocalizationConfigs = new List<LocalizationConfig>()
                    {
                        new LocalizationConfig("English")
                        {
                            // Same English localization setup as the other entries.
                            Translations = new Dictionary<String, String>()
                            {
                            }
                        }
                    }
                },
                new PrefabToLoad<ItemConfigExt>()
                {
                    AssetPath = "Assets/Halloween/ULbroom.prefab",
                    Config = new ItemConfigExt()
                    {
                        Name = "Witch Broom",
                        MinStationLevel=3,
                        CraftingStation = "forge",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                // The broom needs forge level 3. ElderBark and Thunderstone leave
                                // AmountPerLevel at its default, so only Silver (30 base, 15 per
                                // level) and TrophyEikthyr (2 base, 2 per level) have a
                                // per-upgrade amount set.
                                Item="Silver",
                                Amount=30,
                                AmountPerLevel=15
                            },
                            new RequirementConfig()
                            {
                                Item="ElderBark",
                                Amount=10
                            },
                            new RequirementConfig()
                            {
                                Item="Thunderstone",
                                Amount=3
                            },
                            new RequirementConfig()
                            {
                                Item="TrophyEikthyr",
                                Amount=2,
                                AmountPerLevel=2
                            }
                        },
                        Enabled = true
                    },
                    LocalizationConfigs = new List<LocalizationConfig>()
                    {
                        new LocalizationConfig("English")
                        {
                            // English localization for the broom, built the same way as for the
                            // other items.
                            Translations = new Dictionary<String, String>()
                            {
                            }
                        }
                    }
                },
                new PrefabToLoad<ItemConfigExt>()
                {
                    AssetPath = "Assets/Halloween/ULblood.prefab",
                    Config = new ItemConfigExt()
                    {
                        Name = "Bloody Cheesecake",
                        MinStationLevel=3,
                        CraftingStation = "piece_cauldron",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                // Cheesecake needs cauldron level 3. The three food entries set
                                // only Amount on their ingredients and never AmountPerLevel,
                                // unlike the forge items.
                                Item="Honey",
                                Amount=2
                            },
                            new RequirementConfig()
                            {
                                Item="Cloudberry",
                                Amount=10
                            },
                            new RequirementConfig()
                            {
                                Item="Bloodbag",
                                Amount=4
                            }
                        },
                        Enabled = true
                    },
                    LocalizationConfigs = new List<LocalizationConfig>()
                    {
                        new LocalizationConfig("English")
                        {
                            // English localization for the cheesecake.
                            Translations = new Dictionary<String, String>()
                            {
                            }
                        }
                    }
                },
                new PrefabToLoad<ItemConfigExt>()
                {
                    AssetPath = "Assets/Halloween/ULpfloss.prefab",
                    Config = new ItemConfigExt()
                    {
                        Name = "Pumpkin Floss",
                        Amount=2,
                        MinStationLevel=2,
                        CraftingStation = "piece_cauldron",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                // Pumpkin Floss is the only entry that sets Amount on the
                                // ItemConfigExt itself (2); the others leave it at its default.
                                // That field is separate from the ingredient Amounts below: 6
                                // Honey, 4 Carrot and 10 BoneFragments at cauldron level 2.
                                Item="Honey",
                                Amount=6
                            },
                            new RequirementConfig()
                            {
                                Item="Carrot",
                                Amount=4
                            },
                            new RequirementConfig()
                            {
                                Item="BoneFragments",
                                Amount=10
                            }
                        },
                        Enabled = true
                    },
                    LocalizationConfigs = new List<LocalizationConfig>()
                    {
                        new LocalizationConfig("English")
                        {
                            // English localization for the floss.
                            Translations = new Dictionary<String, String>()
                            {
                            }
                        }
                    }
                },
                new PrefabToLoad<ItemConfigExt>()
                {
                    AssetPath = "Assets/Halloween/ULpudding.prefab",
                    Config = new ItemConfigExt()
                    {
                        Name = "Graveyard Pudding",
                        MinStationLevel=3,
                        CraftingStation = "piece_cauldron",
                        Requirements = new RequirementConfig[]{
                            new RequirementConfig()
                            {
                                // Graveyard Pudding is the only food with four ingredients and
                                // needs cauldron level 3, the same as the cheesecake.
                                Item="Guck",
                                Amount=1
                            },
                            new RequirementConfig()
                            {
                                Item="Coal",
                                Amount=2
                            },
                            new RequirementConfig()
                            {
                                Item="Entrails",
                                Amount=4
                            },
                            new RequirementConfig()
                            {
                                Item="Ooze",
                                Amount=4
                            }
                        },
                        Enabled = true
                    },
                    LocalizationConfigs = new List<LocalizationConfig>()
                    {
                        new LocalizationConfig("English")
                        {
                            // This is the last entry in the Items list.
                            Translations = new Dictionary<String, String>()
                            {
                            }
                        }
                    }
                }
            }
        };
    }
}
