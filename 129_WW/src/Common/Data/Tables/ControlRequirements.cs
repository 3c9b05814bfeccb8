using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ControlRequirements" table.</summary>
        public partial class ControlRequirementsDataTable : TypedTableBase<ControlRequirementsRow>
        {
            private DataColumn columnScreenName;
            private DataColumn columnControlName;
            private DataColumn columnDescription;
            private DataColumn columnIsRequired;

            public ControlRequirementsDataTable()
            {
                TableName = "ControlRequirements";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn ScreenNameColumn
            {
                get { return columnScreenName; }
            }

            public DataColumn ControlNameColumn
            {
                get { return columnControlName; }
            }

            public DataColumn DescriptionColumn
            {
                get { return columnDescription; }
            }

            public DataColumn IsRequiredColumn
            {
                get { return columnIsRequired; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ControlRequirementsRow this[int index]
            {
                get { return (ControlRequirementsRow)Rows[index]; }
            }

            public ControlRequirementsRow NewControlRequirementsRow()
            {
                return (ControlRequirementsRow)NewRow();
            }

            public void AddControlRequirementsRow(ControlRequirementsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ControlRequirementsDataTable clone = (ControlRequirementsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ControlRequirementsDataTable();
            }

            internal void InitVars()
            {
                columnScreenName = Columns["ScreenName"];
                columnControlName = Columns["ControlName"];
                columnDescription = Columns["Description"];
                columnIsRequired = Columns["IsRequired"];
            }

            private void InitClass()
            {
                columnScreenName = new DataColumn("ScreenName", typeof(string), null, MappingType.Element);
                Columns.Add(columnScreenName);
                columnControlName = new DataColumn("ControlName", typeof(string), null, MappingType.Element);
                Columns.Add(columnControlName);
                columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                Columns.Add(columnDescription);
                columnIsRequired = new DataColumn("IsRequired", typeof(bool), null, MappingType.Element);
                Columns.Add(columnIsRequired);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ControlRequirementsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ControlRequirementsRow);
            }
        }

        /// <summary>A row of the "ControlRequirements" table.</summary>
        public partial class ControlRequirementsRow : DataRow
        {
            private readonly ControlRequirementsDataTable tableControlRequirements;

            internal ControlRequirementsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableControlRequirements = (ControlRequirementsDataTable)Table;
            }

            public string ScreenName
            {
                get
                {
                    try
                    {
                        return (string)this[tableControlRequirements.ScreenNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ScreenName' in table 'ControlRequirements' is DBNull.", e);
                    }
                }
                set { this[tableControlRequirements.ScreenNameColumn] = value; }
            }

            public string ControlName
            {
                get
                {
                    try
                    {
                        return (string)this[tableControlRequirements.ControlNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ControlName' in table 'ControlRequirements' is DBNull.", e);
                    }
                }
                set { this[tableControlRequirements.ControlNameColumn] = value; }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return (string)this[tableControlRequirements.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'ControlRequirements' is DBNull.", e);
                    }
                }
                set { this[tableControlRequirements.DescriptionColumn] = value; }
            }

            public bool IsRequired
            {
                get
                {
                    try
                    {
                        return (bool)this[tableControlRequirements.IsRequiredColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsRequired' in table 'ControlRequirements' is DBNull.", e);
                    }
                }
                set { this[tableControlRequirements.IsRequiredColumn] = value; }
            }

            public bool IsDescriptionNull()
            {
                return IsNull(tableControlRequirements.DescriptionColumn);
            }
        }
    }
}
