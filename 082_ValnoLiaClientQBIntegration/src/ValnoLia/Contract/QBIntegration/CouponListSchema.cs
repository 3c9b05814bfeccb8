using System;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace ValnoLia.Contract.QBIntegration
{
    /// <summary>
    /// The coupon list of the coupon accounting page (CouponList table); the page builds it and reads no column of it yet.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlRoot("CouponListSchema")]
    public partial class CouponListSchema : DataSet
    {
        private CouponListDataTable tableCouponList;

        public CouponListSchema()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        protected CouponListSchema(SerializationInfo info, StreamingContext context)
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
                if (ds.Tables["CouponList"] != null)
                {
                    base.Tables.Add(new CouponListDataTable(ds.Tables["CouponList"]));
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
        public CouponListDataTable CouponList
        {
            get { return this.tableCouponList; }
        }

        public override DataSet Clone()
        {
            CouponListSchema cln = (CouponListSchema)base.Clone();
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
            this.tableCouponList = (CouponListDataTable)base.Tables["CouponList"];
            if (initTable && this.tableCouponList != null)
            {
                this.tableCouponList.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "CouponListSchema";
            this.Namespace = "http://tempuri.org/CouponListSchema.xsd";
            this.EnforceConstraints = true;
            this.tableCouponList = new CouponListDataTable();
            base.Tables.Add(this.tableCouponList);
        }

        public delegate void CouponListRowChangeEventHandler(object sender, CouponListRowChangeEvent e);

        /// <summary>The CouponList table.</summary>
        [Serializable]
        public partial class CouponListDataTable : TypedTableBase<CouponListRow>
        {

            public CouponListDataTable()
            {
                this.TableName = "CouponList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal CouponListDataTable(DataTable table)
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

            protected CouponListDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
                this.InitVars();
            }

            [System.ComponentModel.Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public CouponListRow this[int index]
            {
                get { return (CouponListRow)this.Rows[index]; }
            }

            public event CouponListRowChangeEventHandler CouponListRowChanged;

            public void AddCouponListRow(CouponListRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                CouponListDataTable cln = (CouponListDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new CouponListDataTable();
            }

            internal void InitVars()
            {
            }

            private void InitClass()
            {
            }

            public CouponListRow NewCouponListRow()
            {
                return (CouponListRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CouponListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CouponListRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (this.CouponListRowChanged != null)
                {
                    this.CouponListRowChanged(this, new CouponListRowChangeEvent((CouponListRow)e.Row, e.Action));
                }
            }

            public void RemoveCouponListRow(CouponListRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>One row of the CouponList table.</summary>
        public partial class CouponListRow : DataRow
        {
            private CouponListDataTable tableCouponList;

            internal CouponListRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableCouponList = (CouponListDataTable)this.Table;
            }
        }

        /// <summary>Event data of a change to a CouponListRow.</summary>
        public class CouponListRowChangeEvent : EventArgs
        {
            private CouponListRow eventRow;
            private DataRowAction eventAction;

            public CouponListRowChangeEvent(CouponListRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CouponListRow Row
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
