using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_MyCompany" table.</summary>
        public partial class ww_MyCompanyDataTable : TypedTableBase<ww_MyCompanyRow>
        {
            private DataColumn columnCompanyLegalName;
            private DataColumn columnFullName;
            private DataColumn columnEmail;

            public ww_MyCompanyDataTable()
            {
                TableName = "ww_MyCompany";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn CompanyLegalNameColumn
            {
                get { return columnCompanyLegalName; }
            }

            public DataColumn FullNameColumn
            {
                get { return columnFullName; }
            }

            public DataColumn EmailColumn
            {
                get { return columnEmail; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_MyCompanyRow this[int index]
            {
                get { return (ww_MyCompanyRow)Rows[index]; }
            }

            public ww_MyCompanyRow Newww_MyCompanyRow()
            {
                return (ww_MyCompanyRow)NewRow();
            }

            public void Addww_MyCompanyRow(ww_MyCompanyRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_MyCompanyDataTable clone = (ww_MyCompanyDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_MyCompanyDataTable();
            }

            internal void InitVars()
            {
                columnCompanyLegalName = Columns["CompanyLegalName"];
                columnFullName = Columns["FullName"];
                columnEmail = Columns["Email"];
            }

            private void InitClass()
            {
                columnCompanyLegalName = new DataColumn("CompanyLegalName", typeof(string), null, MappingType.Element);
                Columns.Add(columnCompanyLegalName);
                columnFullName = new DataColumn("FullName", typeof(string), null, MappingType.Element);
                Columns.Add(columnFullName);
                columnEmail = new DataColumn("Email", typeof(string), null, MappingType.Element);
                Columns.Add(columnEmail);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_MyCompanyRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_MyCompanyRow);
            }
        }

        /// <summary>A row of the "ww_MyCompany" table.</summary>
        public partial class ww_MyCompanyRow : DataRow
        {
            private readonly ww_MyCompanyDataTable tableww_MyCompany;

            internal ww_MyCompanyRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_MyCompany = (ww_MyCompanyDataTable)Table;
            }

            public string CompanyLegalName
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.CompanyLegalNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CompanyLegalName' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.CompanyLegalNameColumn] = value; }
            }

            public string FullName
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.FullNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FullName' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.FullNameColumn] = value; }
            }

            public string Email
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_MyCompany.EmailColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Email' in table 'ww_MyCompany' is DBNull.", e);
                    }
                }
                set { this[tableww_MyCompany.EmailColumn] = value; }
            }

            public bool IsEmailNull()
            {
                return IsNull(tableww_MyCompany.EmailColumn);
            }
        }
    }
}
