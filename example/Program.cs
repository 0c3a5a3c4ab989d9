// Example host: does the BepInEx loader's part (find the mod's [BepInPlugin] class, create it, call
// its Awake) and prints what the game would take from Jotunn's managers.
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using Jotunn.Managers;

// The mod is found by its assembly name, so the Hallowheim assembly must be loadable from the
// host's probing path.
Assembly mod = Assembly.Load("Hallowheim");
// Single throws unless exactly one type carries [BepInPlugin], so the mod must keep one plugin
// class.
Type pluginType = mod.GetTypes().Single(type => type.GetCustomAttribute<BepInPlugin>() != null);
BepInPlugin info = pluginType.GetCustomAttribute<BepInPlugin>();
Console.WriteLine($"Loading [{info.Name} {info.Version}]");
object plugin = Activator.CreateInstance(pluginType);
// Awake is found with Instance | NonPublic, so it must stay a private instance method taking no
// arguments.
pluginType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, null);

// These lists hold only entries whose prefab was found, because AddItem and AddPiece drop the
// others with a warning.
Console.WriteLine($"Items ({ItemManager.Instance.Items.Count}):");
foreach (var item in ItemManager.Instance.Items)
{
    var config = item.Config;
    Console.WriteLine($"  {config.Name} x{config.Amount}, prefab {item.ItemPrefab.name}, at {config.CraftingStation} level {config.MinStationLevel}");
    foreach (var requirement in config.Requirements)
    {
        Console.WriteLine($"    {requirement.Item} {requirement.Amount} (+{requirement.AmountPerLevel} per level)");
    }
}

Console.WriteLine($"Pieces ({PieceManager.Instance.Pieces.Count}):");
foreach (var piece in PieceManager.Instance.Pieces)
{
    Console.WriteLine($"  {piece.Config.Name}, prefab {piece.PiecePrefab.name}, table {piece.Config.PieceTable}");
    foreach (var requirement in piece.Config.Requirements)
    {
        Console.WriteLine($"    {requirement.Item} {requirement.Amount}, {(requirement.Recover ? "recovered" : "not recovered")}");
    }
}

Console.WriteLine("Translations:");
// Each key is a language. Its value merges the tables of every entry in that language, and a later
// entry overwrites an earlier one's key.
foreach (var language in LocalizationManager.Instance.Translations)
{
    Console.WriteLine($"  {language.Key}: {language.Value.Count} strings");
    foreach (var translation in language.Value)
    {
        Console.WriteLine($"    {translation.Key} = {translation.Value}");
    }
}
