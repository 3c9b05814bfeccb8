using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.SOS
{
	/// <summary>
	/// The refreshed order figures of the products whose supplier changed.
	/// </summary>
	[Serializable]
	public class ProductDataRefreshSchema : DataSet
	{
		private ProductDataRefreshDataTable _productDataRefresh;

		public ProductDataRefreshSchema()
		{
			DataSetName = "ProductDataRefreshSchema";
			_productDataRefresh = new ProductDataRefreshDataTable();
			Tables.Add(_productDataRefresh);
		}

		protected ProductDataRefreshSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The tables come back untyped from the serialized form: their rows move to typed tables.
			_productDataRefresh = Typed(new ProductDataRefreshDataTable());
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

		public ProductDataRefreshDataTable ProductDataRefresh
		{
			get { return _productDataRefresh; }
		}

		[Serializable]
		public class ProductDataRefreshDataTable : DataTable
		{
			public ProductDataRefreshDataTable()
			{
				TableName = "ProductDataRefresh";
				Columns.Add("ProductID", typeof(int));
				Columns.Add("OrderForId", typeof(int));
				Columns.Add("SupplierId", typeof(int));
				Columns.Add("VendorSKU", typeof(string));
				Columns.Add("SuggQty", typeof(int));
				Columns.Add("ReorderPoint", typeof(int));
				Columns.Add("RestockLevel", typeof(int));
				Columns.Add("WHStock", typeof(string));
				Columns.Add("Requested", typeof(string));
				Columns.Add("TotalRequested", typeof(string));
				Columns.Add("NESStore", typeof(string));
				Columns.Add("NESAllStore", typeof(string));
			}

			protected ProductDataRefreshDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public ProductDataRefreshRow NewProductDataRefreshRow()
			{
				return (ProductDataRefreshRow)NewRow();
			}

			public void AddProductDataRefreshRow(ProductDataRefreshRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ProductDataRefreshDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProductDataRefreshRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductDataRefreshRow(builder);
			}
		}

		/// <summary>The refreshed figures of one product at one ordering location.</summary>
		public class ProductDataRefreshRow : DataRow
		{
			internal ProductDataRefreshRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int ProductID
			{
				get { return (int)this["ProductID"]; }
				set { this["ProductID"] = value; }
			}

			public int OrderForId
			{
				get { return (int)this["OrderForId"]; }
				set { this["OrderForId"] = value; }
			}

			public int SupplierId
			{
				get { return (int)this["SupplierId"]; }
				set { this["SupplierId"] = value; }
			}

			public string VendorSKU
			{
				get { return (string)this["VendorSKU"]; }
				set { this["VendorSKU"] = value; }
			}

			public bool IsVendorSKUNull()
			{
				return IsNull("VendorSKU");
			}

			public void SetVendorSKUNull()
			{
				this["VendorSKU"] = DBNull.Value;
			}

			public int SuggQty
			{
				get { return (int)this["SuggQty"]; }
				set { this["SuggQty"] = value; }
			}

			public int ReorderPoint
			{
				get { return (int)this["ReorderPoint"]; }
				set { this["ReorderPoint"] = value; }
			}

			public int RestockLevel
			{
				get { return (int)this["RestockLevel"]; }
				set { this["RestockLevel"] = value; }
			}

			public string WHStock
			{
				get { return (string)this["WHStock"]; }
				set { this["WHStock"] = value; }
			}

			public bool IsWHStockNull()
			{
				return IsNull("WHStock");
			}

			public void SetWHStockNull()
			{
				this["WHStock"] = DBNull.Value;
			}

			public string Requested
			{
				get { return (string)this["Requested"]; }
				set { this["Requested"] = value; }
			}

			public bool IsRequestedNull()
			{
				return IsNull("Requested");
			}

			public void SetRequestedNull()
			{
				this["Requested"] = DBNull.Value;
			}

			public string TotalRequested
			{
				get { return (string)this["TotalRequested"]; }
				set { this["TotalRequested"] = value; }
			}

			public bool IsTotalRequestedNull()
			{
				return IsNull("TotalRequested");
			}

			public void SetTotalRequestedNull()
			{
				this["TotalRequested"] = DBNull.Value;
			}

			public string NESStore
			{
				get { return (string)this["NESStore"]; }
				set { this["NESStore"] = value; }
			}

			public string NESAllStore
			{
				get { return (string)this["NESAllStore"]; }
				set { this["NESAllStore"] = value; }
			}
		}
	}
}
