using System.Globalization;
using System.Xml;

namespace wscommon
{
    /// <summary>
    /// Inserts one row into a table: the columns are the parameters set with setParameter. With
    /// PrimaryKeyIncreament the server gives the key column PrimaryKey its next value; with
    /// ReturnType ReturnType.INSERTED the response Data holds the key of the new row.
    /// </summary>
    public class InsertMessage : RequestMessage
    {
        /// <summary>The request type of a table insert.</summary>
        public const string REQUEST_TYPE = "insert";

        private string v_PrimaryKey;
        private bool v_PrimaryKeyIncreament;
        private int v_ReturnType = wscommon.ReturnType.NONE;

        public InsertMessage(string tableName)
            : this(tableName, null)
        {
        }

        /// <summary>Inserts into tableName, whose key column is primaryKey.</summary>
        public InsertMessage(string tableName, string primaryKey)
            : base(REQUEST_TYPE, tableName)
        {
            v_PrimaryKey = primaryKey;
        }

        /// <summary>The key column of the table; null when not given.</summary>
        public string PrimaryKey
        {
            get { return v_PrimaryKey; }
        }

        /// <summary>True when the server gives the key column its next value.</summary>
        public bool PrimaryKeyIncreament
        {
            get { return v_PrimaryKeyIncreament; }
            set { v_PrimaryKeyIncreament = value; }
        }

        /// <summary>What the response Data holds: one of the ReturnType values.</summary>
        public int ReturnType
        {
            get { return v_ReturnType; }
            set { v_ReturnType = value; }
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("Message", "Insert");
            if (v_PrimaryKey != null)
            {
                writer.WriteAttributeString("PrimaryKey", v_PrimaryKey);
            }
            writer.WriteAttributeString("PrimaryKeyIncreament", v_PrimaryKeyIncreament ? "true" : "false");
            writer.WriteAttributeString("ReturnType", v_ReturnType.ToString(CultureInfo.InvariantCulture));
        }

        protected override void ReadExtra(XmlElement root)
        {
            v_PrimaryKey = root.HasAttribute("PrimaryKey") ? root.GetAttribute("PrimaryKey") : null;
            v_PrimaryKeyIncreament = root.GetAttribute("PrimaryKeyIncreament") == "true";
            int returnType;
            if (int.TryParse(root.GetAttribute("ReturnType"), NumberStyles.Integer, CultureInfo.InvariantCulture, out returnType))
            {
                v_ReturnType = returnType;
            }
        }
    }
}
