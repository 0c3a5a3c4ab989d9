using Jotunn.Configs;

namespace Hallowheim.Config
{
    /// <summary>
    /// The item config that the item catalogue declares its entries with.
    /// </summary>
    public class ItemConfigExt : ItemConfig
    {
    }
}
