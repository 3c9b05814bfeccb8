/*
 * Copies every system category from SystemCategory.AllSystemCategories into a new array, casting
 * each element.
 */
using System.Linq;
using Business.Entities.Product;

namespace ValnoLia.Client.BillPayment.QTool.Providers
{
	public class SystemCategoriesProvider
	{
		public SystemCategory[] GetAll()
		{
			return SystemCategory.AllSystemCategories.Cast<SystemCategory>().ToArray();
		}
	}
}
