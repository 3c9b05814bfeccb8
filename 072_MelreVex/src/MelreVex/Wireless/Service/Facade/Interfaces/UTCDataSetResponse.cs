using System;
using System.Data;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// A DataSet a service returns with its date and time columns held in UTC, so that the
    /// client and the server read the same moment whatever their time zones.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class UTCDataSetResponse : DataSet
    {
        public UTCDataSetResponse()
        {
        }

        /// <summary>
        /// Copies the tables of the data set, their date and time columns set to UTC.
        /// </summary>
        public UTCDataSetResponse(DataSet dataSet)
        {
            if (dataSet == null)
                return;
            DataSetName = dataSet.DataSetName;
            foreach (DataTable source in dataSet.Tables)
            {
                DataTable table = source.Clone();
                foreach (DataColumn column in table.Columns)
                {
                    if (column.DataType == typeof(DateTime))
                        column.DateTimeMode = DataSetDateTime.Utc;
                }
                foreach (DataRow row in source.Rows)
                {
                    table.ImportRow(row);
                }
                Tables.Add(table);
            }
        }

        protected UTCDataSetResponse(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
