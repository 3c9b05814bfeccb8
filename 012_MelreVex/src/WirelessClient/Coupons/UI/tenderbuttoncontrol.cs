/*
 * Displays a formatted total on a user control. Every assignment to TotalAmount copies the text
 * into the lbTotalTotal element and raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// Interaction logic for TenderButtonControl.xaml
    /// </summary>
    public partial class TenderButtonControl : UserControl, INotifyPropertyChanged
    {
        string totalAmount;

        public TenderButtonControl()
        {
            InitializeComponent();

            // Set after InitializeComponent because the setter writes to lbTotalTotal, which
            // exists only once the XAML is loaded.
            TotalAmount = string.Format("{0:c}", 0);
        }

        internal string TotalAmount
        {
            get { return totalAmount; }
            set {
                totalAmount = value;
                // The setter does not compare the new value with the old one, so assigning the
                // same string still raises a notification.
                lbTotalTotal.Text = value;
                NotifyPropertyChanged("TotalAmount");
            }
        }

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        internal void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
