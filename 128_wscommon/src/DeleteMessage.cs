using System.Xml;

namespace wscommon
{
    /// <summary>
    /// Deletes rows of a table: DELETE FROM Name WHERE Where, run by the server.
    /// </summary>
    public class DeleteMessage : RequestMessage
    {
        /// <summary>The request type of a table delete.</summary>
        public const string REQUEST_TYPE = "delete";

        private string v_Where;

        public DeleteMessage(string tableName)
            : base(REQUEST_TYPE, tableName)
        {
        }

        /// <summary>The rows to delete, as the caller wrote the condition.</summary>
        public string Where
        {
            get { return v_Where; }
            set { v_Where = value; }
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("Message", "Delete");
        }

        protected override void WriteElements(XmlWriter writer)
        {
            if (!string.IsNullOrEmpty(v_Where))
            {
                writer.WriteElementString("Where", v_Where);
            }
        }

        protected override void ReadExtra(XmlElement root)
        {
            v_Where = ReadElementText(root, "Where");
        }
    }
}
