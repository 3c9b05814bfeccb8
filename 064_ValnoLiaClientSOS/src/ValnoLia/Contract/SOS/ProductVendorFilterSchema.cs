using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.SOS
{
	/// <summary>
	/// The product and ordering location whose vendors are looked up.
	/// </summary>
	[Serializable]
	public class ProductVendorFilterSchema : DataSet
	{
		private ProductVendorFilterDataTable _productVendorFilter;

		public ProductVendorFilterSchema()
		{
			DataSetName = "ProductVendorFilterSchema";
			_productVendorFilter = new ProductVendorFilterDataTable();
			Tables.Add(_productVendorFilter);
		}

		protected ProductVendorFilterSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The tables come back untyped from the serialized form: their rows move to typed tables.
			_productVendorFilter = Typed(new ProductVendorFilterDataTable());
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

		public ProductVendorFilterDataTable ProductVendorFilter
		{
			get { return _productVendorFilter; }
		}

		[Serializable]
		public class ProductVendorFilterDataTable : DataTable
		{
			public ProductVendorFilterDataTable()
			{
				TableName = "ProductVendorFilter";
				Columns.Add("ProductID", typeof(int));
				Columns.Add("LocationID", typeof(int));
			}

			protected ProductVendorFilterDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			public ProductVendorFilterRow NewProductVendorFilterRow()
			{
				return (ProductVendorFilterRow)NewRow();
			}

			public void AddProductVendorFilterRow(ProductVendorFilterRow row)
			{
				Rows.Add(row);
			}

			protected override DataTable CreateInstance()
			{
				return new ProductVendorFilterDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(ProductVendorFilterRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ProductVendorFilterRow(builder);
			}
		}

		/// <summary>One vendor lookup.</summary>
		public class ProductVendorFilterRow : DataRow
		{
			internal ProductVendorFilterRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int ProductID
			{
				get { return (int)this["ProductID"]; }
				set { this["ProductID"] = value; }
			}

			public int LocationID
			{
				get { return (int)this["LocationID"]; }
				set { this["LocationID"] = value; }
			}
		}
	}
}
