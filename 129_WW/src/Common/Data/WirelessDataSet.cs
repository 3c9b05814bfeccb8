using System;
using System.ComponentModel;
using System.Data;

namespace WW.Common.Data
{
    /// <summary>
    /// The client's typed DataSet: the tables, typed rows and relations that the client loads from the
    /// server and keeps for the session (user profile, stores, carriers, company, services, ...).
    /// </summary>
    [Serializable]
    [DesignerCategory("code")]
    public partial class WirelessDataSet : DataSet
    {
        public WirelessDataSet()
        {
            DataSetName = "WirelessDataSet";
            InitTables();
            InitRelations();
        }

        partial void InitTables();

        partial void InitRelations();
    }
}
