/*
 * Two reconciliation modes; Method is an alias sharing ReconTypesBins's value, 0.
 */
namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
    public enum InvReconciliationMode
    {
        ReconTypesBins,
        DepartmentCategoriesBins,
        Method = ReconTypesBins
    }
}
