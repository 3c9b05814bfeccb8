using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.LocationSeasons.Contract
{
    /// <summary>
    /// Payload of the service facade (ValnoLia.Service.Contract.IServiceFacade known type); tables and columns as LocationSeasonsManager.cs read and write them.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("LocationSeasonsSchema")]
    public partial class LocationSeasonsSchema : DataSet
    {
        private LocationTableDataTable tableLocationTable;
        private PropogatorTypeTableDataTable tablePropogatorTypeTable;

        public LocationSeasonsSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected LocationSeasonsSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["LocationTable"] != null)
                {
                    base.Tables.Add(new LocationTableDataTable(ds.Tables["LocationTable"]));
                }
                if (ds.Tables["PropogatorTypeTable"] != null)
                {
                    base.Tables.Add(new PropogatorTypeTableDataTable(ds.Tables["PropogatorTypeTable"]));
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
        public LocationTableDataTable LocationSeasonsTable
        {
            get { return this.tableLocationTable; }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PropogatorTypeTableDataTable PropogatorTypeTable
        {
            get { return this.tablePropogatorTypeTable; }
        }

        public override DataSet Clone()
        {
            LocationSeasonsSchema cln = (LocationSeasonsSchema)base.Clone();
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
            this.tableLocationTable = (LocationTableDataTable)base.Tables["LocationTable"];
            if (initTable && this.tableLocationTable != null)
            {
                this.tableLocationTable.InitVars();
            }
            this.tablePropogatorTypeTable = (PropogatorTypeTableDataTable)base.Tables["PropogatorTypeTable"];
            if (initTable && this.tablePropogatorTypeTable != null)
            {
                this.tablePropogatorTypeTable.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "LocationSeasonsSchema";
            this.Namespace = "http://tempuri.org/LocationSeasonsSchema.xsd";
            this.EnforceConstraints = true;
            this.tableLocationTable = new LocationTableDataTable();
            base.Tables.Add(this.tableLocationTable);
            this.tablePropogatorTypeTable = new PropogatorTypeTableDataTable();
            base.Tables.Add(this.tablePropogatorTypeTable);
        }

        public delegate void LocationTableRowChangeEventHandler(object sender, LocationTableRowChangeEvent e);

        public delegate void PropogatorTypeTableRowChangeEventHandler(object sender, PropogatorTypeTableRowChangeEvent e);

        /// <summary>The LocationTable table.</summary>
        [Serializable]
        public partial class LocationTableDataTable : TypedTableBase<LocationTableRow>
        {

            public LocationTableDataTable()
            {
                this.TableName = "LocationTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal LocationTableDataTable(DataTable table)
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

            protected LocationTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public LocationTableRow this[int index]
            {
                get { return (LocationTableRow)this.Rows[index]; }
            }

            public event LocationTableRowChangeEventHandler LocationTableRowChanged;

            public void AddLocationTableRow(LocationTableRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                LocationTableDataTable cln = (LocationTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new LocationTableDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                // A season of a location (the columns the server answers and reads back).
                this.Columns.Add(new DataColumn("ID", typeof(int), null, MappingType.Element));
                this.Columns.Add(new DataColumn("LocationID", typeof(int), null, MappingType.Element));
                this.Columns.Add(new DataColumn("SeasonName", typeof(string), null, MappingType.Element));
                this.Columns.Add(new DataColumn("StartDate", typeof(DateTime), null, MappingType.Element));
                this.Columns.Add(new DataColumn("EndDate", typeof(DateTime), null, MappingType.Element));
            }

            public LocationTableRow NewLocationTableRow()
            {
                return (LocationTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LocationTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LocationTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.LocationTableRowChanged != null)
                {
                    this.LocationTableRowChanged(this, new LocationTableRowChangeEvent((LocationTableRow)e.Row, e.Action));
                }
            }

            public void RemoveLocationTableRow(LocationTableRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>The PropogatorTypeTable table.</summary>
        [Serializable]
        public partial class PropogatorTypeTableDataTable : TypedTableBase<PropogatorTypeTableRow>
        {

            public PropogatorTypeTableDataTable()
            {
                this.TableName = "PropogatorTypeTable";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal PropogatorTypeTableDataTable(DataTable table)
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

            protected PropogatorTypeTableDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public PropogatorTypeTableRow this[int index]
            {
                get { return (PropogatorTypeTableRow)this.Rows[index]; }
            }

            public event PropogatorTypeTableRowChangeEventHandler PropogatorTypeTableRowChanged;

            public void AddPropogatorTypeTableRow(PropogatorTypeTableRow row)
            {
                this.Rows.Add(row);
            }

            public PropogatorTypeTableRow AddPropogatorTypeTableRow(int PropogatorType)
            {
                PropogatorTypeTableRow row = (PropogatorTypeTableRow)this.NewRow();
                row["PropogatorType"] = PropogatorType;
                this.Rows.Add(row);
                return row;
            }

            public override DataTable Clone()
            {
                PropogatorTypeTableDataTable cln = (PropogatorTypeTableDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new PropogatorTypeTableDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
                this.Columns.Add(new DataColumn("PropogatorType", typeof(int), null, MappingType.Element));
            }

            public PropogatorTypeTableRow NewPropogatorTypeTableRow()
            {
                return (PropogatorTypeTableRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PropogatorTypeTableRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PropogatorTypeTableRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.PropogatorTypeTableRowChanged != null)
                {
                    this.PropogatorTypeTableRowChanged(this, new PropogatorTypeTableRowChangeEvent((PropogatorTypeTableRow)e.Row, e.Action));
                }
            }

            public void RemovePropogatorTypeTableRow(PropogatorTypeTableRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the LocationTable table.</summary>
        public partial class LocationTableRow : DataRow
        {
            private LocationTableDataTable tableLocationTable;

            internal LocationTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableLocationTable = (LocationTableDataTable)this.Table;
            }
        }

        /// <summary>One row of the PropogatorTypeTable table.</summary>
        public partial class PropogatorTypeTableRow : DataRow
        {
            private PropogatorTypeTableDataTable tablePropogatorTypeTable;

            internal PropogatorTypeTableRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tablePropogatorTypeTable = (PropogatorTypeTableDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a LocationTableRow.</summary>
        public class LocationTableRowChangeEvent : EventArgs
        {
            private LocationTableRow eventRow;
            private DataRowAction eventAction;

            public LocationTableRowChangeEvent(LocationTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public LocationTableRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>Event data of a change to a PropogatorTypeTableRow.</summary>
        public class PropogatorTypeTableRowChangeEvent : EventArgs
        {
            private PropogatorTypeTableRow eventRow;
            private DataRowAction eventAction;

            public PropogatorTypeTableRowChangeEvent(PropogatorTypeTableRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PropogatorTypeTableRow Row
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
