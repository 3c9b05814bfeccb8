/*
 * Lists label template names and returns each template's default label count, pairing the arrays
 * by shared index.
 */
namespace ValnoLia.Client.BarCodeTemplates {
	public class BarcodeTemplatesManager {
		#region Constructor & Fields

		public BarcodeTemplatesManager() { }

		private static string[] c_templates = new string[] {
			"Avery 5160 compatible (2.625\" x 1\")",
			"Avery 5167 compatible (1.75\" x 0.5\")"
		};

		private static string[] c_templateClasses = new string[] {
			"ProductLabels",
			"ProductLabels2"
		};

		private static int[] c_quantities = new int[] { 30, 80 };

		#endregion

		public string[] AvailableTemplates => c_templates;

		public int GetDefaultLabelQuantity(int index) {
			// Out-of-range or negative indexes yield 0 instead of throwing; index 1 gives 80.
			if (index < 0 || index >= c_quantities.Length)
				return 0;
			return c_quantities[index];
		}
	}
}
