using ValnoLia.Contract.CommissionReconciliationManager;

namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
	/// <summary>
	/// How a template maps the actions and product types of the carrier file: the first option
	/// (index 0, Single) takes one value from the combo, the second (Multiple) maps each value to
	/// a column through the grid by hand. Template stores the mode as an int.
	/// </summary>
	internal static class WayOfMappingMode
	{
		/// <summary>
		/// One value picked from the combo for every line.
		/// </summary>
		public const int Combo = (int)MultipleMode.Single;

		/// <summary>
		/// Values mapped by hand through the grid.
		/// </summary>
		public const int Manual = (int)MultipleMode.Multiple;
	}
}
