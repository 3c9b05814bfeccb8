using System.Xml;

namespace wscommon
{
    /// <summary>
    /// Reads rows of a table or view: SELECT Select FROM Name WHERE Where ORDER BY sortingList,
    /// run by the server. Where and sortingList are sent as the caller wrote them.
    /// </summary>
    public class SelectMessage : RequestMessage
    {
        /// <summary>The request type of a table read.</summary>
        public const string REQUEST_TYPE = "select";

        private string v_Select = "*";
        private string v_Where;
        private string v_SortingList;

        /// <summary>Reads the table (or the FROM clause) given.</summary>
        public SelectMessage(string tableName)
            : base(REQUEST_TYPE, tableName)
        {
        }

        internal SelectMessage(string name, string requestType)
            : base(requestType, name)
        {
        }

        /// <summary>
        /// Runs name under the given request type (e.g. a procedure with "sp_execute") and returns
        /// its rows as the table returnTable.
        /// </summary>
        public SelectMessage(string name, string requestType, string returnTable)
            : base(requestType, name)
        {
            addReturnTable(returnTable);
        }

        /// <summary>The column list; "*" unless set.</summary>
        public string Select
        {
            get { return v_Select; }
            set { v_Select = string.IsNullOrEmpty(value) ? "*" : value; }
        }

        /// <summary>The row filter; null or empty reads every row.</summary>
        public string Where
        {
            get { return v_Where; }
            set { v_Where = value; }
        }

        /// <summary>The ORDER BY column list; null or empty leaves the order to the server.</summary>
        public string sortingList
        {
            get { return v_SortingList; }
            set { v_SortingList = value; }
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("Message", "Select");
        }

        protected override void WriteElements(XmlWriter writer)
        {
            writer.WriteElementString("Select", v_Select);
            if (!string.IsNullOrEmpty(v_Where))
            {
                writer.WriteElementString("Where", v_Where);
            }
            if (!string.IsNullOrEmpty(v_SortingList))
            {
                writer.WriteElementString("OrderBy", v_SortingList);
            }
        }

        protected override void ReadExtra(XmlElement root)
        {
            Select = ReadElementText(root, "Select");
            v_Where = ReadElementText(root, "Where");
            v_SortingList = ReadElementText(root, "OrderBy");
        }
    }
}
