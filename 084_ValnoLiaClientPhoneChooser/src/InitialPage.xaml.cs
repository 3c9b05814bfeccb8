/*
 * A WPF start page whose four button handlers re-raise their clicks as plain EventHandler events,
 * so a hosting control can react to them without touching the buttons. The constructor also
 * removes locally set sizes from the control and its grid, so the page takes its size from
 * whatever container holds it, and asks for high-quality scaling of the top image.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace ValnoLia.Client.PhoneChooser
{
    /// <summary>
    /// Interaction logic for InitialPage.xaml
    /// </summary>
    public partial class InitialPage : UserControl
    {
        #region -- Constructors -------------------------------------------------
        public InitialPage()
        {
            InitializeComponent();

            // Clearing these local values lets the control and the grid fall back to sizing from
            // their container instead of fixed dimensions set in XAML.
            ClearValue(Window.SizeToContentProperty);
            grid.ClearValue(Grid.WidthProperty);
            grid.ClearValue(Grid.HeightProperty);
            // High-quality bitmap scaling keeps the top image smooth when the page is stretched or
            // shrunk.
            RenderOptions.SetBitmapScalingMode(topImage, BitmapScalingMode.HighQuality);
        }
        #endregion

        #region -- Methods ------------------------------------------------------
        #endregion

        #region -- Properties ---------------------------------------------------
        #endregion

        #region -- EventProperties ----------------------------------------------
        [BrowsableAttribute(true)]
        public event EventHandler WishList_Click;

        [BrowsableAttribute(true)]
        public event EventHandler Phone_Click;

        [BrowsableAttribute(true)]
        public event EventHandler PhoneAccessories_Click;

        [BrowsableAttribute(true)]
        public event EventHandler Accessories_Click;
        #endregion

        #region -- Events -------------------------------------------------------
        /// <summary>
        /// Each handler passes the original button sender and routed args through unchanged; the
        /// null check skips raising when nothing has subscribed.
        /// </summary>
        private void btnWishList_Click(object sender, RoutedEventArgs e)
        {
            if (WishList_Click != null) WishList_Click(sender, e);
        }

        private void btnPhone_Click(object sender, RoutedEventArgs e)
        {
            if (Phone_Click != null) Phone_Click(sender, e);
        }

        private void btnPhoneAccessories_Click(object sender, RoutedEventArgs e)
        {
            if (PhoneAccessories_Click != null) PhoneAccessories_Click(sender, e);
        }

        private void btnAccessories_Click(object sender, RoutedEventArgs e)
        {
            if (Accessories_Click != null) Accessories_Click(sender, e);
        }
        #endregion
    }
}
