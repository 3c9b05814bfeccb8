using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.SOS
{
	/// <summary>
	/// The vendors of a product, with each vendor's SKU and cost.
	/// </summary>
	[Serializable]
	public class ProductVendorResultSchema : DataSet
	{
		private ProductVendorResultDataTable _productVendorResult;

		public ProductVendorResultSchema()
		{
			DataSetName = "ProductVendorResultSchema";
			_productVendorResult = new ProductVendorResultDataTable();
			Tables.Add(_productVendorResult);
		}

		protected ProductVendorResultSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The tables come back untyped from the serialized form: their rows move to typed tables.
			_productVendorResult = Typed(new ProductVendorResultDataTable());
		}

		private T Typed<T>(T typed) where T : DataTable
		{
			DataTable table = Tables[typed.TableName];
			T existing = table as T;
			if (existing != null)
				return existing;
			if (table != null)
			{
				typed.Merge(table, false, MissingSchemaAction.Ignore);
				Tables.Remove(table);
			}
			Tables.Add(typed);
			return typed;
		}

		public ProductVendorResultDataTable ProductVendorResult
		{
			get { return _productVendorResult; }
		}

		[Serializable]
		public class ProductVendorResultDataTable : DataTable
		{
			public ProductVendorResultDataTable()
			{
				TableName = "ProductVendorResult";
				Columns.Add("BAN", typeof(int));
				Columns.Add("Name", typeof(string));
				Columns.Add("IsPrimary", typeof(bool));
				Columns.Add("SKU", typeof(string));
				Columns.Add("Cost", typeof(decimal));
			}

			protected ProductVendorResultDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public ProductVendorResultRow NewProductVendorResultRow()
			{
				return (ProductVendorResultRow)NewRow();
			}

			public void AddProductVendorResultRow(ProductVendorResultRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ProductVendorResultDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProductVendorResultRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductVendorResultRow(builder);
			}
		}

		/// <summary>One vendor of the product.</summary>
		public class ProductVendorResultRow : DataRow
		{
			internal ProductVendorResultRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int BAN
			{
				get { return (int)this["BAN"]; }
				set { this["BAN"] = value; }
			}

			public string Name
			{
				get { return (string)this["Name"]; }
				set { this["Name"] = value; }
			}

			public bool IsPrimary
			{
				get { return (bool)this["IsPrimary"]; }
				set { this["IsPrimary"] = value; }
			}

			public string SKU
			{
				get { return (string)this["SKU"]; }
				set { this["SKU"] = value; }
			}

			public bool IsSKUNull()
			{
				return IsNull("SKU");
			}

			public void SetSKUNull()
			{
				this["SKU"] = DBNull.Value;
			}

			public decimal Cost
			{
				get { return (decimal)this["Cost"]; }
				set { this["Cost"] = value; }
			}
		}
	}
}
