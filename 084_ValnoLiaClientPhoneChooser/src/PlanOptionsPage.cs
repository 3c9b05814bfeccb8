using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;


namespace ValnoLia.Client.PhoneChooser
{
    using MelreVex.Wireless.Client.Sales;

    /// <summary>
    /// Plan Options page
    /// </summary>
    public partial class PlanOptionsPage : UserControl
    {
        /// <summary>
        /// Plan Options page constructor.
        /// </summary>
        public PlanOptionsPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Start Over button click.
        /// </summary>
        /// <param name="sender">Start Over button.</param>
        /// <param name="e">Event source.</param>
        private void btnStartOver_Click(object sender, EventArgs e)
        {
            if (Prev != null)
            {
                // Start Over jumps to the first tab of whatever tab control owns Prev.
                this.Prev.TabControl.Tabs[0].Selected = true;
            }
        }

        /// <summary>
        /// Wishlist button click
        /// </summary>
        /// <param name="sender">Wishlist button</param>
        /// <param name="e">Event source</param>
        private void btnWishlist_Click(object sender, EventArgs e)
        {
            // The exact type is compared, so a form derived from PhoneChooserForm falls through to
            // WishTab; with neither present the click does nothing.
            if (this.ParentForm != null && this.ParentForm.GetType() == typeof(PhoneChooserForm))
            {
                ((PhoneChooserForm)this.ParentForm).btnWishList_Click(sender, e);
            }
            else if (WishTab != null)
            {
                WishTab.Selected = true;
            }
        }

        /// <summary>
        /// Back button click.
        /// </summary>
        /// <param name="sender">Back button.</param>
        /// <param name="e">Event source.</param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (this.Prev != null)
            {
                this.Prev.Selected = true;
            }
        }

        /// <summary>
        /// Next button click.
        /// </summary>
        /// <param name="sender">Next button.</param>
        /// <param name="e">Event source.</param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Next != null)
            {
                this.Next.Selected = true;
            }
        }


        /// <summary>
        /// Plan Options changed.
        /// </summary>
        private void PlanOptionsChanged()
        {
            this.phoneData.populatePlanOptions();
        }

        /// <summary>
        /// Get or set the Previous button action tab.
        /// </summary>
        internal UltraTab Prev { get; set; }

        /// <summary>
        /// Get or set the Next button action tab.
        /// </summary>
        internal UltraTab Next { get; set; }

        /// <summary>
        /// Get or set the Wish tab
        /// </summary>
        internal UltraTab WishTab { get; set; }

        /// <summary>
        /// Current Item Group
        /// </summary>
        internal CurrentItem CurrentItem { get; set; }

        /// <summary>
        /// Get or set the device wish list items.
        /// </summary>
        internal List<CurrentItem> WishItems { get; set; }

        /// <summary>
        /// Plan Options page selected
        /// </summary>
        /// <param name="forward">Moving forward?</param>
        internal void onSelected(bool forward)
        {
            // for count on wishlist button
            int Accessories = WishItems.Where(ci => ci.Accessories != null).Select(ci => ci.Accessories.Count).Sum();
            // Devices are wish items in any mode but Accessories; the badge adds each item's
            // accessory count, with a null list counting as zero. Two phones, one holding 3
            // accessories, show 5. WishItems must be set before this runs.
            int Devices = WishItems.Count(ci => ChooserMode.Accessories != ci.Mode);
            btnWishList.Count = Devices + Accessories;

            phoneData.Step = 1;
            // CurrentItem must be set before selection; services get the 365-wide label, every
            // other mode the 200-wide one.
            if (this.CurrentItem.Mode == ChooserMode.Services)
            {
                label.Appearance.Image = Properties.Resources.ServiceLabel;
                label.Size = label.ImageSize = new System.Drawing.Size(365, 40);

            }
            else
            {
                label.Appearance.Image = Properties.Resources.navigation_short_phone;
                label.Size = label.ImageSize = new System.Drawing.Size(200, 40);
            }
            
            // The item is assigned before refreshData so the summary reads the current item.
            phoneData.CurrentItem = this.CurrentItem;
            phoneData.refreshData();

            // The picker is reloaded while the item has no plan options yet or the picker shows
            // another item, so the same item that already holds options keeps the picker as it was left.
            if (this.CurrentItem.PlanOptions == null || this.phChoicerPlanOptions.CurrentItem != this.CurrentItem)
            {
                this.phChoicerPlanOptions.CurrentItem = this.CurrentItem;
                this.phChoicerPlanOptions.refreshData();
            }


        }
    }
}
