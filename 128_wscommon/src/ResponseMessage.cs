using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace wscommon
{
    /// <summary>
    /// The server's answer to a RequestMessage, as XML text: a Status (0 = succeeded, otherwise an
    /// ApplicationProtocol error code), the StatusDetails text and the Data, which is usually the
    /// XML of a DataSet (read with DataSet.ReadXml) or a single returned value. A response made
    /// from a DataSet keeps its schema in Data and says so with IsResponseDataSet.
    /// </summary>
    /// <example>
    /// &lt;ResponseMessage Status="0"&gt;&lt;StatusDetails /&gt;&lt;Data&gt;&amp;lt;NewDataSet&amp;gt;...&lt;/Data&gt;&lt;/ResponseMessage&gt;
    /// </example>
    public class ResponseMessage
    {
        /// <summary>Root element of a response.</summary>
        public const string ROOT_ELEMENT = "ResponseMessage";

        /// <summary>The Status of a request the server carried out.</summary>
        public const long OperationSucceeded = 0;

        private long v_Status;
        private string v_StatusDetails = string.Empty;
        private string v_Data = string.Empty;
        private bool v_IsResponseDataSet;

        public ResponseMessage()
        {
        }

        /// <summary>A response with the given status and data text.</summary>
        public ResponseMessage(long status, string data)
        {
            v_Status = status;
            v_Data = data ?? string.Empty;
        }

        /// <summary>
        /// A response carrying a DataSet: Data holds its XML with the schema, IsResponseDataSet
        /// is true and GetDataSet reads it back with its column types.
        /// </summary>
        public ResponseMessage(long status, DataSet data)
        {
            v_Status = status;
            if (data != null)
            {
                using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
                {
                    data.WriteXml(writer, XmlWriteMode.WriteSchema);
                    v_Data = writer.ToString();
                }
                v_IsResponseDataSet = true;
            }
        }

        /// <summary>0 (OperationSucceeded) when the request was carried out, else an error code.</summary>
        public long Status
        {
            get { return v_Status; }
            set { v_Status = value; }
        }

        /// <summary>The server's text about the status (the error message on failure).</summary>
        public string StatusDetails
        {
            get { return v_StatusDetails; }
            set { v_StatusDetails = value ?? string.Empty; }
        }

        /// <summary>The returned data; empty when there is none.</summary>
        public string Data
        {
            get { return v_Data; }
        }

        /// <summary>True when Data is a DataSet written with its schema.</summary>
        public bool IsResponseDataSet
        {
            get { return v_IsResponseDataSet; }
        }

        /// <summary>
        /// Reads Data into a new DataSet (with the inline schema when there is one); an empty Data
        /// gives an empty DataSet.
        /// </summary>
        public DataSet GetDataSet()
        {
            DataSet result = new DataSet();
            if (!string.IsNullOrEmpty(v_Data))
            {
                using (StringReader reader = new StringReader(v_Data))
                {
                    result.ReadXml(reader, XmlReadMode.Auto);
                }
            }
            return result;
        }

        /// <summary>The response as XML text; RestoreObject reads it back.</summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(buffer, settings))
            {
                writer.WriteStartElement(ROOT_ELEMENT);
                writer.WriteAttributeString("Status", v_Status.ToString(CultureInfo.InvariantCulture));
                if (v_IsResponseDataSet)
                {
                    writer.WriteAttributeString("DataSet", "true");
                }
                writer.WriteElementString("StatusDetails", v_StatusDetails);
                writer.WriteElementString("Data", v_Data);
                writer.WriteEndElement();
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Reads a response from its XML text. Anything else, such as the "CONNECTION_LOST" marker
        /// that stands for a failed connection, throws FormatException (XmlException for broken
        /// XML); null throws ArgumentNullException.
        /// </summary>
        public static ResponseMessage RestoreObject(string message)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message");
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(message);
            XmlElement root = document.DocumentElement;
            if (root.Name != ROOT_ELEMENT)
            {
                throw new FormatException("Not a response message: <" + root.Name + ">.");
            }
            ResponseMessage result = new ResponseMessage();
            result.v_Status = long.Parse(root.GetAttribute("Status"), NumberStyles.Integer, CultureInfo.InvariantCulture);
            result.v_IsResponseDataSet = root.GetAttribute("DataSet") == "true";
            XmlElement details = root["StatusDetails"];
            result.v_StatusDetails = details == null ? string.Empty : details.InnerText;
            XmlElement data = root["Data"];
            result.v_Data = data == null ? string.Empty : data.InnerText;
            return result;
        }
    }
}
