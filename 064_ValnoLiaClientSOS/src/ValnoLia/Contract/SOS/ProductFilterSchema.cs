using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.SOS
{
	/// <summary>
	/// The filter of a stock order search.
	/// </summary>
	[Serializable]
	public class ProductFilterSchema : DataSet
	{
		private ProductFilterDataTable _productFilter;

		public ProductFilterSchema()
		{
			DataSetName = "ProductFilterSchema";
			_productFilter = new ProductFilterDataTable();
			Tables.Add(_productFilter);
		}

		protected ProductFilterSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The tables come back untyped from the serialized form: their rows move to typed tables.
			_productFilter = Typed(new ProductFilterDataTable());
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

		public ProductFilterDataTable ProductFilter
		{
			get { return _productFilter; }
		}

		[Serializable]
		public class ProductFilterDataTable : DataTable
		{
			public ProductFilterDataTable()
			{
				TableName = "ProductFilter";
				Columns.Add("ProductCategory", typeof(int));
				Columns.Add("InventoryType", typeof(int));
				Columns.Add("Locations", typeof(string));
				Columns.Add("SystemCategory", typeof(int));
				Columns.Add("ShowWithZeroQty", typeof(bool));
				Columns.Add("OrderType", typeof(int));
				Columns.Add("SupplierID", typeof(int));
				Columns.Add("DateFrom", typeof(DateTime));
				Columns.Add("DateTo", typeof(DateTime));
			}

			protected ProductFilterDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public ProductFilterRow NewProductFilterRow()
			{
				return (ProductFilterRow)NewRow();
			}

			public void AddProductFilterRow(ProductFilterRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ProductFilterDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProductFilterRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductFilterRow(builder);
			}
		}

		/// <summary>One search filter.</summary>
		public class ProductFilterRow : DataRow
		{
			internal ProductFilterRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int ProductCategory
			{
				get { return (int)this["ProductCategory"]; }
				set { this["ProductCategory"] = value; }
			}

			public int InventoryType
			{
				get { return (int)this["InventoryType"]; }
				set { this["InventoryType"] = value; }
			}

			public string Locations
			{
				get { return (string)this["Locations"]; }
				set { this["Locations"] = value; }
			}

			public int SystemCategory
			{
				get { return (int)this["SystemCategory"]; }
				set { this["SystemCategory"] = value; }
			}

			public bool ShowWithZeroQty
			{
				get { return (bool)this["ShowWithZeroQty"]; }
				set { this["ShowWithZeroQty"] = value; }
			}

			public int OrderType
			{
				get { return (int)this["OrderType"]; }
				set { this["OrderType"] = value; }
			}

			public int SupplierID
			{
				get { return (int)this["SupplierID"]; }
				set { this["SupplierID"] = value; }
			}

			public DateTime DateFrom
			{
				get { return (DateTime)this["DateFrom"]; }
				set { this["DateFrom"] = value; }
			}

			public bool IsDateFromNull()
			{
				return IsNull("DateFrom");
			}

			public void SetDateFromNull()
			{
				this["DateFrom"] = DBNull.Value;
			}

			public DateTime DateTo
			{
				get { return (DateTime)this["DateTo"]; }
				set { this["DateTo"] = value; }
			}

			public bool IsDateToNull()
			{
				return IsNull("DateTo");
			}

			public void SetDateToNull()
			{
				this["DateTo"] = DBNull.Value;
			}
		}
	}
}
