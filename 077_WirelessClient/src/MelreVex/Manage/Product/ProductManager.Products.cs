using BusinessBase;
using MelreVex.Business;

namespace MelreVex.Manage.Product
{
    public partial class ProductManager
    {
        /// <summary>
        /// Shows the given products in the grid (a lookup that matched several products opens the
        /// manager with them), after those already listed; a product already listed is not added
        /// twice.
        /// </summary>
        public void AddProducts(FLCollection products)
        {
            if (products == null)
                return;

            FLCollection shown = dgProducts.DataSource as FLCollection;
            if (shown == null)
                shown = new FLCollection(typeof(Ps_ProductsItem));

            foreach (Entity item in products)
            {
                if (shown.IndexOf(item) < 0)
                    shown.Add(item);
            }

            dgProducts.DataSource = shown;
        }
    }
}
