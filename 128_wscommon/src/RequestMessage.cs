using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace wscommon
{
    /// <summary>
    /// A request to the back-office server, sent as the XML text of ToString through
    /// TransportFacade.CallSendToServer (or WirelessBaseForm.SendRequest). The request type says
    /// what the server does ("sp_execute" runs the stored procedure Name, "select", "insert",
    /// "update" and "delete" work on the table Name, a "Spec.Method" type calls that server
    /// operation); the parameters are sent in the order they were added, each with its CLR type
    /// so that RestoreObject reads back the same values.
    /// </summary>
    /// <example>
    /// &lt;RequestMessage Type="sp_execute" Name="spProductsTree"&gt;
    ///   &lt;Parameter Name="StoreID" Type="Int64"&gt;5&lt;/Parameter&gt;
    ///   &lt;Parameter Name="RETURN_TABLE" Type="String"&gt;ps_Products&lt;/Parameter&gt;
    ///   &lt;ReturnValue Name="ID" /&gt;
    /// &lt;/RequestMessage&gt;
    /// </example>
    public class RequestMessage
    {
        /// <summary>Root element of a request.</summary>
        public const string ROOT_ELEMENT = "RequestMessage";

        /// <summary>The parameter name under which the server returns a result table.</summary>
        public const string RETURN_TABLE = "RETURN_TABLE";

        private string v_RequestType;
        private string v_Name;
        private readonly List<KeyValuePair<string, object>> v_Parameters = new List<KeyValuePair<string, object>>();
        private readonly List<string> v_ReturnValues = new List<string>();

        /// <summary>
        /// A request that is a server operation by itself, e.g. "SalesSpec.RequestPublicKey".
        /// </summary>
        public RequestMessage(string requestType)
            : this(requestType, null)
        {
        }

        /// <summary>
        /// A request of the given type on the given object, e.g. ("sp_execute", "spProductsTree").
        /// </summary>
        public RequestMessage(string requestType, string name)
        {
            if (requestType == null)
            {
                throw new ArgumentNullException("requestType");
            }
            v_RequestType = requestType;
            v_Name = name;
        }

        /// <summary>
        /// The request type and the object name given as one array { type, name }.
        /// </summary>
        public RequestMessage(string[] typeAndName)
            : this(typeAndName[0], typeAndName.Length > 1 ? typeAndName[1] : null)
        {
        }

        /// <summary>
        /// A request whose type is one of the known request types.
        /// </summary>
        public RequestMessage(wscommon.values.NetRequestType requestType, string name)
            : this(requestType.ToString(), name)
        {
        }

        /// <summary>What the server does with the request ("sp_execute", "select", ...).</summary>
        public string RequestType
        {
            get { return v_RequestType; }
        }

        /// <summary>The procedure, table or query the request works on; null when there is none.</summary>
        public string Name
        {
            get { return v_Name; }
        }

        /// <summary>The parameters in the order they are sent; a name may repeat.</summary>
        public IList<KeyValuePair<string, object>> Parameters
        {
            get { return v_Parameters.AsReadOnly(); }
        }

        /// <summary>The output values asked back from the server.</summary>
        public IList<string> ReturnValues
        {
            get { return v_ReturnValues.AsReadOnly(); }
        }

        /// <summary>The names of the tables asked back (the RETURN_TABLE parameters).</summary>
        public IList<string> ReturnTables
        {
            get
            {
                List<string> tables = new List<string>();
                foreach (KeyValuePair<string, object> p in v_Parameters)
                {
                    if (p.Key == RETURN_TABLE && p.Value != null)
                    {
                        tables.Add(Convert.ToString(p.Value, CultureInfo.InvariantCulture));
                    }
                }
                return tables.AsReadOnly();
            }
        }

        /// <summary>
        /// Appends a parameter. The same name may be added more than once (several RETURN_TABLE);
        /// null is sent as DBNull.
        /// </summary>
        public void addParameter(string name, object value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            v_Parameters.Add(new KeyValuePair<string, object>(name, value ?? DBNull.Value));
        }

        /// <summary>
        /// Sets a parameter: replaces the value of the first parameter of that name, or appends it.
        /// </summary>
        public void setParameter(string name, object value)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            for (int i = 0; i < v_Parameters.Count; i++)
            {
                if (v_Parameters[i].Key == name)
                {
                    v_Parameters[i] = new KeyValuePair<string, object>(name, value ?? DBNull.Value);
                    return;
                }
            }
            addParameter(name, value);
        }

        /// <summary>
        /// The value of the first parameter of that name, or null when there is none.
        /// </summary>
        public object getParameter(string name)
        {
            foreach (KeyValuePair<string, object> p in v_Parameters)
            {
                if (p.Key == name)
                {
                    return p.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Asks the server to return a result table under this name (a RETURN_TABLE parameter).
        /// </summary>
        public void addReturnTable(string tableName)
        {
            addParameter(RETURN_TABLE, tableName);
        }

        /// <summary>
        /// Asks the server to return this output value; the response Data then holds it.
        /// </summary>
        public void addReturnValue(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            v_ReturnValues.Add(name);
        }

        /// <summary>
        /// The request as the XML text sent to the server.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(buffer, settings))
            {
                writer.WriteStartElement(ROOT_ELEMENT);
                writer.WriteAttributeString("Type", v_RequestType);
                if (v_Name != null)
                {
                    writer.WriteAttributeString("Name", v_Name);
                }
                WriteAttributes(writer);
                WriteElements(writer);
                foreach (KeyValuePair<string, object> p in v_Parameters)
                {
                    writer.WriteStartElement("Parameter");
                    writer.WriteAttributeString("Name", p.Key);
                    MessageValue.Write(writer, p.Value);
                    writer.WriteEndElement();
                }
                foreach (string returnValue in v_ReturnValues)
                {
                    writer.WriteStartElement("ReturnValue");
                    writer.WriteAttributeString("Name", returnValue);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            return buffer.ToString();
        }

        /// <summary>
        /// Attributes of the root element that a kind of request adds; a kind of request writes
        /// its "Message" attribute (Select, Insert, Update, Delete) here, which RestoreObject reads.
        /// </summary>
        protected virtual void WriteAttributes(XmlWriter writer)
        {
        }

        /// <summary>Elements before the parameters that a kind of request adds.</summary>
        protected virtual void WriteElements(XmlWriter writer)
        {
        }

        /// <summary>Reads back what WriteAttributes and WriteElements wrote.</summary>
        protected virtual void ReadExtra(XmlElement root)
        {
        }

        /// <summary>
        /// Reads a request from the text made by ToString: a SelectMessage, InsertMessage,
        /// UpdateMessage or DeleteMessage when the "Message" attribute names one, a RequestMessage
        /// otherwise.
        /// </summary>
        public static RequestMessage RestoreObject(string message)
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
                throw new FormatException("Not a request message: <" + root.Name + ">.");
            }
            string type = root.GetAttribute("Type");
            string name = root.HasAttribute("Name") ? root.GetAttribute("Name") : null;

            RequestMessage result;
            switch (root.GetAttribute("Message"))
            {
                case "Select":
                    result = new SelectMessage(name, type);
                    break;
                case "Insert":
                    result = new InsertMessage(name);
                    break;
                case "Update":
                    result = new UpdateMessage(name);
                    break;
                case "Delete":
                    result = new DeleteMessage(name);
                    break;
                default:
                    result = new RequestMessage(type, name);
                    break;
            }
            result.ReadExtra(root);
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                {
                    continue;
                }
                if (element.Name == "Parameter")
                {
                    result.v_Parameters.Add(new KeyValuePair<string, object>(element.GetAttribute("Name"), MessageValue.Read(element)));
                }
                else if (element.Name == "ReturnValue")
                {
                    result.v_ReturnValues.Add(element.GetAttribute("Name"));
                }
            }
            return result;
        }

        /// <summary>The text of the child element of that name, or null.</summary>
        protected static string ReadElementText(XmlElement root, string elementName)
        {
            XmlElement element = root[elementName];
            return element == null ? null : element.InnerText;
        }
    }
}
