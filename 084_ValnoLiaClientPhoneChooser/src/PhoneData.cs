/*
 * Shows the current selection as a stacked summary: the phone and its price, a markup block for
 * the service plan, rows for plan options and accessories, and an MRC and total footer.
 * CurrentItem holds all the data. refreshData binds the price labels to it and calls
 * populatePlanOptions and populateAccessories, which match their row panels to CurrentItem's lists
 * by ID. Each of these also queues populatePlanSection through BeginInvoke, so the plan block is
 * rebuilt after the current call returns, possibly several times. The row delete callbacks remove
 * the item from CurrentItem's list, restack the rows below it and clear the matching price string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValnoLia.Localization;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;

namespace ValnoLia.Client.PhoneChooser
{
    public partial class PhoneData : LocalizationUserControlBase
    {
        public PhoneData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read by the populate methods and the delete handlers without a null check; only
        /// refreshData returns early when it is null.
        /// </summary>
        internal CurrentItem CurrentItem { get; set; }

        /// <summary>
        /// Highlights one caption: 0 for the selected plan, 1 for plan options and 2 for
        /// accessories. All three are cleared first, so any other value leaves none highlighted.
        /// </summary>
        internal int Step
        {
            set
            {
                lblPlanOptionsCaption.StyleSetName = lblAccessoriesCaption.StyleSetName = lblSelectedPlan.StyleSetName = string.Empty;
                if (value == 0)
                {
                    lblSelectedPlan.StyleSetName = "Select Filter Label";
                }
                else if (1 == value)
                {
                    lblPlanOptionsCaption.StyleSetName = "Select Filter Label";
                }
                else if (2 == value)
                {
                    lblAccessoriesCaption.StyleSetName = "Select Filter Label";
                }
            }
        }

        internal void refreshData()
        {
            if (CurrentItem == null) 
                return;

            phoneSelected.Height = 101; // fixes the phone name spacing between the first time switrhing from Accessories mode
            phoneSelected.PhoneName = CurrentItem.PhoneRow.ShortDescription;
            // A WinForms control rejects a second binding to the same property, so old bindings
            // are cleared before each rebind; the total and MRC labels below follow the same rule.
            phoneSelected.lPrice.DataBindings.Clear();

            // The plan caption, the plan block and the MRC line show only in Phone mode, while the
            // price under the phone name is hidden only in Accessories mode.
            bool v = pnlPOCaption.Visible = pnlPlan.Visible = lblMRC.Visible = lblMRCCaption.Visible = lblMRCEllipse.Visible = CurrentItem.Mode == ChooserMode.Phone;

            phoneSelected.lPrice.Visible = CurrentItem.Mode != ChooserMode.Accessories;

            if (CurrentItem.Mode == ChooserMode.Phone)
            {
                // In Phone mode the price follows SalePrice through the binding; in
                // PhoneAccessories mode it is assigned once from RetailPrice and does not track
                // later changes.
                phoneSelected.lPrice.DataBindings.Add("Text", CurrentItem, "SalePrice");
                pnlPlan.Height = 125;
            }
            else
            {
                if (CurrentItem.Mode == ChooserMode.PhoneAccessories)
                {
                    phoneSelected.Price = CurrentItem.RetailPrice;
                }
                pnlPlan.Height = 48;
            }

            // Posted to the message queue rather than called, so it runs after this method
            // finishes, and it needs the control's window handle to exist. The two populate calls
            // below queue it again.
            BeginInvoke(new ThreadStart(populatePlanSection));
            populatePlanOptions();
            populateAccessories();

            lblTotalPrice.DataBindings.Clear();
            lblTotalPrice.DataBindings.Add("Text", CurrentItem, "TotalPrice");

            lblMRC.DataBindings.Clear();
            lblMRC.DataBindings.Add("Text", CurrentItem, "MRCPrice");
        }

        internal void populatePlanSection()
        {
            if (CurrentItem.Mode == ChooserMode.Phone) // fix gap after cancel in accessories and finish with a device, then select device and plan process after Select Phone from left panel
            {
                // The label parses its value as markup, so a bare ampersand must be escaped. The
                // escaped "&amp;" counts toward the 23-character limit.
                string servicePlan = CurrentItem.ServicePlan.Replace("&", "&amp;");
                // Each of the three fields is wrapped separately by breakText once its escaped
                // length passes 23.
                if (servicePlan.Length > 23)
                {
                    servicePlan = breakText(servicePlan);
                }
                string term = CurrentItem.Term.Replace("&", "&amp;");
                if (term.Length > 23)
                {
                    term = breakText(term);
                }
                string contractType = CurrentItem.ContractType.Replace("&", "&amp;");
                if (contractType.Length > 23)
                {
                    contractType = breakText(contractType);
                }

                // The template receives the plan, term, contract type and fee in that order, and
                // the fee uses the current culture's currency format.
                lblPlanSection.Value = string.Format(Properties.Resources.PlanSecTemplate, servicePlan, term, contractType, CurrentItem.MonthlyFee.ToString("C"));
            }
            else
            {
                // Outside Phone mode the block shows the NoCarrier resource text instead.
                lblPlanSection.Value = Properties.Resources.NoCarrier;
            }

            lblPlanSection.CalcIdealSize();
            pnlPlan.Refresh();
        }

        internal void populatePlanOptions()
        {
            if (CurrentItem.PlanOptions != null)
            {
                var newPlanOptions = new List<PlanDetailForLeftPanel>();
                foreach (PlanOption po in CurrentItem.PlanOptions)
                {
                    // Rows are matched to options by ID, and every child of pnlPlans is cast to
                    // PlanDetailForLeftPanel, so no other control type may be added there.
                    if (!pnlPlans.Controls.Cast<PlanDetailForLeftPanel>()
                                                                             .Where(pd => po.ID == pd.CurrentItem.ID)
                                                                             .Any())
                    {
                        var planOption = new PlanDetailForLeftPanel(po, OnPlanDeleteItemClick);
                        newPlanOptions.Add(planOption);
                    }
                }

                // A second pass collects the rows whose ID no longer appears in PlanOptions, and
                // they are removed only after the loop.
                var itemsToDelete = new List<PlanDetailForLeftPanel>();
                foreach (PlanDetailForLeftPanel pd in pnlPlans.Controls)
                {
                    if (!CurrentItem.PlanOptions.Cast<PlanOption>().Where(po => po.ID == pd.CurrentItem.ID).Any())
                        itemsToDelete.Add(pd);
                }

                pnlPlans.SuspendLayout();
                foreach (PlanDetailForLeftPanel item in itemsToDelete)
                {
                    pnlPlans.Controls.Remove(item);
                }

                pnlPlans.Controls.AddRange(newPlanOptions.ToArray());
                // Rows are restacked from the top in collection order, each sized to its info
                // label height plus 10. Info heights of 30 and 45 give rows at 0 and 40, with the
                // next free position at 95.
                int top = 0;
                foreach (PlanDetailForLeftPanel panel in pnlPlans.Controls)
                {
                    panel.Top = top;
                    panel.Height = panel.lInfo.Height + 10;
                    top += panel.Height;
                }
                pnlPlans.ResumeLayout();
            }
            else
            {
                // The array snapshot is taken because disposing a control removes it from its
                // parent's collection while the loop runs.
                foreach (Control row in pnlPlans.Controls.Cast<Control>().ToArray()) row.Dispose();
                pnlPlans.Controls.Clear();
            }

            // lblMRC is bound to this property, so after the rows change it shows whatever
            // CurrentItem reports for this assignment.
            CurrentItem.MRCPrice = string.Empty;
            BeginInvoke(new ThreadStart(populatePlanSection));
        }

        internal void populateAccessories()
        {
            if (CurrentItem.Accessories != null)
            {
                var newPlanOptions = new List<ItemDetailForLeftPanel>();
                foreach (Accessory acc in CurrentItem.Accessories)
                {
                    var sel = pnlAccessContainer.Controls.Cast<ItemDetailForLeftPanel>()
                                           .Where(pd => acc.ID == pd.CurrentItem.ID).Any();
                    if (!sel)
                    {
                        // A new row shows the accessory's Price in Phone mode and its MSRP in any
                        // other mode. Existing rows are matched by ID, so they keep the price they
                        // were created with.
                        var itemDetail = new ItemDetailForLeftPanel(acc, 
                                             CurrentItem.Mode == ChooserMode.Phone ? acc.Price : acc.MSRP, 
                                             OnDeleteItemClick);
                        newPlanOptions.Add(itemDetail);
                    }
                }

                var itemsToDelete = new List<ItemDetailForLeftPanel>();
                foreach (ItemDetailForLeftPanel pd in pnlAccessContainer.Controls)
                {
                    if (!CurrentItem.Accessories.Cast<Accessory>().Where(ac => ac.ID == pd.CurrentItem.ID).Any())
                        itemsToDelete.Add(pd);
                }

                pnlAccessContainer.SuspendLayout();
                foreach (ItemDetailForLeftPanel item in itemsToDelete)
                {
                    pnlAccessContainer.Controls.Remove(item);
                }

                pnlAccessContainer.Controls.AddRange(newPlanOptions.ToArray());
                int top = 0;
                foreach (ItemDetailForLeftPanel panel in pnlAccessContainer.Controls)
                {
                    panel.Top = top;
                    panel.Height = panel.lInfo.Height + 10;
                    top += panel.Height;
                }
                pnlAccessContainer.ResumeLayout();
            }
            else
            {
                pnlAccessContainer.Controls.Clear();
            }

            // As with MRCPrice above, TotalPrice is reset after the accessory rows change, and
            // lblTotalPrice is bound to it.
            CurrentItem.TotalPrice = string.Empty;
            BeginInvoke(new ThreadStart(populatePlanSection));
        }

        /// <summary>
        /// Passed to each plan row as its delete callback; the row passes itself back.
        /// </summary>
        private void OnPlanDeleteItemClick(PlanDetailForLeftPanel sender)
        {
            CurrentItem.PlanOptions.Remove(sender.CurrentItem);
            // The index is read before removal, so afterwards it points at the row that followed
            // the deleted one.
            int index = pnlPlans.Controls.IndexOf(sender);
            pnlPlans.SuspendLayout();
            pnlPlans.Controls.Remove(sender);
            int top = 0;
            // Restacking starts below the preceding row. When the first row is deleted the rest
            // start at 0, and when the last is deleted the loop does nothing. For rows at 0, 40
            // and 95 with heights 40, 55 and 30, deleting the middle one moves the last row to 40.
            if (0 < index && index < pnlPlans.Controls.Count)
            {
                var panel = pnlPlans.Controls[index - 1] as PlanDetailForLeftPanel;
                top = panel.Top + panel.Height;
            }

            for (int i = index; i < pnlPlans.Controls.Count; i++)
            {
                var panel = pnlPlans.Controls[i] as PlanDetailForLeftPanel;
                panel.Top = top;
                panel.Height = panel.lInfo.Height + 10;
                top += panel.Height;
            }
            pnlPlans.ResumeLayout();
            CurrentItem.MRCPrice = string.Empty;
        }

        /// <summary>
        /// Same steps as OnPlanDeleteItemClick, applied to accessory rows, clearing TotalPrice
        /// instead of MRCPrice.
        /// </summary>
        private void OnDeleteItemClick(ItemDetailForLeftPanel sender)
        {
            CurrentItem.Accessories.Remove(sender.CurrentItem);
            int index = pnlAccessContainer.Controls.IndexOf(sender);
            pnlAccessContainer.SuspendLayout();
            pnlAccessContainer.Controls.Remove(sender);
            int top = 0;
            if (0 < index && index < pnlAccessContainer.Controls.Count)
            {
                var panel = pnlAccessContainer.Controls[index - 1] as ItemDetailForLeftPanel;
                top = panel.Top + panel.Height;
            }

            for (int i = index; i < pnlAccessContainer.Controls.Count; i++)
            {
                var panel = pnlAccessContainer.Controls[i] as ItemDetailForLeftPanel;
                panel.Top = top;
                panel.Height = panel.lInfo.Height + 10;
                top += panel.Height;
            }
            pnlAccessContainer.ResumeLayout();
            CurrentItem.TotalPrice = string.Empty;
        }

        /// <summary>
        /// Wraps long text by inserting "&lt;br/&gt;" between space-separated words. A break goes
        /// before a non-empty word when its length plus the text built so far exceeds a limit that
        /// starts at 12 and grows by 22 after each break, and the built text counts its tags and
        /// trailing spaces. "Unlimited Talk and Text Plus" becomes "Unlimited &lt;br/&gt;Talk and
        /// Text Plus ": 14 &gt; 12 breaks, then 33 stays under 34. A first word over 12 characters
        /// gets a leading break, and the result always ends with a space.
        /// </summary>
        private string breakText(string servicePlan)
        {
            string ServicePlanBreakLine = string.Empty;
            string[] aServicePlan = servicePlan.Split(' ');
            int x = 12;
            foreach (string item in aServicePlan)
            {
                if (item.Length + ServicePlanBreakLine.Length > x && !string.IsNullOrEmpty(item))
                {
                    ServicePlanBreakLine += "<br/>";
                    x = x + 22;
                }
                ServicePlanBreakLine = ServicePlanBreakLine + item + " ";
            }
            servicePlan = ServicePlanBreakLine;
            return servicePlan;
        }
    }
}
