using System.Xml;

namespace wscommon
{
    /// <summary>
    /// Updates rows of a table: UPDATE Name SET (the parameters set with setParameter) WHERE
    /// Where, run by the server.
    /// </summary>
    public class UpdateMessage : RequestMessage
    {
        /// <summary>The request type of a table update.</summary>
        public const string REQUEST_TYPE = "update";

        private string v_Where;

        public UpdateMessage(string tableName)
            : base(REQUEST_TYPE, tableName)
        {
        }

        /// <summary>The rows to update, as the caller wrote the condition.</summary>
        public string Where
        {
            get { return v_Where; }
            set { v_Where = value; }
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("Message", "Update");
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
