using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace Service.Facade.Interfaces.ReportFavorites
{
    /// <summary>
    /// A user's favourite reports (IOnlineReporting.GetFavorites): one row a saved report, with the title shown in the menu and the address it opens.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("FavoritesDataset")]
    public partial class FavoritesDataset : DataSet
    {
        private FavoritesDataTable tableFavorites;

        public FavoritesDataset()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected FavoritesDataset(SerializationInfo info, StreamingContext context)
            : base(info, context, false)
        {
            if (this.IsBinarySerialized(info, context))
            {
                this.InitVars(false);
                return;
            }
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema)
            {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                if (ds.Tables["Favorites"] != null)
                {
                    base.Tables.Add(new FavoritesDataTable(ds.Tables["Favorites"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else
            {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public FavoritesDataTable Favorites
        {
            get { return this.tableFavorites; }
        }

        public override DataSet Clone()
        {
            FavoritesDataset cln = (FavoritesDataset)base.Clone();
            cln.InitVars();
            return cln;
        }

        protected override void ReadXmlSerializable(XmlReader reader)
        {
            this.Reset();
            this.InitClass();
            this.ReadXml(reader);
            this.InitVars();
        }

        internal void InitVars()
        {
            this.InitVars(true);
        }

        internal void InitVars(bool initTable)
        {
            this.tableFavorites = (FavoritesDataTable)base.Tables["Favorites"];
            if (initTable && this.tableFavorites != null)
            {
                this.tableFavorites.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "FavoritesDataset";
            this.Namespace = "http://tempuri.org/FavoritesDataset.xsd";
            this.EnforceConstraints = true;
            this.tableFavorites = new FavoritesDataTable();
            base.Tables.Add(this.tableFavorites);
        }

        public delegate void FavoritesRowChangeEventHandler(object sender, FavoritesRowChangeEvent e);

        /// <summary>The Favorites table.</summary>
        [Serializable]
        public partial class FavoritesDataTable : TypedTableBase<FavoritesRow>
        {
            private DataColumn columnFavoriteID;
            private DataColumn columnUserID;
            private DataColumn columnReportID;
            private DataColumn columnTitle;
            private DataColumn columnURL;

            public FavoritesDataTable()
            {
                this.TableName = "Favorites";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal FavoritesDataTable(DataTable table)
            {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected FavoritesDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn FavoriteIDColumn
            {
                get { return this.columnFavoriteID; }
            }

            public DataColumn UserIDColumn
            {
                get { return this.columnUserID; }
            }

            public DataColumn ReportIDColumn
            {
                get { return this.columnReportID; }
            }

            public DataColumn TitleColumn
            {
                get { return this.columnTitle; }
            }

            public DataColumn URLColumn
            {
                get { return this.columnURL; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public FavoritesRow this[int index]
            {
                get { return (FavoritesRow)this.Rows[index]; }
            }

            public event FavoritesRowChangeEventHandler FavoritesRowChanged;

            public void AddFavoritesRow(FavoritesRow row)
            {
                this.Rows.Add(row);
            }

            public FavoritesRow AddFavoritesRow(Guid FavoriteID, int UserID, Guid ReportID, string Title, string URL)
            {
                FavoritesRow rowFavoritesRow = (FavoritesRow)this.NewRow();
                object[] columnValuesArray = new object[] { FavoriteID, UserID, ReportID, Title, URL };
                rowFavoritesRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFavoritesRow);
                return rowFavoritesRow;
            }

            public override DataTable Clone()
            {
                FavoritesDataTable cln = (FavoritesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new FavoritesDataTable();
            }

            internal void InitVars()
            {
                this.columnFavoriteID = base.Columns["FavoriteID"];
                this.columnUserID = base.Columns["UserID"];
                this.columnReportID = base.Columns["ReportID"];
                this.columnTitle = base.Columns["Title"];
                this.columnURL = base.Columns["URL"];
            }

            private void InitClass()
            {
                this.columnFavoriteID = new DataColumn("FavoriteID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnFavoriteID);
                this.columnUserID = new DataColumn("UserID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnReportID = new DataColumn("ReportID", typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnReportID);
                this.columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTitle);
                this.columnURL = new DataColumn("URL", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnURL);
            }

            public FavoritesRow NewFavoritesRow()
            {
                return (FavoritesRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FavoritesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FavoritesRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.FavoritesRowChanged != null)
                {
                    this.FavoritesRowChanged(this, new FavoritesRowChangeEvent((FavoritesRow)e.Row, e.Action));
                }
            }

            public void RemoveFavoritesRow(FavoritesRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the Favorites table.</summary>
        public partial class FavoritesRow : DataRow
        {
            private FavoritesDataTable tableFavorites;

            internal FavoritesRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableFavorites = (FavoritesDataTable)this.Table;
            }

            public Guid FavoriteID
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableFavorites.FavoriteIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FavoriteID' in table 'Favorites' is DBNull.", e);
                    }
                }
                set { this[this.tableFavorites.FavoriteIDColumn] = value; }
            }

            public int UserID
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableFavorites.UserIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'UserID' in table 'Favorites' is DBNull.", e);
                    }
                }
                set { this[this.tableFavorites.UserIDColumn] = value; }
            }

            public Guid ReportID
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableFavorites.ReportIDColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ReportID' in table 'Favorites' is DBNull.", e);
                    }
                }
                set { this[this.tableFavorites.ReportIDColumn] = value; }
            }

            public string Title
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableFavorites.TitleColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Title' in table 'Favorites' is DBNull.", e);
                    }
                }
                set { this[this.tableFavorites.TitleColumn] = value; }
            }

            public string URL
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableFavorites.URLColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'URL' in table 'Favorites' is DBNull.", e);
                    }
                }
                set { this[this.tableFavorites.URLColumn] = value; }
            }

            public bool IsFavoriteIDNull()
            {
                return this.IsNull(this.tableFavorites.FavoriteIDColumn);
            }

            public void SetFavoriteIDNull()
            {
                this[this.tableFavorites.FavoriteIDColumn] = Convert.DBNull;
            }

            public bool IsUserIDNull()
            {
                return this.IsNull(this.tableFavorites.UserIDColumn);
            }

            public void SetUserIDNull()
            {
                this[this.tableFavorites.UserIDColumn] = Convert.DBNull;
            }

            public bool IsReportIDNull()
            {
                return this.IsNull(this.tableFavorites.ReportIDColumn);
            }

            public void SetReportIDNull()
            {
                this[this.tableFavorites.ReportIDColumn] = Convert.DBNull;
            }

            public bool IsTitleNull()
            {
                return this.IsNull(this.tableFavorites.TitleColumn);
            }

            public void SetTitleNull()
            {
                this[this.tableFavorites.TitleColumn] = Convert.DBNull;
            }

            public bool IsURLNull()
            {
                return this.IsNull(this.tableFavorites.URLColumn);
            }

            public void SetURLNull()
            {
                this[this.tableFavorites.URLColumn] = Convert.DBNull;
            }
        }

        /// <summary>Event data of a change to a FavoritesRow.</summary>
        public class FavoritesRowChangeEvent : EventArgs
        {
            private FavoritesRow eventRow;
            private DataRowAction eventAction;

            public FavoritesRowChangeEvent(FavoritesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public FavoritesRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }
    }
}
