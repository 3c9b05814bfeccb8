/*
 * Shows one phone item from CurrentItem: its image, a title and feature lines cut from a
 * '~'-separated description, the retail price, and, in Phone mode, three combos for rate plan,
 * term and contract type loaded from one service call. Each combo handler writes the chosen row
 * into CurrentItem, asks the service for a new sale price, and raises DataChanged. When that price
 * differs from the one before, the plan price label blinks red on a timer and all three combos
 * stay disabled until the blink ends. CurrentItem must be set before refreshData or any handler
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Contract.PhoneChooser;
using Infragistics.Win.Misc;
using ValnoLia.Client.PhoneChooser.Properties;
using Infragistics.Win;
using WirelessClient;
using System.Data;

namespace ValnoLia.Client.PhoneChooser
{
    public partial class PhoneImageAndDescription : UserControl
    {
        /// <summary>
        /// Full off/on cycles per blink; timer_Tick counts every visibility toggle, so the blink
        /// ends after 5 * 2 = 10 ticks, about 2.5 seconds at the 250 ms interval.
        /// </summary>
        const int _maxNumberOfBlinks = 5;

        /// <summary>
        /// Toggles done in the current blink; each combo handler resets it to zero before it may
        /// restart the timer.
        /// </summary>
        int _blinkCount;

        public PhoneImageAndDescription()
        {
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Raised after a handler has stored the new selection and price in CurrentItem, so the
        /// host can read them again.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public event OnDataChanged DataChanged;
        #endregion Events

        #region Properties
        /// <summary>
        /// Item on display; the combo handlers and getSalePrice read it directly.
        /// </summary>
        internal CurrentItem CurrentItem { get; set; }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Rebuilds every child view from CurrentItem and does nothing when no item is set.
        /// </summary>
        internal void refreshData()
        {
            if (CurrentItem == null)
                return;

            pbImage.Image = CurrentItem.PhoneImage;

            // The first '~' part becomes the title and the rest become feature lines, e.g. "A~B~C"
            // gives title "A" and features "B" and "C". The query is deferred, so Split runs again
            // on each enumeration.
            var lines = from i in CurrentItem.FullDescription.Split('~')
                        select i;

            lblFullDescription.Text = lines.FirstOrDefault();
            lblRetailPrice.Text = string.Format("{0:C} {1}", CurrentItem.PhoneRow.ProductEditorRetailPrice, Resources.MSRPWord);

            // Clearing first lets repeated refreshes rebind Text to the new item's SalePrice,
            // since WinForms rejects two bindings on one property.
            lblPlanPrice.DataBindings.Clear();
            lblPlanPrice.DataBindings.Add("Text", CurrentItem, "SalePrice");

            // ToArray copies the list before disposing. Each label's font is disposed with it
            // unless it is the panel's own font, which stays in use.
            foreach (var oldLabel in pnlFeatures.ClientArea.Controls.OfType<UltraLabel>().ToArray())
            {
                var oldFont = oldLabel.Font;
                oldLabel.Dispose();
                if (!ReferenceEquals(oldFont, pnlFeatures.ClientArea.Font))
                    oldFont.Dispose();
            }
            pnlFeatures.ClientArea.Controls.Clear();

            // One-character prefix decoded from a single byte in code page 1252 and put before
            // every feature line.
            byte[] VolvoCode = new byte[] { 0x95 };
            string VolvoWord = Encoding.GetEncoding(1252).GetString(VolvoCode);

            var controls = new List<UltraLabel>();

            foreach (var line in lines.Skip(1))
                controls.Add(new UltraLabel
                {
                    Dock = DockStyle.Top,
                    Font = new Font("Arial", 11),
                    Text = string.Format("{0} {1}", VolvoWord, line),
                    Appearance = new Infragistics.Win.Appearance
                    {
                        ForeColor = Color.FromArgb(129, 129, 129),
                        BackColor = Color.Transparent,
                        TextVAlign = VAlign.Middle
                    }
                });

            // Layout is suspended so all docked labels are arranged once after AddRange.
            pnlFeatures.SuspendLayout();
            pnlFeatures.ClientArea.Controls.AddRange(controls.ToArray());
            pnlFeatures.ResumeLayout();

            // The plan panel and the service lookup apply only in Phone mode.
            pnlPlan.Visible = CurrentItem.Mode == ChooserMode.Phone; 

            if (CurrentItem.Mode == ChooserMode.Phone)
                try
                {
                    // One call returns all three lists: ServicePlans, ContractTerms and
                    // ContractTypes.
                    var rows = PCService.Instance.ServiceOperation(o => o.GetAllowServicePlan(CurrentItem.CurrentCarrier.Identity));

                    cmbRatePlan.DataSource = rows.ServicePlans;
                    cmbRatePlan.ValueMember = "ID";
                    cmbRatePlan.DisplayMember = "ServicePlanName";
                    // Each combo is bound, preset from PhoneRow, then its handler is called
                    // directly so CurrentItem and the price match the preset. If the rate plan
                    // step throws, the method returns before loading terms and types; a failure
                    // with terms or types skips only that combo.
                    try
                    {
                        cmbRatePlan.DataBind();
                        cmbRatePlan.Value = CurrentItem.PhoneRow.ServicePlanID;
                        cmbRatePlan_ValueChanged(null, EventArgs.Empty);
                    }
                    catch { return; }

                    cmbTerms.DataSource = rows.ContractTerms;
                    cmbTerms.ValueMember = "ID";
                    cmbTerms.DisplayMember = "Term";
                    try
                    {
                        cmbTerms.DataBind();
                        cmbTerms.Value = CurrentItem.PhoneRow.TermID;
                        cmbTerms_ValueChanged(null, EventArgs.Empty);
                    }
                    catch { }

                    cmbTypes.DataSource = rows.ContractTypes;
                    cmbTypes.ValueMember = "ID";
                    cmbTypes.DisplayMember = "Name";
                    try
                    {
                        cmbTypes.DataBind();
                        cmbTypes.Value = CurrentItem.PhoneRow.ContractTypeID;
                        cmbTypes_ValueChanged(null, EventArgs.Empty);
                    }
                    catch { }
                }
                catch { }
        }

        /// <summary>
        /// Prices the phone for the current store, carrier and product with the plan, term and type
        /// IDs already stored in CurrentItem, so a handler must store its new ID before calling
        /// this. A null SalePrice on the row is sent as 0.
        /// </summary>
        private decimal getSalePrice()
        {
            return PCService.Instance.ServiceOperation(o =>
                o.GetSalePrice(
                ApplicationClient.GetCurrentStoreIdentity(),
                CurrentItem.CurrentCarrier.Identity,
                CurrentItem.PhoneRow.ProductID,
                CurrentItem.ServicePlanID,
                CurrentItem.TermID,
                CurrentItem.ContractTypeID,
                CurrentItem.PhoneRow.IsSalePriceNull() ? 0 : CurrentItem.PhoneRow.SalePrice
                )
            );
        }
        #endregion Methods

        #region Event handlers
        void cmbRatePlan_ValueChanged(object sender, EventArgs e)
        {
            var row = (cmbRatePlan.SelectedItem.ListObject as DataRowView).Row as ServicePlansSchema.ServicePlansRow;

            CurrentItem.MonthlyFee = row.IsMonthlyFeeNull() ? 0 : row.MonthlyFee;

            // Kept so the blink starts only when the price really changes.
            var previouseSalePrice = CurrentItem.ServicePlanPrice;

            // A new rate plan clears any options chosen under the old one.
            CurrentItem.PlanOptions = null;

            CurrentItem.ServicePlanID = row.ID;
            CurrentItem.ServicePlan = string.Format("{0} - {1}({2})", CurrentItem.CurrentCarrier.Name, row.ServicePlanName, row.IsMonthlyFeeNull() ? 0.0M.ToString("C") : row.MonthlyFee.ToString("C"));
            CurrentItem.ServicePlanPrice = getSalePrice();

            CurrentItem.SalePrice = (CurrentItem.ServicePlanPrice).ToString("C");

            if (DataChanged != null) DataChanged();

            // A blink still running is stopped and the label's visibility and color restored
            // before deciding on a new one.
            _blinkCount = 0;
            if (timer.Enabled)
            {
                timer.Stop();
                cmbRatePlan.Enabled = cmbTerms.Enabled = cmbTypes.Enabled = true;
                lblPlanPrice.Visible = true;
                lblPlanPrice.Appearance.ForeColor = Color.FromArgb(41, 62, 96);
            }

            // E.g. a price going from 199 to 99 starts a new blink and locks the combos until
            // timer_Tick finishes 10 ticks; an equal price leaves them enabled.
            if (previouseSalePrice != CurrentItem.ServicePlanPrice)
            {
                timer.Start();
                cmbRatePlan.Enabled = cmbTerms.Enabled = cmbTypes.Enabled = false;
            }

        }

        /// <summary>
        /// Same flow as the rate plan handler, storing the term instead; MonthlyFee and PlanOptions
        /// stay unchanged.
        /// </summary>
        private void cmbTerms_ValueChanged(object sender, EventArgs e)
        {
            var row = (cmbTerms.SelectedItem.ListObject as DataRowView).Row as ServicePlansSchema.ContractTermsRow;

            var previouseSalePrice = CurrentItem.ServicePlanPrice;

            CurrentItem.TermID = row.ID;
            CurrentItem.Term = row.Term;
            CurrentItem.ServicePlanPrice = getSalePrice();
            CurrentItem.SalePrice = CurrentItem.ServicePlanPrice.ToString("C");

            if (DataChanged != null) DataChanged();

            _blinkCount = 0;
            if (timer.Enabled)
            {
                timer.Stop();
                cmbRatePlan.Enabled = cmbTerms.Enabled = cmbTypes.Enabled = true;
                lblPlanPrice.Visible = true;
                lblPlanPrice.Appearance.ForeColor = Color.FromArgb(41, 62, 96);
            }

            if (previouseSalePrice != CurrentItem.ServicePlanPrice)
            {
                timer.Start();
                cmbRatePlan.Enabled = cmbTerms.Enabled = cmbTypes.Enabled = false;
            }
        }

        /// <summary>
        /// Same flow again for the contract type; the new ID is stored before getSalePrice reads
        /// it.
        /// </summary>
        private void cmbTypes_ValueChanged(object sender, EventArgs e)
        {
            var row = (cmbTypes.SelectedItem.ListObject as DataRowView).Row as ServicePlansSchema.ContractTypesRow;

            CurrentItem.ContractTypeID = row.ID;
            CurrentItem.ContractType = row.Name;

            var previouseSalePrice = CurrentItem.ServicePlanPrice;

            CurrentItem.ServicePlanPrice = getSalePrice();
            CurrentItem.SalePrice = CurrentItem.ServicePlanPrice.ToString("C");

            if (DataChanged != null) DataChanged();

            _blinkCount = 0;
            if (timer.Enabled)
            {
                timer.Stop();
                cmbRatePlan.Enabled = cmbTerms.Enabled = cmbTypes.Enabled = true;
                lblPlanPrice.Visible = true;
                lblPlanPrice.Appearance.ForeColor = Color.FromArgb(41, 62, 96);
            }

            if (previouseSalePrice != CurrentItem.ServicePlanPrice)
            {
                timer.Start();
                cmbRatePlan.Enabled = cmbTerms.Enabled = cmbTypes.Enabled = false;
            }
        }


        /// <summary>
        /// Each tick shows or hides the label in red; on the tenth tick the timer stops, the combos
        /// are enabled, and the label is shown again in its normal color.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            lblPlanPrice.Appearance.ForeColor = Color.Red;
            lblPlanPrice.Visible = !lblPlanPrice.Visible;
            _blinkCount++;

            if (_blinkCount == _maxNumberOfBlinks * 2)
            {
                timer.Stop();
                cmbRatePlan.Enabled = cmbTerms.Enabled = cmbTypes.Enabled = true;
                lblPlanPrice.Visible = true;
                lblPlanPrice.Appearance.ForeColor = Color.FromArgb(41, 62, 96);
            }
        }
        #endregion Event handlers
    }
}
