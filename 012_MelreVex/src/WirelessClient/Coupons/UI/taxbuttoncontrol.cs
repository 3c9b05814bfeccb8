/*
 * Shows a tax amount and a tax-included indicator. Each property setter writes straight to its
 * named XAML element and then raises PropertyChanged. The constructor sets both properties after
 * InitializeComponent, so the elements already exist, and the control starts with no tax included
 * and a zero currency amount.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// Interaction logic for TaxButtonControl.xaml
    /// </summary>
    public partial class TaxButtonControl : UserControl, INotifyPropertyChanged
    {
        bool isTaxIncluded;
        string taxAmount;

        public TaxButtonControl()
        {
            InitializeComponent();

            IsTaxIncluded = false;
            // {0:c} formats zero as currency in the current culture, for example $0.00 under
            // en-US.
            TaxAmount = string.Format("{0:c}", 0);
        }

        internal bool IsTaxIncluded
        {
            get { return isTaxIncluded; }
            set { 
                isTaxIncluded = value;
                // Hidden rather than Collapsed keeps the image's layout space, so the control does
                // not resize when tax inclusion toggles.
                imgTaxIncluded.Visibility = isTaxIncluded ? Visibility.Visible : Visibility.Hidden ;
                NotifyPropertyChanged("IsTaxIncluded");
            }
        }

        internal string TaxAmount
        {
            get { return taxAmount; }
            set {
                taxAmount = value;
                lbTaxAmount.Text = value;
                NotifyPropertyChanged("TaxAmount");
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
