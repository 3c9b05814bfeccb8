/*
 * Distinct document type over the features schema, registered with the features viewer.
 */
using ValnoLia.Modules.Contract.ProductFeatures;

namespace ValnoLia.Client.Modules.ProductFeatures
{
	class ProductFeaturesDocument : ProductFeaturesSchema
	{
	}
}
