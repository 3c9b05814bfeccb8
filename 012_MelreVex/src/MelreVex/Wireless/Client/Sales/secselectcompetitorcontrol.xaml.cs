/*
 * Provides a serial coupon dialog body whose Accept and Cancel buttons, and Enter and Escape on
 * its canvas, raise OnAccept and OnCancel for the hosting form. Coupon is a plain property that
 * the host sets or reads. A press on the label starts a window drag through
 * SelectSerialCouponForm._istance.
 */
using ValnoLia.Wireless.Toolkit;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// SelectSerialCouponControl.xaml 的交互逻辑
    /// </summary>
    public partial class SelectSerialCouponControl : UserControl
    {
        public SelectSerialCouponControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Accept passes the control itself as sender, while Cancel forwards the button's sender.
        /// </summary>
        private void btnAccept_Click(object sender, RoutedEventArgs e)
        {
            if (OnAccept != null)
                OnAccept(this, new EventArgs());
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (OnCancel != null)
                OnCancel(sender, new EventArgs());
        }

        private void label1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectSerialCouponForm._istance.DragForm();
        }
        public Coupon Coupon { get; set; }
        public event EventHandler OnAccept;
        public event EventHandler OnCancel;

        private void Canvas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                OnAccept(this, new EventArgs());

            if (e.Key == Key.Escape)
            {
                OnCancel(sender, new EventArgs());
            }
        }
    }
}
