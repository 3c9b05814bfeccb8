using System;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// Another UPC that finds a catalog product.
	/// </summary>
	[Serializable]
	public class ProductAlias : BusinessBase.Entity
	{

		public ProductAlias()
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

		public string UPC
		{
			// A new alias (the editor's blank line) has an empty UPC, which the editor trims and drops.
			get { return (string)GetValue("UPC") ?? string.Empty; }
			set { SetValue("UPC", value); }
		}

		/// <summary>
		/// The product the alias finds.
		/// </summary>
		public BusinessBase.ForeignKey Product
		{
			get { return (BusinessBase.ForeignKey)GetValue("Product"); }
			set { SetValue("Product", value); }
		}

	}
}
