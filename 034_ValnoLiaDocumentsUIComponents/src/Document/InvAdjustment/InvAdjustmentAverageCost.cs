/*
 * Four choices, numbered 0 to 3, for where an adjustment's average cost comes from.
 */
namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
    public enum InvAdjustmentAverageCost
    {
        LastReceiving,
        AverageCostInInventory,
        CostOfProductEditor,
        Manually
    }
}
