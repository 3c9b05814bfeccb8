/*
 * Runs one page of a tabbed wizard where the user picks a plan for the current item. Back, Next
 * and Start Over select tabs that the host assigns through Prev and Next. The wish-list button
 * hands off to PhoneChooserForm when that is the exact parent type, and otherwise selects WishTab.
 * Set CurrentItem and WishItems before calling onSelected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValnoLia.Client.PhoneChooser
{
    public partial class PlanSelectionPage : UserControl
    {
        public PlanSelectionPage()
        {
            InitializeComponent();
        }

        internal Infragistics.Win.UltraWinTabControl.UltraTab Prev { get; set; }

        internal Infragistics.Win.UltraWinTabControl.UltraTab Next { get; set; }

        internal Infragistics.Win.UltraWinTabControl.UltraTab WishTab { get; set; }

        internal CurrentItem CurrentItem { get; set; }

        internal List<CurrentItem> WishItems { get; set; }

        private void btnStartOver_Click(object sender, EventArgs e)
        {
            // Starting over selects the first tab of the control that owns Prev, so nothing
            // happens until Prev is assigned.
            if (Prev != null)
                Prev.TabControl.Tabs[0].Selected = true;
        }

        private void btnWishlist_Click(object sender, EventArgs e)
        {
            // The check compares exact types, so a form derived from PhoneChooserForm falls
            // through to WishTab.
            if (ParentForm != null && ParentForm.GetType() == typeof(PhoneChooserForm))
            {
                ((PhoneChooserForm)ParentForm).btnWishList_Click(sender, e);
            }
            else
            {
                if (WishTab != null)
                    WishTab.Selected = true;
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (Prev != null)
                Prev.Selected = true;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Next != null)
                Next.Selected = true;
        }

        internal void onSelected(bool forward)
        {
            // Suppose the wish list holds two phones, one with 3 accessories, and one
            // Accessories-mode entry with 2. Then nAccessories is 5 and nItems is 2, so the badge
            // shows 7.
            int nAccessories = WishItems.Where(ci => ci.Accessories != null).Select(ci => ci.Accessories.Count).Sum();
            int nItems = WishItems.Where(ci => ChooserMode.Accessories != ci.Mode).Count();
            btnWishList.Count = nItems + nAccessories;
            phoneData.Step = 0;

            if (CurrentItem.Mode == ChooserMode.MakePhonePayment)
            {
                label.Appearance.Image = ValnoLia.Client.PhoneChooser.Properties.Resources.PlanLabel;
                label.Size = label.ImageSize = new System.Drawing.Size(365, 40);
            }
            else
            {
                label.Appearance.Image = ValnoLia.Client.PhoneChooser.Properties.Resources.navigation_short_phone;
                label.Size = label.ImageSize = new System.Drawing.Size(200, 40);
            }
            // Both child controls get the same CurrentItem. The image and description refresh only
            // when moving forward.
            phoneImageAndDescr.CurrentItem = phoneData.CurrentItem = CurrentItem;
            if (forward) phoneImageAndDescr.refreshData();
            phoneData.refreshData();
        }

        private void phoneImageAndDescr_DataChanged()
        {
            this.phoneData.populatePlanSection();
            this.phoneData.populatePlanSection();
        }

    }
}
