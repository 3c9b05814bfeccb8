using System;
using System.Data;

namespace WW.Common.Data
{
    public partial class WirelessDataSet
    {
        /// <summary>The "ww_ExternalServices" table.</summary>
        public partial class ww_ExternalServicesDataTable : TypedTableBase<ww_ExternalServicesRow>
        {
            private DataColumn columnCode;
            private DataColumn columnInstalled;
            private DataColumn columnActive;
            private DataColumn columnTitle;
            private DataColumn columnShowInPOS;
            private DataColumn columnShowInAdd;
            private DataColumn columnServiceIcon;

            public ww_ExternalServicesDataTable()
            {
                TableName = "ww_ExternalServices";
                BeginInit();
                InitClass();
                EndInit();
            }

            public DataColumn CodeColumn
            {
                get { return columnCode; }
            }

            public DataColumn InstalledColumn
            {
                get { return columnInstalled; }
            }

            public DataColumn ActiveColumn
            {
                get { return columnActive; }
            }

            public DataColumn TitleColumn
            {
                get { return columnTitle; }
            }

            public DataColumn ShowInPOSColumn
            {
                get { return columnShowInPOS; }
            }

            public DataColumn ShowInAddColumn
            {
                get { return columnShowInAdd; }
            }

            public DataColumn ServiceIconColumn
            {
                get { return columnServiceIcon; }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ww_ExternalServicesRow this[int index]
            {
                get { return (ww_ExternalServicesRow)Rows[index]; }
            }

            public ww_ExternalServicesRow Newww_ExternalServicesRow()
            {
                return (ww_ExternalServicesRow)NewRow();
            }

            public void Addww_ExternalServicesRow(ww_ExternalServicesRow row)
            {
                Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ww_ExternalServicesDataTable clone = (ww_ExternalServicesDataTable)base.Clone();
                clone.InitVars();
                return clone;
            }

            protected override DataTable CreateInstance()
            {
                return new ww_ExternalServicesDataTable();
            }

            internal void InitVars()
            {
                columnCode = Columns["Code"];
                columnInstalled = Columns["Installed"];
                columnActive = Columns["Active"];
                columnTitle = Columns["Title"];
                columnShowInPOS = Columns["ShowInPOS"];
                columnShowInAdd = Columns["ShowInAdd"];
                columnServiceIcon = Columns["ServiceIcon"];
            }

            private void InitClass()
            {
                columnCode = new DataColumn("Code", typeof(string), null, MappingType.Element);
                Columns.Add(columnCode);
                columnInstalled = new DataColumn("Installed", typeof(string), null, MappingType.Element);
                Columns.Add(columnInstalled);
                columnActive = new DataColumn("Active", typeof(string), null, MappingType.Element);
                Columns.Add(columnActive);
                columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                Columns.Add(columnTitle);
                columnShowInPOS = new DataColumn("ShowInPOS", typeof(int), null, MappingType.Element);
                Columns.Add(columnShowInPOS);
                columnShowInAdd = new DataColumn("ShowInAdd", typeof(int), null, MappingType.Element);
                Columns.Add(columnShowInAdd);
                columnServiceIcon = new DataColumn("ServiceIcon", typeof(byte[]), null, MappingType.Element);
                Columns.Add(columnServiceIcon);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ww_ExternalServicesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ww_ExternalServicesRow);
            }
        }

        /// <summary>A row of the "ww_ExternalServices" table.</summary>
        public partial class ww_ExternalServicesRow : DataRow
        {
            private readonly ww_ExternalServicesDataTable tableww_ExternalServices;

            internal ww_ExternalServicesRow(DataRowBuilder builder)
                : base(builder)
            {
                tableww_ExternalServices = (ww_ExternalServicesDataTable)Table;
            }

            public string Code
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_ExternalServices.CodeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Code' in table 'ww_ExternalServices' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServices.CodeColumn] = value; }
            }

            public string Installed
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_ExternalServices.InstalledColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Installed' in table 'ww_ExternalServices' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServices.InstalledColumn] = value; }
            }

            public string Active
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_ExternalServices.ActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Active' in table 'ww_ExternalServices' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServices.ActiveColumn] = value; }
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[tableww_ExternalServices.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'ww_ExternalServices' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServices.TitleColumn] = value; }
            }

            public int ShowInPOS
            {
                get
                {
                    try
                    {
                        return (int)this[tableww_ExternalServices.ShowInPOSColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShowInPOS' in table 'ww_ExternalServices' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServices.ShowInPOSColumn] = value; }
            }

            public int ShowInAdd
            {
                get
                {
                    try
                    {
                        return (int)this[tableww_ExternalServices.ShowInAddColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ShowInAdd' in table 'ww_ExternalServices' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServices.ShowInAddColumn] = value; }
            }

            public byte[] ServiceIcon
            {
                get
                {
                    try
                    {
                        return (byte[])this[tableww_ExternalServices.ServiceIconColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ServiceIcon' in table 'ww_ExternalServices' is DBNull.", e);
                    }
                }
                set { this[tableww_ExternalServices.ServiceIconColumn] = value; }
            }

            public bool IsActiveNull()
            {
                return IsNull(tableww_ExternalServices.ActiveColumn);
            }

            public bool IsShowInAddNull()
            {
                return IsNull(tableww_ExternalServices.ShowInAddColumn);
            }

            public bool IsServiceIconNull()
            {
                return IsNull(tableww_ExternalServices.ServiceIconColumn);
            }
        }
    }
}
