using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    /// <summary>
    /// The client's typed DataSet: the tables, typed rows and relations that the client loads from the
    /// server and keeps for the session (user profile, stores, carriers, company, services, ...).
    /// Rows arrive by <see cref="CDataSetUtils.MergeColumnDataTypeAware"/>, Merge or ReadXml.
    /// </summary>
    [DesignerCategory("code")]
    public partial class WirelessDataSet : DataSet
    {
        public WirelessDataSet()
        {
            DataSetName = "WirelessDataSet";
            BeginInit();
            InitTables();
            InitRelations();
            EndInit();
        }

        public override DataSet Clone()
        {
            WirelessDataSet clone = (WirelessDataSet)base.Clone();
            clone.InitVars();
            return clone;
        }

        partial void InitTables();

        partial void InitRelations();

        partial void InitVars();
    }
}
