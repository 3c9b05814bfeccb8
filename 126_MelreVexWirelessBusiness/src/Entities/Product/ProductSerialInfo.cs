using System;

namespace MelreVex.Wireless.Business.Entities.Product
{

	/// <summary>
	/// One serial-number field of a serialized product (its label, length limits and rules).
	/// </summary>
	[Serializable]
	public class ProductSerialInfo : BusinessBase.Entity
	{

		public ProductSerialInfo()
		{
		}

		public int ID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("ID")); }
			set { SetValue("ID", value); }
		}

		/// <summary>
		/// The product the field belongs to.
		/// </summary>
		public BusinessBase.ForeignKey ProductID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<BusinessBase.ForeignKey>(GetValue("ProductID")); }
			set { SetValue("ProductID", value); }
		}

		public Guid SerialID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<Guid>(GetValue("SerialID")); }
			set { SetValue("SerialID", value); }
		}

		/// <summary>
		/// The position of the field among the product serials, from 0.
		/// </summary>
		public int Number
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("Number")); }
			set { SetValue("Number", value); }
		}

		public int Type
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("Type")); }
			set { SetValue("Type", value); }
		}

		public string Label
		{
			get { return (string)GetValue("Label"); }
			set { SetValue("Label", value); }
		}

		public string Description
		{
			get { return (string)GetValue("Description"); }
			set { SetValue("Description", value); }
		}

		public int MinLength
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("MinLength")); }
			set { SetValue("MinLength", value); }
		}

		public int MaxLength
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("MaxLength")); }
			set { SetValue("MaxLength", value); }
		}

		public bool IsUnique
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsUnique")); }
			set { SetValue("IsUnique", value); }
		}

		public bool IsRequired
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsRequired")); }
			set { SetValue("IsRequired", value); }
		}

		public bool IsPrimary
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("IsPrimary")); }
			set { SetValue("IsPrimary", value); }
		}

		public bool Active
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<bool>(GetValue("Active")); }
			set { SetValue("Active", value); }
		}

		/// <summary>
		/// The serial fields of the product with the given ID (a query item).
		/// </summary>
		public ProductSerialInfo(int productID)
		{
			ProductID = new BusinessBase.ForeignKey(productID);
		}

		/// <summary>
		/// A new serial field with the given ID at the given position (Number) of the product's fields.
		/// </summary>
		public ProductSerialInfo(int id, int number)
		{
			ID = id;
			Number = number;
		}

		/// <summary>
		/// The name of the column that holds this serial in a serial row: Serial1 for the first
		/// field (Number 0), Serial2 for the second ...
		/// </summary>
		public string SerialColName
		{
			get { return string.Format("Serial{0}", Number + 1); }
		}

	}
}
