using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;

namespace MelreVex.Wireless.Service.Facade.Interfaces
{
    /// <summary>
    /// A DataSet as a service returns it: carried as its XML with the schema, read back into a
    /// DataSet by <see cref="GetDataSet"/> or by an explicit cast.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DataSetResponse
    {
        public DataSetResponse()
        {
        }

        public DataSetResponse(DataSet dataSet)
        {
            if (dataSet == null)
                return;
            using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
                Xml = writer.ToString();
            }
        }

        /// <summary>The XML of the data set with its schema; null for no data.</summary>
        [DataMember]
        public string Xml { get; set; }

        /// <summary>A new DataSet read from the response (empty when there is no data).</summary>
        public DataSet GetDataSet()
        {
            DataSet dataSet = new DataSet();
            if (!string.IsNullOrEmpty(Xml))
            {
                using (StringReader reader = new StringReader(Xml))
                {
                    dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
                }
            }
            return dataSet;
        }

        public static explicit operator DataSet(DataSetResponse response)
        {
            return response == null ? null : response.GetDataSet();
        }
    }
}
