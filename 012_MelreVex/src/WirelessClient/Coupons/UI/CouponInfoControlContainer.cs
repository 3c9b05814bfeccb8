/*
 * Hosts a coupon info control and records its height in device pixels once loaded, so
 * ContentHeight gives the real pixel size rather than WPF's device-independent units. Until Loaded
 * runs, ContentHeight reports 100.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;

namespace WirelessClient.Coupons.UI
{
    /// <summary>
    /// public UserControl
    /// </summary>
    public partial class CouponInfoControlContainer : UserControl
    {
        public CouponInfoControlContainer()
        {
            this.InitializeComponent();
        }

        private int _contentHeight = 100;

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            _contentHeight = Convert.ToInt32(this.GetElementPixelSize(this.CouponInfoCtrl).Height);
        }

        public int ContentHeight
        {
            get { return _contentHeight; }
        }

        /// <summary>
        /// Converts the element's desired size with the display's device transform, so at 150
        /// percent scaling a height of 100 units becomes 150 pixels. An element outside any visual
        /// tree takes the transform from a temporary HwndSource, and an element not yet measured is
        /// first measured without size limits.
        /// </summary>
        public Size GetElementPixelSize(UIElement element)
        {
            Matrix transformToDevice;
            var source = PresentationSource.FromVisual(element);
            if (source != null)
                transformToDevice = source.CompositionTarget.TransformToDevice;
            else
            {
                using (var source1 = new HwndSource(new HwndSourceParameters("")))
                    transformToDevice = source1.CompositionTarget.TransformToDevice;
            }

            if (element.DesiredSize == new Size())
            {
                element.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
            }
            return (Size)transformToDevice.Transform((Vector)element.DesiredSize);
        }


    }
}
