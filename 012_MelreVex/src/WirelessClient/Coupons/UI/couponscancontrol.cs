/*
 * Wraps a text box so that finishing an entry with Return raises OnScan, and the listener reads
 * the entered text through ScanText. Return and Escape both then move keyboard focus to the
 * previous element, and only Return notifies.
 */
using System;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Markup;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// Interaction logic for CouponScanControl.xaml
    /// </summary>
    public partial class CouponScanControl : UserControl
    {
        #region Events

        public event EventHandler OnScan;

        #endregion

        #region Constructor

        public CouponScanControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public string ScanText
        {
            get { return txtScanText.Text; }
            set { txtScanText.Text = value; }
        }

        #endregion

        #region Control Events

        private void OnKeyDownHandler(object sender, KeyEventArgs e)
        {
            if(Key.Return == e.Key)
            {
                // OnScan is raised before focus moves away, so handlers see the text exactly as
                // typed. The sender is this control, not the inner text box.
                if (OnScan != null)
                    OnScan(this, new EventArgs());

                ((TextBox)sender).MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            }
            else if(Key.Escape == e.Key)
            {
                ((TextBox)sender).MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
            }
        }

        #endregion
    }
}
