namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// One entry of a toolkit combo box: the record's id, the text shown and the record itself.
    /// </summary>
    public class ComboItem
    {
        public ComboItem()
        {
        }

        public ComboItem(int id, string text)
        {
            this.ID = id;
            this.Text = text;
        }

        public int ID { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// The record the entry stands for (a data row, a contract object...).
        /// </summary>
        public object Tag { get; set; }

        public override string ToString()
        {
            return this.Text ?? string.Empty;
        }
    }
}
