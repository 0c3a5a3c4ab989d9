/*
 * These tests start the plugin the way the example host does and check what reaches Jotunn's
 * managers. StartAndCollect captures the console so that manager warnings can be asserted on. It
 * returns only the entries this start added. Tests that alter a static catalogue entry restore it
 * in finally, because later tests read the same catalogue objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using Hallowheim.Config;
using Jotunn.Entities;
using Jotunn.Managers;
using Xunit;

// The managers are process-wide, so every test is in this one class and they run one at a time;
// each counts what its start adds.
public class PluginTests
{
    private static (CustomItem[] items, CustomPiece[] pieces, string output) StartAndCollect()
    {
        // The singleton lists keep every earlier start's entries. For example, after one full
        // start Items holds 6, so Skip(6) below returns only this start's 6.
        int items = ItemManager.Instance.Items.Count, pieces = PieceManager.Instance.Pieces.Count;
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            Type pluginType = Assembly.Load("Hallowheim").GetTypes().Single(type => type.GetCustomAttribute<BepInPlugin>() != null);
            pluginType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Activator.CreateInstance(pluginType), null);
        }
        finally
        {
            // Restoring in finally means a throwing Awake still leaves later tests writing to the
            // real console.
            Console.SetOut(console);
        }
        return (ItemManager.Instance.Items.Skip(items).ToArray(), PieceManager.Instance.Pieces.Skip(pieces).ToArray(), output.ToString());
    }

    [Fact]
    public void StartRegistersEveryItemWithItsPrefabAndConfig()
    {
        CustomItem[] items = StartAndCollect().items;

        // This order is the item catalogue's list order, because Awake adds entries one by one in
        // the order each list holds them.
        Assert.Equal(new[] { "ULhat", "ULhat2", "ULbroom", "ULblood", "ULpfloss", "ULpudding" }, items.Select(item => item.ItemPrefab.name));
        CustomItem hat = items[0], floss = items[4];
        Assert.Equal(("Pumpkin Top Hat", 1, "forge", 2, true), (hat.Config.Name, hat.Config.Amount, hat.Config.CraftingStation, hat.Config.MinStationLevel, hat.Config.Enabled));
        Assert.Equal(new[] { ("Iron", 20, 10), ("Guck", 5, 3), ("Turnip", 5, 2) }, hat.Config.Requirements.Select(r => (r.Item, r.Amount, r.AmountPerLevel)));
        Assert.Equal(("Pumpkin Floss", 2, "piece_cauldron"), (floss.Config.Name, floss.Config.Amount, floss.Config.CraftingStation));
    }

    [Fact]
    public void StartRegistersEveryPieceWithItsPrefabAndConfig()
    {
        CustomPiece[] pieces = StartAndCollect().pieces;

        Assert.Equal(new[] { "ULarm", "ULpump", "ULpump1" }, pieces.Select(piece => piece.PiecePrefab.name));
        Assert.All(pieces, piece => Assert.Equal("Hammer", piece.Config.PieceTable));
        Assert.Equal("Halloween Pumpkin", pieces[1].Config.Name);
        Assert.Equal(new[] { ("Turnip", 2, true), ("Carrot", 2, true), ("Resin", 2, false) }, pieces[1].Config.Requirements.Select(r => (r.Item, r.Amount, r.Recover)));
    }

    [Fact]
    public void StartHandsEachEntrysTranslationsToTheLocalizationManager()
    {
        // The manager copies each key and value into its own table, so the entry added here
        // survives the Remove in finally and the assertion below can still see it.
        var table = ItemAssetConfig.Assets.Items[2].LocalizationConfigs[0].Translations;
        table["item_broom"] = "Witch Broom";
        try
        {
            StartAndCollect();
        }
        finally
        {
            table.Remove("item_broom");
        }

        Assert.Equal("Witch Broom", LocalizationManager.Instance.Translations["English"]["item_broom"]);
    }

    [Fact]
    public void AnAssetPathThatDiffersInCaseLeavesOnlyThatEntryOutWithAWarning()
    {
        PrefabToLoad<ItemConfigExt> hat = ItemAssetConfig.Assets.Items[0];
        string path = hat.AssetPath;
        // The stub bundle keeps paths in a case-sensitive HashSet, so this path finds no prefab.
        // AddItem then warns with the item's name, and 6 − 1 leaves 5 items.
        hat.AssetPath = "Assets/Halloween/ulhat.prefab";
        try
        {
            var (items, pieces, output) = StartAndCollect();

            Assert.Equal(5, items.Length);
            Assert.DoesNotContain(items, item => item.Config.Name == "Pumpkin Top Hat");
            Assert.Equal(3, pieces.Length);
            Assert.Contains("Pumpkin Top Hat", output);
        }
        finally
        {
            hat.AssetPath = path;
        }
    }

    [Fact]
    public void ABundleNameThatNamesNoBundleLeavesThatCatalogueOutAndTheOtherLoads()
    {
        // No resource name ends with "pumpkins", so the load warns with the quoted name and
        // returns null. Every piece then has no prefab and is refused, while the item catalogue's
        // bundle is unaffected and its 6 items load.
        PieceAssetConfig.Assets.AssetBundleName = "pumpkins";
        try
        {
            var (items, pieces, output) = StartAndCollect();

            Assert.Empty(pieces);
            Assert.Equal(6, items.Length);
            Assert.Contains("\"pumpkins\"", output);
        }
        finally
        {
            PieceAssetConfig.Assets.AssetBundleName = "halloween";
        }
    }
}
