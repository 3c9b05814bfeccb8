/*
 * Searches for products through a look-up object that is built once, on first use, by a factory
 * method that each subclass supplies. Every search string is passed on to that look-up, and the
 * base look-up answers any query with an empty array.
 */
using System;
using MelreVex.Business;
using MelreVex.Wireless.Business.Dictionaries;

namespace ValnoLia.Client.ProductCatalog
{
    public abstract class ProductCatalog
    {
        private ProductLookUp? _productLookUp;

        protected abstract ProductLookUp CreateProductLookUp();

        public ProductCatalog()
        {
            _productLookUp = null;
        }

        protected ProductLookUp GetLookUp()
        {
            // The outer null check skips the lock once the look-up exists. The inner check stops
            // two threads that both saw null from each building a look-up.
            if (_productLookUp == null)
            {
                lock (this)
                {
                    if (_productLookUp == null)
                    {
                        _productLookUp = CreateProductLookUp();
                    }
                }
            }

            return _productLookUp;
        }

        public  Ps_ProductsItem[] LookUp(String searchCriteria)
        {
            return GetLookUp().LookUp(searchCriteria);
        }

        public Ps_ProductsItem[] GetProducts(string searchCriteria)
        {
            return new Ps_ProductsItem[0];
        }
    }

    public class ProductLookUp
    {
        #region Constructors
        public ProductLookUp()
        {
        }
        #endregion

        #region Public Methods
        public virtual Ps_ProductsItem[] LookUp(string searchQuery)
        {
            return new Ps_ProductsItem[0];
        }
        #endregion
    }
}
