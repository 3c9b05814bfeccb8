using System;
using System.Data;
using System.Runtime.Serialization;

namespace ValnoLia.Modules.Contract.ProductFeatures
{
    public partial class ProductFeaturesSchema
    {
        private PlanFeaturesDataTable tablePlanFeatures;

        public PlanFeaturesDataTable PlanFeatures
        {
            get { return tablePlanFeatures; }
        }

        private void InitPlanFeatures()
        {
            tablePlanFeatures = new PlanFeaturesDataTable();
            Tables.Add(tablePlanFeatures);
        }

        private void InitPlanFeaturesVars()
        {
            tablePlanFeatures = (PlanFeaturesDataTable)Tables["PlanFeatures"];
            if (tablePlanFeatures != null)
            {
                tablePlanFeatures.InitVars();
            }
        }

        /// <summary>The "PlanFeatures" table: the plan characteristics a plan can be described by.</summary>
        [Serializable]
        public partial class PlanFeaturesDataTable : TypedTableBase<PlanFeaturesRow>
        {
            private DataColumn columnID;
            private DataColumn columnName;
            private DataColumn columnIsActive;

            public PlanFeaturesDataTable()
            {
                TableName = "PlanFeatures";
                BeginInit();
                InitClass();
                EndInit();
            }

            protected PlanFeaturesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                InitVars();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn NameColumn
            {
                get { return columnName; }
            }

            public DataColumn IsActiveColumn
            {
                get { return columnIsActive; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public PlanFeaturesRow this[int index]
            {
                get { return (PlanFeaturesRow)Rows[index]; }
            }

            public PlanFeaturesRow NewPlanFeaturesRow()
            {
                return (PlanFeaturesRow)NewRow();
            }

            public void AddPlanFeaturesRow(PlanFeaturesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                PlanFeaturesDataTable clone = (PlanFeaturesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new PlanFeaturesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnName = Columns["Name"];
                columnIsActive = Columns["IsActive"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                Columns.Add(columnName);
                columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsActive);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PlanFeaturesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PlanFeaturesRow);
            }
        }

        /// <summary>A row of the "PlanFeatures" table.</summary>
        public partial class PlanFeaturesRow : DataRow
        {
            private readonly PlanFeaturesDataTable tablePlanFeatures;

            internal PlanFeaturesRow(DataRowBuilder builder)
                : base(builder)
            {
                tablePlanFeatures = (PlanFeaturesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tablePlanFeatures.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'PlanFeatures' is DBNull.", e);
                    }
                }
                set { this[tablePlanFeatures.IDColumn] = value; }
            }

            public bool IsIDNull()
            {
                return IsNull(tablePlanFeatures.IDColumn);
            }

            public string Name
            {
                get
                {
                    try
                    {
                        return (string)this[tablePlanFeatures.NameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Name' in table 'PlanFeatures' is DBNull.", e);
                    }
                }
                set { this[tablePlanFeatures.NameColumn] = value; }
            }

            public bool IsNameNull()
            {
                return IsNull(tablePlanFeatures.NameColumn);
            }

            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[tablePlanFeatures.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'PlanFeatures' is DBNull.", e);
                    }
                }
                set { this[tablePlanFeatures.IsActiveColumn] = value; }
            }

            public bool IsIsActiveNull()
            {
                return IsNull(tablePlanFeatures.IsActiveColumn);
            }
        }
    }
}
