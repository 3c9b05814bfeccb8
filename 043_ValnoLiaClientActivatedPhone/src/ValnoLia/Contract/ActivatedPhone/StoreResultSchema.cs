using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ActivatedPhone
{
	/// <summary>
	/// The stores a store filter found, one row per store ID.
	/// </summary>
	[Serializable]
	public class StoreResultSchema : DataSet
	{
		private StoreResultDataTable _storeResult;

		public StoreResultSchema()
		{
			DataSetName = "StoreResultSchema";
			_storeResult = new StoreResultDataTable();
			Tables.Add(_storeResult);
		}

		protected StoreResultSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The table comes back untyped from the serialized form: its rows move to a typed table.
			DataTable table = Tables["StoreResult"];
			_storeResult = table as StoreResultDataTable;
			if (_storeResult == null)
			{
				_storeResult = new StoreResultDataTable();
				if (table != null)
				{
					_storeResult.Merge(table);
					Tables.Remove(table);
				}
				Tables.Add(_storeResult);
			}
		}

		public StoreResultDataTable StoreResult
		{
			get { return _storeResult; }
		}

		[Serializable]
		public class StoreResultDataTable : DataTable
		{
			public StoreResultDataTable()
			{
				TableName = "StoreResult";
				Columns.Add("ID", typeof(int));
			}

			protected StoreResultDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			protected override DataTable CreateInstance()
			{
				return new StoreResultDataTable();
			}

			protected override Type GetRowType()
			{
				return typeof(StoreResultRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new StoreResultRow(builder);
			}
		}

		/// <summary>One store found.</summary>
		public class StoreResultRow : DataRow
		{
			internal StoreResultRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public int ID
			{
				get { return (int)this["ID"]; }
				set { this["ID"] = value; }
			}
		}
	}
}
