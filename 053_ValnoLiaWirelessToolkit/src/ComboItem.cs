using System.ComponentModel;

namespace ValnoLia.Wireless.Toolkit
{
    /// <summary>
    /// One entry of a toolkit combo box: the record's id, the text shown and the record itself.
    /// In a combo with check boxes, IsChecked tells whether the entry is selected.
    /// </summary>
    public class ComboItem : INotifyPropertyChanged
    {
        private bool _isChecked;

        public ComboItem()
        {
        }

        public ComboItem(int id)
        {
            this.ID = id;
        }

        public ComboItem(int id, string text)
        {
            this.ID = id;
            this.Text = text;
        }

        public ComboItem(int id, string text, object tag)
        {
            this.ID = id;
            this.Text = text;
            this.Tag = tag;
        }

        public int ID { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// The record the entry stands for (a data row, a contract object...).
        /// </summary>
        public object Tag { get; set; }

        /// <summary>
        /// True while the entry is ticked in a combo with check boxes.
        /// </summary>
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked == value)
                    return;
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }

        public override string ToString()
        {
            return this.Text ?? string.Empty;
        }
    }
}
