namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// The reconciliation manager window: its code and layout are in ReconciliationManagerForm.Designer.cs
	/// and ReconciliationManagerForm.Layout.Designer.cs; this piece carries the form's resources
	/// (ReconciliationManagerForm.resx).
	/// </summary>
	internal partial class ReconciliationManagerForm
	{
	}
}
