using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "BusinessTypes" table.</summary>
        public partial class BusinessTypesDataTable : TypedTableBase<BusinessTypesRow>
        {
            private DataColumn columnID;
            private DataColumn columnTypeName;

            public BusinessTypesDataTable()
            {
                TableName = "BusinessTypes";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn TypeNameColumn
            {
                get { return columnTypeName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public BusinessTypesRow this[int index]
            {
                get { return (BusinessTypesRow)Rows[index]; }
            }

            public BusinessTypesRow NewBusinessTypesRow()
            {
                return (BusinessTypesRow)NewRow();
            }

            public void AddBusinessTypesRow(BusinessTypesRow row)
            {
                Rows.Add(row);
            }

            public BusinessTypesRow FindByID(int ID)
            {
                return (BusinessTypesRow)Rows.Find(new object[] { ID });
            }

            public override DataTable Clone()
            {
                BusinessTypesDataTable clone = (BusinessTypesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new BusinessTypesDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnTypeName = Columns["TypeName"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnTypeName = new DataColumn("TypeName", typeof(string), null, MappingType.Element);
                Columns.Add(columnTypeName);
                Constraints.Add(new UniqueConstraint("BusinessTypes_Key", new DataColumn[] { columnID }, true));
                columnID.AllowDBNull = false;
                columnID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new BusinessTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(BusinessTypesRow);
            }
        }

        /// <summary>A row of the "BusinessTypes" table.</summary>
        public partial class BusinessTypesRow : DataRow
        {
            private readonly BusinessTypesDataTable tableBusinessTypes;

            internal BusinessTypesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableBusinessTypes = (BusinessTypesDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableBusinessTypes.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'BusinessTypes' is DBNull.", e);
                    }
                }
                set { this[tableBusinessTypes.IDColumn] = value; }
            }

            public string TypeName
            {
                get
                {
                    try
                    {
                        return (string)this[tableBusinessTypes.TypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'TypeName' in table 'BusinessTypes' is DBNull.", e);
                    }
                }
                set { this[tableBusinessTypes.TypeNameColumn] = value; }
            }
        }
    }
}
