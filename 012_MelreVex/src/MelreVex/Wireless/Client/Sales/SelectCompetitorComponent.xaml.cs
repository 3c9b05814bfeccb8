/*
 * Represents one competitor choice as a radio button paired with a text box: Data holds the
 * competitor's ID and the text box holds its name. The readOnly constructor flag disables the box,
 * and ReadOnly reads that state back. Checking the radio button moves focus into the box when it
 * is editable, and a mouse press on the box checks the radio button.
 */
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// SelectCompetitorComponent.xaml 的交互逻辑
    /// </summary>
    public partial class SelectCompetitorComponent : UserControl
    {
        public SelectCompetitorComponent()
        {
            InitializeComponent();
        }

        public SelectCompetitorComponent(bool readOnly, int data)
            : this()
        {
            Data = data;
            txtCompetitor.IsEnabled = !readOnly;
        }

        public SelectCompetitorComponent(bool readOnly, int data, bool selected)
            : this()
        {
            Data = data;
            txtCompetitor.IsEnabled = !readOnly;
            radioBtn.IsChecked = selected;
        }

        public bool ReadOnly
        {
            get { return !txtCompetitor.IsEnabled; }
        }

        public bool Selected
        {
            // An indeterminate (null) IsChecked counts as not selected.
            get { return radioBtn.IsChecked.HasValue ? radioBtn.IsChecked.Value : false; }
            set { radioBtn.IsChecked = value; }
        }

        public string Text
        {
            get { return txtCompetitor.Text; }
            set { txtCompetitor.Text = value; }
        }

        public int Data { get; private set; }

        private void radioBtn_Checked(object sender, RoutedEventArgs e)
        {
            if (txtCompetitor.IsEnabled)
            {
                // Focus is queued at ApplicationIdle priority, so it runs after pending input and
                // layout work instead of inside the Checked handler.
                Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new ThreadStart(delegate { txtCompetitor.Focus(); }));
            }
        }

        private void txtCompetitor_MouseDown(object sender, MouseButtonEventArgs e)
        {
            radioBtn.IsChecked = true;
        }
    }
}
