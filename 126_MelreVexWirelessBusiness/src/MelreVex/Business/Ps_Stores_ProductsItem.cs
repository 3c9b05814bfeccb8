using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A catalog product as one store sells it (ps_Stores_Products): its prices and carriers.
	/// </summary>
	[Serializable]
	public class Ps_Stores_ProductsItem : BusinessBase.Entity
	{

		static Ps_Stores_ProductsItem()
		{
			RegisterAssociation(typeof(Ps_Stores_ProductsItem), "STORE_PRODUCT-STORE_PRODUCT_CARRIER", typeof(Ps_Stores_Product_CarrierItem), "StoreProduct");
		}

		public Ps_Stores_ProductsItem()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		public int ProductID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		public int StoreID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("StoreID")); }
			set { SetValue("StoreID", value); }
		}

		/// <summary>
		/// The store this row belongs to.
		/// </summary>
		public BusinessBase.ForeignKey StoreFK
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<BusinessBase.ForeignKey>(GetValue("StoreFK")); }
			set { SetValue("StoreFK", value); }
		}

		public string Active
		{
			get { return (string)GetValue("Active"); }
			set { SetValue("Active", value); }
		}

		/// <summary>The store's sale price; DBNull.Value when the store has none of its own.</summary>
		public object RetailSalePrice
		{
			get { return GetValue("RetailSalePrice") ?? DBNull.Value; }
			set { SetValue("RetailSalePrice", value); }
		}

		/// <summary>The store's minimum sale price; DBNull.Value when the store has none of its own.</summary>
		public object MinSalePrice
		{
			get { return GetValue("MinSalePrice") ?? DBNull.Value; }
			set { SetValue("MinSalePrice", value); }
		}

		private BusinessBase.FLCollection _storesProductCarrier;

		/// <summary>
		/// The Ps_Stores_Product_CarrierItem entities of this one, created empty on first use.
		/// </summary>
		public BusinessBase.FLCollection StoresProductCarrier
		{
			get
			{
				if (_storesProductCarrier == null)
				{
					_storesProductCarrier = new BusinessBase.FLCollection(typeof(Ps_Stores_Product_CarrierItem));
					_storesProductCarrier.Owner = this;
				}
				return _storesProductCarrier;
			}
		}

		private BusinessBase.FLCollection _notAllStore;

		/// <summary>
		/// The Ps_Stores_ProductsItem entities of this one, created empty on first use unless set.
		/// </summary>
		public BusinessBase.FLCollection NotAllStore
		{
			get
			{
				if (_notAllStore == null)
				{
					_notAllStore = new BusinessBase.FLCollection(typeof(Ps_Stores_ProductsItem));
					_notAllStore.Owner = this;
				}
				return _notAllStore;
			}
			set { _notAllStore = value; }
		}

		/// <summary>
		/// The catalog product.
		/// </summary>
		public BusinessBase.ForeignKey Product
		{
			get { return (BusinessBase.ForeignKey)GetValue("Product"); }
			set { SetValue("Product", value); }
		}

		/// <summary>
		/// The name of the store (or "all stores").
		/// </summary>
		public string Store
		{
			get { return (string)GetValue("Store"); }
			set { SetValue("Store", value); }
		}

	}
}
