using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Contract.ActivatedPhone
{
	/// <summary>
	/// The activated phone rows as the service exchanges them: one row per carrier, market, plan,
	/// contract term and type, product and location, with the monthly fee, the commissions, the
	/// equipment rebate and its dates, the cost and the prices and profits.
	/// </summary>
	[Serializable]
	public class ActivatedPhoneResultSchema : DataSet
	{
		private ActivatedPhoneResultTableDataTable _activatedPhoneResultTable;

		public ActivatedPhoneResultSchema()
		{
			DataSetName = "ActivatedPhoneResultSchema";
			_activatedPhoneResultTable = new ActivatedPhoneResultTableDataTable();
			Tables.Add(_activatedPhoneResultTable);
		}

		protected ActivatedPhoneResultSchema(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// The table comes back untyped from the serialized form: its rows move to a typed table.
			DataTable table = Tables["ActivatedPhoneResultTable"];
			_activatedPhoneResultTable = table as ActivatedPhoneResultTableDataTable;
			if (_activatedPhoneResultTable == null)
			{
				_activatedPhoneResultTable = new ActivatedPhoneResultTableDataTable();
				if (table != null)
				{
					_activatedPhoneResultTable.Merge(table);
					Tables.Remove(table);
				}
				Tables.Add(_activatedPhoneResultTable);
			}
		}

		public ActivatedPhoneResultTableDataTable ActivatedPhoneResultTable
		{
			get { return _activatedPhoneResultTable; }
		}

		/// <summary>
		/// The rows of the search; GetChanges gives a table of this type too.
		/// </summary>
		[Serializable]
		public class ActivatedPhoneResultTableDataTable : DataTable
		{
			public ActivatedPhoneResultTableDataTable()
			{
				TableName = "ActivatedPhoneResultTable";
				Columns.Add("ID", typeof(int));
				Columns.Add("CarrierID", typeof(int));
				Columns.Add("MarketID", typeof(int));
				Columns.Add("MarketName", typeof(string));
				Columns.Add("ServicePlanGroupID", typeof(int));
				Columns.Add("ServicePlanGroupName", typeof(string));
				Columns.Add("ServicePlanID", typeof(int));
				Columns.Add("ServicePlanName", typeof(string));
				Columns.Add("ContractTypeID", typeof(int));
				Columns.Add("ContractTypeName", typeof(string));
				Columns.Add("ContractTermID", typeof(int));
				Columns.Add("ContractTermName", typeof(string));
				Columns.Add("ProductID", typeof(int));
				Columns.Add("ProductName", typeof(string));
				Columns.Add("LocationID", typeof(int));
				Columns.Add("LocationName", typeof(string));
				Columns.Add("MonthlyFee", typeof(decimal));
				Columns.Add("PlanComission", typeof(decimal));
				Columns.Add("PlanOptionComission", typeof(decimal));
				Columns.Add("EquipmentRebate", typeof(decimal));
				Columns.Add("EquipmentRebateBeginDate", typeof(DateTime));
				Columns.Add("EquipmentRebateEndDate", typeof(DateTime));
				Columns.Add("Cost", typeof(decimal));
				Columns.Add("MinPrice", typeof(decimal));
				Columns.Add("MinProfit", typeof(decimal));
				Columns.Add("RetailPrice", typeof(decimal));
				Columns.Add("RetailProfit", typeof(decimal));
				PrimaryKey = new DataColumn[] { Columns["ID"] };
			}

			protected ActivatedPhoneResultTableDataTable(SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}

			protected override DataTable CreateInstance()
			{
				return new ActivatedPhoneResultTableDataTable();
			}
		}
	}
}
