using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.DRANONO
{
    /// <summary>
    /// Result of ITMOService.ExportGetInfo: the carrier's postpaid product catalog (TMOProductCatalog) with the columns the catalog export writes to Excel.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("DRANONOExportSchema")]
    public partial class DRANONOExportSchema : DataSet
    {
        private TMOProductCatalogDataTable tableTMOProductCatalog;

        public DRANONOExportSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected DRANONOExportSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["TMOProductCatalog"] != null)
                {
                    base.Tables.Add(new TMOProductCatalogDataTable(ds.Tables["TMOProductCatalog"]));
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
        public TMOProductCatalogDataTable TMOProductCatalog
        {
            get { return this.tableTMOProductCatalog; }
        }

        public override DataSet Clone()
        {
            DRANONOExportSchema cln = (DRANONOExportSchema)base.Clone();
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
            this.tableTMOProductCatalog = (TMOProductCatalogDataTable)base.Tables["TMOProductCatalog"];
            if (initTable && this.tableTMOProductCatalog != null)
            {
                this.tableTMOProductCatalog.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DRANONOExportSchema";
            this.Namespace = "http://tempuri.org/DRANONOExportSchema.xsd";
            this.EnforceConstraints = true;
            this.tableTMOProductCatalog = new TMOProductCatalogDataTable();
            base.Tables.Add(this.tableTMOProductCatalog);
        }

        public delegate void TMOProductCatalogRowChangeEventHandler(object sender, TMOProductCatalogRowChangeEvent e);

        /// <summary>The TMOProductCatalog table.</summary>
        [Serializable]
        public partial class TMOProductCatalogDataTable : TypedTableBase<TMOProductCatalogRow>
        {
            private DataColumn columnProductType;
            private DataColumn columnProductCode;
            private DataColumn columnIsBundledPlan;
            private DataColumn columnIncludedPOCode;
            private DataColumn columnIncludedPOMRC;
            private DataColumn columnIsValuePlan;
            private DataColumn columnIsBanLevelSOCPO;

            public TMOProductCatalogDataTable()
            {
                this.TableName = "TMOProductCatalog";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal TMOProductCatalogDataTable(DataTable table)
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

            protected TMOProductCatalogDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            public DataColumn ProductTypeColumn
            {
                get { return this.columnProductType; }
            }

            public DataColumn ProductCodeColumn
            {
                get { return this.columnProductCode; }
            }

            public DataColumn IsBundledPlanColumn
            {
                get { return this.columnIsBundledPlan; }
            }

            public DataColumn IncludedPOCodeColumn
            {
                get { return this.columnIncludedPOCode; }
            }

            public DataColumn IncludedPOMRCColumn
            {
                get { return this.columnIncludedPOMRC; }
            }

            public DataColumn IsValuePlanColumn
            {
                get { return this.columnIsValuePlan; }
            }

            public DataColumn IsBanLevelSOCPOColumn
            {
                get { return this.columnIsBanLevelSOCPO; }
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public TMOProductCatalogRow this[int index]
            {
                get { return (TMOProductCatalogRow)this.Rows[index]; }
            }

            public event TMOProductCatalogRowChangeEventHandler TMOProductCatalogRowChanged;

            public void AddTMOProductCatalogRow(TMOProductCatalogRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                TMOProductCatalogDataTable cln = (TMOProductCatalogDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new TMOProductCatalogDataTable();
            }

            internal void InitVars()
            {
                this.columnProductType = base.Columns["ProductType"];
                this.columnProductCode = base.Columns["ProductCode"];
                this.columnIsBundledPlan = base.Columns["IsBundledPlan"];
                this.columnIncludedPOCode = base.Columns["IncludedPOCode"];
                this.columnIncludedPOMRC = base.Columns["IncludedPOMRC"];
                this.columnIsValuePlan = base.Columns["IsValuePlan"];
                this.columnIsBanLevelSOCPO = base.Columns["IsBanLevelSOCPO"];
            }

            private void InitClass()
            {
                this.columnProductType = new DataColumn("ProductType", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProductType);
                this.columnProductCode = new DataColumn("ProductCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnProductCode);
                this.columnIsBundledPlan = new DataColumn("IsBundledPlan", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsBundledPlan);
                this.columnIncludedPOCode = new DataColumn("IncludedPOCode", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIncludedPOCode);
                this.columnIncludedPOMRC = new DataColumn("IncludedPOMRC", typeof(decimal), null, MappingType.Element);
                base.Columns.Add(this.columnIncludedPOMRC);
                this.columnIsValuePlan = new DataColumn("IsValuePlan", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsValuePlan);
                this.columnIsBanLevelSOCPO = new DataColumn("IsBanLevelSOCPO", typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsBanLevelSOCPO);
            }

            public TMOProductCatalogRow NewTMOProductCatalogRow()
            {
                return (TMOProductCatalogRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TMOProductCatalogRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TMOProductCatalogRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.TMOProductCatalogRowChanged != null)
                {
                    this.TMOProductCatalogRowChanged(this, new TMOProductCatalogRowChangeEvent((TMOProductCatalogRow)e.Row, e.Action));
                }
            }

            public void RemoveTMOProductCatalogRow(TMOProductCatalogRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the TMOProductCatalog table.</summary>
        public partial class TMOProductCatalogRow : DataRow
        {
            private TMOProductCatalogDataTable tableTMOProductCatalog;

            internal TMOProductCatalogRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableTMOProductCatalog = (TMOProductCatalogDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a TMOProductCatalogRow.</summary>
        public class TMOProductCatalogRowChangeEvent : EventArgs
        {
            private TMOProductCatalogRow eventRow;
            private DataRowAction eventAction;

            public TMOProductCatalogRowChangeEvent(TMOProductCatalogRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public TMOProductCatalogRow Row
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
