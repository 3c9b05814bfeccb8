namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// The reconciliation manager window: its code and layout are in ReconciliationManagerForm.LoadAndStatus.cs
	/// and ReconciliationManagerForm.Designer.cs; this piece carries the form's resources
	/// (ReconciliationManagerForm.resx).
	/// </summary>
	internal partial class ReconciliationManagerForm
	{
	}
}
