namespace CyraVel.Data.RMS.Models
{
    /// <summary>
    /// Kinds of store items, as the item table's type column holds them.
    /// </summary>
    public enum ItemType
    {
        Electronic = 1,
    }

    /// <summary>
    /// What the amount of an item stands for.
    /// </summary>
    public enum ItemDataType
    {
        ItemValue = 1,
    }
}
