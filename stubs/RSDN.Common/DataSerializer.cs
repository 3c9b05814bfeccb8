// Stand-in for RSDN.Common (not the original library): DataSerializer, which turns the bytes a service
// sends back into a DataSet.
using System;
using System.Data;
using System.IO;

namespace RSDN.Common
{
    /// <summary>
    /// Reads DataSets from bytes. In this stand-in the bytes are the DataSet's XML with its schema
    /// inline (what DataSet.WriteXml(stream, XmlWriteMode.WriteSchema) writes).
    /// </summary>
    public static class DataSerializer
    {
        /// <summary>
        /// Reads a DataSet from the stream, from its current position.
        /// </summary>
        public static DataSet DeserializeDataSet(Stream stream)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));

            var dataSet = new DataSet();
            dataSet.ReadXml(stream, XmlReadMode.ReadSchema);
            return dataSet;
        }

        /// <summary>
        /// Reads a DataSet from the bytes; null bytes give null.
        /// </summary>
        public static DataSet ByteArray2DataSet(byte[] data)
        {
            if (data == null)
                return null;

            using (var stream = new MemoryStream(data, false))
                return DeserializeDataSet(stream);
        }

        /// <summary>
        /// Reads a DataSet whose date and time values were written in UTC; they come back in local
        /// time. Values of columns whose DateTimeMode is Unspecified carry no zone in the XML, so
        /// they are taken as UTC and turned into local time; the other modes carry their zone and
        /// are read as it says. Null bytes give null.
        /// </summary>
        public static DataSet UTCByteArray2DataSet(byte[] data)
        {
            DataSet dataSet = ByteArray2DataSet(data);
            if (dataSet == null)
                return null;

            foreach (DataTable table in dataSet.Tables)
            {
                foreach (DataColumn column in table.Columns)
                {
                    if (column.DataType != typeof(DateTime) || column.ReadOnly || column.DateTimeMode != DataSetDateTime.Unspecified)
                        continue;

                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState == DataRowState.Deleted || row[column] is DBNull)
                            continue;

                        var value = (DateTime)row[column];
                        row[column] = DateTime.SpecifyKind(value, DateTimeKind.Utc).ToLocalTime();
                    }
                }
                table.AcceptChanges();
            }
            return dataSet;
        }
    }
}
