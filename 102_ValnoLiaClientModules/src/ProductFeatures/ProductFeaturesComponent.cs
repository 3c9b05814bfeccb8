/*
 * Opens the product features form: the static constructor maps the document type to its viewer
 * before Open creates and shows it.
 */
using ValnoLia.Documents.UI.Components.Document;

namespace ValnoLia.Client.Modules.ProductFeatures
{
	public class ProductFeaturesComponent
	{
		static ProductFeaturesComponent()
		{
			RegularFormFactory.AddViewer(typeof(ProductFeaturesDocument), typeof(ProductFeaturesViewer));
		}
		public void Open()
		{
			object doc = RegularFormFactory.CreateDocument(typeof(ProductFeaturesDocument)) as ProductFeaturesDocument;
			RegularFormFactory.ShowForm(ref doc);
		}
	}
}
