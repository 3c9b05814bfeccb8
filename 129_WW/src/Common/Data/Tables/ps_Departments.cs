using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ps_Departments" table.</summary>
        public partial class ps_DepartmentsDataTable : TypedTableBase<ps_DepartmentsRow>
        {
            private DataColumn columnID;
            private DataColumn columnDepartmentName;

            public ps_DepartmentsDataTable()
            {
                TableName = "ps_Departments";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn IDColumn
            {
                get { return columnID; }
            }

            public DataColumn DepartmentNameColumn
            {
                get { return columnDepartmentName; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ps_DepartmentsRow this[int index]
            {
                get { return (ps_DepartmentsRow)Rows[index]; }
            }

            public ps_DepartmentsRow Newps_DepartmentsRow()
            {
                return (ps_DepartmentsRow)NewRow();
            }

            public void Addps_DepartmentsRow(ps_DepartmentsRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ps_DepartmentsDataTable clone = (ps_DepartmentsDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ps_DepartmentsDataTable();
            }

            internal void InitVars()
            {
                columnID = Columns["ID"];
                columnDepartmentName = Columns["DepartmentName"];
            }

            private void InitClass()
            {
                columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
                Columns.Add(columnID);
                columnDepartmentName = new DataColumn("DepartmentName", typeof(string), null, MappingType.Element);
                Columns.Add(columnDepartmentName);
                Columns.Add("DepartmentFullName", typeof(string));
                Columns.Add("ReferenceNum", typeof(string));
                Columns.Add("Active", typeof(string));
                Columns.Add("IsGlobal", typeof(bool));
                Columns.Add("quavonixID", typeof(string));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ps_DepartmentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ps_DepartmentsRow);
            }
        }

        /// <summary>A row of the "ps_Departments" table.</summary>
        public partial class ps_DepartmentsRow : DataRow
        {
            private readonly ps_DepartmentsDataTable tableps_Departments;

            internal ps_DepartmentsRow(DataRowBuilder builder)
                : base(builder)
            {
                tableps_Departments = (ps_DepartmentsDataTable)Table;
            }

            public int ID
            {
                get
                {
                    try
                    {
                        return (int)this[tableps_Departments.IDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ID' in table 'ps_Departments' is DBNull.", e);
                    }
                }
                set { this[tableps_Departments.IDColumn] = value; }
            }

            public string DepartmentName
            {
                get
                {
                    try
                    {
                        return (string)this[tableps_Departments.DepartmentNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DepartmentName' in table 'ps_Departments' is DBNull.", e);
                    }
                }
                set { this[tableps_Departments.DepartmentNameColumn] = value; }
            }
        }
    }
}
