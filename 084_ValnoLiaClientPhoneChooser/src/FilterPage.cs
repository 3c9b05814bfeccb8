/*
 * Lets the user narrow a product search by carrier, body style, features, maximum price and
 * manufacturer, and hands the choices to the shared CurrentItem. onSelected rebuilds every option
 * list from DataProvider, then either clears the selections (forward) or restores them from
 * CurrentItem; btnNext_Click copies them back and selects the Next tab. DataProvider, CurrentItem,
 * WishItems and the Prev/Next tabs must be assigned before onSelected runs or the buttons are
 * clicked. The body style and manufacturer lists each lead with an "All" checkbox that
 * CheckedChanged handlers keep in step with the individual boxes. The price slider and price box
 * mirror each other, and two flags stop each from echoing the other's change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValnoLia.Modules.Contract.ProductFeatures;
using MelreVex.Wireless.Business.Entities.Product;
using BodyStyle = Business.Entities.Product.BodyStyle;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Appearance = Infragistics.Win.Appearance;

namespace ValnoLia.Client.PhoneChooser
{
    public partial class FilterPage : UserControl
    {
        /// <summary>
        /// Draw filter that places a text label under each major tick of an UltraTrackBar instead
        /// of drawing anything itself; FilterPage installs it on trackPrice.
        /// </summary>
        public class LabelTrackBarDrawFilter : IUIElementDrawFilter
        {
            /// <summary>
            /// Cache of labels keyed by tick value, so repeated paints reuse one Label per tick
            /// instead of creating new controls.
            /// </summary>
            private Dictionary<int, Label> labels = new Dictionary<int, Label>();

            /// <summary>
            /// Runs only for the phase and element chosen in GetPhasesToFilter, and uses the paint
            /// as a chance to position the labels.
            /// </summary>
            bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                Infragistics.Win.UltraWinEditors.UltraTrackBar trackBar = drawParams.Element.Control as Infragistics.Win.UltraWinEditors.UltraTrackBar;
                // Elements not hosted by an UltraTrackBar are left to default drawing.
                if (trackBar == null)
                {
                    return false;
                }

                Infragistics.Win.UltraWinEditors.TrackBarEmbeddableUIElement trackBarUIElement =
                    drawParams.Element.GetAncestor(typeof(Infragistics.Win.UltraWinEditors.TrackBarEmbeddableUIElement)) as Infragistics.Win.UltraWinEditors.TrackBarEmbeddableUIElement;

                // Walks the major ticks from MinValue to MaxValue in steps of the major frequency;
                // with the designer's MaxValue of 500 and frequency of 100, a MinValue of 0 gives
                // six labels at 0, 100, 200, 300, 400 and 500.
                for (int i = trackBar.MinValue; i <= trackBar.MaxValue; i += trackBar.TickmarkSettingsMajor.Frequency)
                {
                    Label label = GetLabel(i, trackBar);

                    // Converts the tick value to its pixel offset inside the track bar and shifts
                    // it 4 pixels left so the label starts just before the tick.
                    int size = trackBarUIElement.GetPointFromValue(i) - 4;

                    // The label goes into the track bar's parent, not the track bar, so it can sit
                    // just below the track bar's bottom edge.
                    trackBar.Parent.Controls.Add(label);
                    label.Location = new Point(trackBar.Bounds.Left + size, trackBar.Bounds.Bottom);
                }

                // Returning false lets the tick marks still be drawn normally.
                return false;
            }

            /// <summary>
            /// Restricts the filter to major tick mark areas, before their image and text are
            /// drawn; every other element returns None and is never passed to DrawElement.
            /// </summary>
            DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                Infragistics.Win.UltraWinEditors.TickmarkAreaUIElement tickmarkArea = drawParams.Element as Infragistics.Win.UltraWinEditors.TickmarkAreaUIElement;
                if ((tickmarkArea != null) && (tickmarkArea.TickmarkType == Infragistics.Win.UltraWinEditors.TickmarkType.Major))
                {
                    return DrawPhase.BeforeDrawImageAndText;
                }
                else
                {
                    return DrawPhase.None;
                }
            }

            /// <summary>
            /// Returns the cached label for a tick value or creates one, styled white on
            /// transparent and sized to its text.
            /// </summary>
            private Label GetLabel(int value, Infragistics.Win.UltraWinEditors.UltraTrackBar trackBar)
            {
                Label newLabel;
                if (labels.TryGetValue(value, out newLabel))
                {
                    return newLabel;
                }

                newLabel = new Label();
                newLabel.AutoSize = true;
                newLabel.Font = new Font("Arial", 10);
                newLabel.BackColor = Color.Transparent;
                newLabel.ForeColor = Color.White;
                newLabel.TextAlign = ContentAlignment.MiddleCenter;

                // The two end ticks get words from resources instead of amounts, marking the free
                // end and the no-limit end of the range.
                if (value == trackBar.MinValue)
                {
                    newLabel.Text = Properties.Resources.FreeWord;
                }
                else if (value == trackBar.MaxValue)
                {
                    newLabel.Text = Properties.Resources.AllWordCapitalized;
                }
                else
                {
                    // Middle ticks show a whole-unit currency amount in the session's current
                    // culture; for example 200 under an en-US culture becomes "$200".
                    newLabel.Text = value.ToString("C0", WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.CultureInfo);
                }
                
                // Stored before returning so the next paint finds it.
                labels[value] = newLabel;
                return newLabel;
            }
        }

        /// <summary>
        /// Top of the price slider and the value that means no price limit: the slider at 500
        /// leaves the price box empty.
        /// </summary>
        private const int MAX_PRICE = 500;
        /// <summary>
        /// Active carriers last bound to cmbCarriers by FillCarriers.
        /// </summary>
        private MelreVex.Wireless.Business2.ServicePlanManagements.Carrier[] carriers;
        private BodyStyle[] bodyStyles;
        /// <summary>
        /// The "All" body style checkbox; the same instance is re-added to the panel on each
        /// refill, so its handler field must be swapped rather than stacked.
        /// </summary>
        private UltraCheckEditor btnAllBodyStyles = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        /// <summary>
        /// Set while trackPrice_ValueChanged writes the price box, so txtPrice_ValueChanged does
        /// not write the slider back.
        /// </summary>
        private bool bTrackChanged;
        /// <summary>
        /// Set while txtPrice_ValueChanged writes the slider, so trackPrice_ValueChanged does not
        /// overwrite the typed price.
        /// </summary>
        private bool bTextChanged;
        /// <summary>
        /// The "All" manufacturer checkbox, reused across refills like btnAllBodyStyles.
        /// </summary>
        private UltraCheckEditor btnAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
        /// <summary>
        /// Current CheckedChanged handlers of the two "All" boxes, kept so each refill can detach
        /// the old handler before attaching a new one.
        /// </summary>
        private EventHandler allBodyStylesHandler;
        private EventHandler allManufacturersHandler;

        /// <summary>
        /// Builds the designer controls, then attaches the tick label filter and starts the price
        /// box empty with the localized null text.
        /// </summary>
        public FilterPage()
        {
            this.InitializeComponent();
            trackPrice.DrawFilter = new LabelTrackBarDrawFilter();
            // Replaces the designer's null text with the resource word, shown whenever no maximum
            // price is entered.
            txtPrice.NullText = Properties.Resources.MaxWord;
            txtPrice.Value = null;
        }

        /// <summary>
        /// Tab shown by the Back and Start Over buttons.
        /// </summary>
        internal Infragistics.Win.UltraWinTabControl.UltraTab Prev { get; set; }
        /// <summary>
        /// Tab shown after a successful Next; it must be set before Next is clicked.
        /// </summary>
        internal Infragistics.Win.UltraWinTabControl.UltraTab Next { get; set; }
        /// <summary>
        /// Tab selected by the wish list button when the control is not hosted in a
        /// PhoneChooserForm.
        /// </summary>
        internal Infragistics.Win.UltraWinTabControl.UltraTab WishTab { get; set; }
        /// <summary>
        /// The item whose filter fields this page reads from and writes to.
        /// </summary>
        internal CurrentItem CurrentItem { get; set; }
        internal List<CurrentItem> WishItems { get; set; }
        internal DataProvider DataProvider { get; set; }

        /// <summary>
        /// Selected carrier, or null when nothing is selected or the selected entry has Identity
        /// -1, which stands for no carrier.
        /// </summary>
        internal MelreVex.Wireless.Business2.ServicePlanManagements.Carrier CurrentCarrier
        {
            get
            {
                if (cmbCarriers.SelectedItem == null)
                {
                    return null;
                }
                MelreVex.Wireless.Business2.ServicePlanManagements.Carrier carrier = cmbCarriers.SelectedItem.ListObject as MelreVex.Wireless.Business2.ServicePlanManagements.Carrier;

                // A carrier whose Identity is -1 is treated as no selection.
                return (-1 != carrier.Identity) ?
                    cmbCarriers.SelectedItem.ListObject as MelreVex.Wireless.Business2.ServicePlanManagements.Carrier :
                    null;
            }
            set
            {
                // With exactly one carrier it stays selected whatever value is assigned, so even a
                // reset to null keeps the sole carrier.
                if (1 == cmbCarriers.Items.Count)
                {
                    cmbCarriers.SelectedIndex = 0;
                }
                else
                {
                    if (value == null)
                    {
                        cmbCarriers.Value = null;
                    }
                    else
                    {
                        // Selects by Identity, which FillCarriers binds as the combo's value
                        // member.
                        cmbCarriers.Value = value.Identity;
                    }
                }
            }
        }

        /// <summary>
        /// Body style IDs to filter by; an empty array means all styles, returned whenever the
        /// "All" box is checked.
        /// </summary>
        internal int[] BodyStyles
        {
            get
            {
                // "All" wins over any individual boxes.
                if (btnAllBodyStyles.Checked)
                {
                    return new int[0];
                }

                // Reads the IDs from the BodyStyle Tag of each checked box other than "All";
                // checked styles with IDs 3 and 7 give {3, 7}.
                return pnlBodyStyles
                    .ClientArea.Controls.Cast<Control>()
                    .Where(b => ((b as UltraCheckEditor).Checked) && (btnAllBodyStyles != b))
                    .Select(b => ((BodyStyle)(b as UltraCheckEditor).Tag).BodyStyleID)
                    .ToArray();
            }
            set
            {
                // An empty array checks "All", whose handler unchecks every style; the loop below
                // then confirms each box is off.
                if (value.Length == 0)
                {
                    btnAllBodyStyles.Checked = true;
                }

                foreach (UltraCheckEditor b in pnlBodyStyles.ClientArea.Controls)
                {
                    if (btnAllBodyStyles != b)
                    {
                        // Checking any style here also clears "All" through that checkbox's own
                        // handler.
                        b.Checked = value.Contains(((BodyStyle)b.Tag).BodyStyleID);
                    }
                }
            }
        }

        /// <summary>
        /// Checked feature rows from both feature panels, phone types first; the result is computed
        /// each time it is enumerated.
        /// </summary>
        internal IEnumerable<ProductFeaturesSchema.ProductFeaturesRow> Features
        {
            get
            {
                return pnlPhoneTypes
                    .ClientArea.Controls.Cast<Control>()
                    .Where(b => (b as UltraCheckEditor).Checked)
                    .Select(b => (b as UltraCheckEditor).Tag as ProductFeaturesSchema.ProductFeaturesRow)
                    .Concat(pnlProdAndFun
                        .ClientArea.Controls.Cast<Control>()
                        .Where(b => (b as UltraCheckEditor).Checked)
                        .Select(b => (b as UltraCheckEditor).Tag as ProductFeaturesSchema.ProductFeaturesRow));
            }
            set
            {
                // Null is treated as no features, which unchecks every box.
                if (value == null)
                    value = new ProductFeaturesSchema.ProductFeaturesRow[0];

                foreach (UltraCheckEditor b in pnlPhoneTypes.ClientArea.Controls)
                {
                    // Contains compares the DataRow objects themselves, so a saved selection
                    // matches only rows from the same ProductFeatures table the checkboxes were
                    // built from.
                    b.Checked = value.Contains(b.Tag as ProductFeaturesSchema.ProductFeaturesRow);
                }

                foreach (UltraCheckEditor b in pnlProdAndFun.ClientArea.Controls)
                {
                    b.Checked = value.Contains(b.Tag as ProductFeaturesSchema.ProductFeaturesRow);
                }
            }
        }

        /// <summary>
        /// Maximum price typed or slid to, or null for no limit.
        /// </summary>
        internal decimal? Price
        {
            get
            {
                // Empty or DBNull values mean no limit; otherwise the text is parsed with spaces
                // removed and any number style allowed, so currency symbols and separators are
                // accepted.
                return
                    (null == txtPrice.Value || DBNull.Value == txtPrice.Value) ?
                    (decimal?)null :
                    decimal.Parse(txtPrice.Value.ToString().Replace(" ", ""), System.Globalization.NumberStyles.Any);
            }
            set
            {
                // -1 clears the box, as does null; onSelected passes -1 to reset.
                if (decimal.MinusOne == value)
                {
                    txtPrice.Value = null;
                }
                else
                {
                    txtPrice.Value = value;
                }
            }
        }

        /// <summary>
        /// Manufacturer IDs to filter by; an empty array means all manufacturers, returned whenever
        /// the "All" box is checked.
        /// </summary>
        internal int[] Manufacturer
        {
            get
            {
                if (btnAll.Checked)
                {
                    return new int[0];
                }

                // Each ID is the BAN of the BusinessAddressBookRow stored in the checkbox Tag,
                // converted to int.
                return pnlManufacturer
                    .ClientArea.Controls.Cast<Control>()
                    .Where(b => ((b as UltraCheckEditor).Checked) && (btnAll != b))
                    .Select(b => Convert.ToInt32(((WW.Common.Data.WirelessDataSet.BusinessAddressBookRow)(b as UltraCheckEditor).Tag).BAN))
                    .ToArray();
            }
            // Same rules as the BodyStyles setter: an empty array checks "All", otherwise each box
            // is checked when its BAN is in the array.
            set
            {
                if (value.Length == 0)
                {
                    btnAll.Checked = true;
                }

                foreach (UltraCheckEditor b in pnlManufacturer.ClientArea.Controls)
                {
                    if (btnAll != b)
                    {
                        b.Checked = value.Contains(Convert.ToInt32(((WW.Common.Data.WirelessDataSet.BusinessAddressBookRow)b.Tag).BAN));
                    }
                }
            }
        }

        private void btnWishList_Click(object sender, EventArgs e)
        {
            // The exact type is compared, so only a direct PhoneChooserForm parent handles the
            // click; any other host falls back to WishTab.
            if (ParentForm != null && ParentForm.GetType() == typeof(PhoneChooserForm))
            {
                (this.ParentForm as PhoneChooserForm).btnWishList_Click(sender, e);
            }
            else
            {
                if (this.WishTab != null)
                    this.WishTab.Selected = true;
            }
        }

        /// <summary>
        /// Selects the Prev tab when it is set, the same action as btnBack_Click.
        /// </summary>
        private void btnStartOver_Click(object sender, EventArgs e)
        {
            if (Prev != null)
                Prev.Selected = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            if (Prev != null)
                Prev.Selected = true;
        }

        /// <summary>
        /// Saves the filter choices into CurrentItem and moves on to the Next tab.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // A carrier is required only in Phone mode, matching onSelected, which shows the
            // carrier panel only in that mode.
            if (this.CurrentItem.Mode == ChooserMode.Phone)
            {
                if (CurrentCarrier == null)
                {
                    MessageBox.Show(this, Properties.Resources.ChooseCarrier, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Stays on this page without saving anything.
                    return;
                }

                this.CurrentItem.CurrentCarrier = this.CurrentCarrier;
            }

            this.CurrentItem.BodyStyles = this.BodyStyles;
            this.CurrentItem.FilterPrice = this.Price;
            this.CurrentItem.Manufacturer = this.Manufacturer;
            // ToArray fixes the selection now, so later checkbox changes do not alter what
            // CurrentItem holds.
            this.CurrentItem.Features = this.Features.ToArray();

            Next.Selected = true;
        }

        /// <summary>
        /// Copies the slider value into the price box unless the box itself caused the change.
        /// </summary>
        private void trackPrice_ValueChanged(object sender, EventArgs e)
        {
            if (!bTextChanged)
            {
                bTrackChanged = true;
                // The top position, 500, empties the box to mean no limit; any lower value such as
                // 275 is shown as that amount.
                txtPrice.Value = (trackPrice.Value == MAX_PRICE) ? (int?)null : trackPrice.Value;
                bTrackChanged = false;
            }
        }

        /// <summary>
        /// Copies a typed price onto the slider unless the slider itself caused the change.
        /// </summary>
        private void txtPrice_ValueChanged(object sender, EventArgs e)
        {
            if (!bTrackChanged)
            {
                bTextChanged = true;
                try
                {
                    // Empty input or a price above the slider's maximum pins the slider at
                    // MAX_PRICE; typing 650 moves the slider to 500 while the box and Price still
                    // read 650.
                    if ((null == txtPrice.Value || DBNull.Value == txtPrice.Value) ||
                        (trackPrice.MaxValue < int.Parse(txtPrice.Value.ToString().Replace(" ", ""), System.Globalization.NumberStyles.Any)))
                    {
                        trackPrice.Value = MAX_PRICE;
                    }
                    else
                    {
                        trackPrice.Value = int.Parse(txtPrice.Value.ToString().Replace(" ", ""), System.Globalization.NumberStyles.Any);
                    }
                }
                finally
                {
                    // Cleared in finally so a parse error cannot leave the slider permanently
                    // unable to update the box.
                    bTextChanged = false;
                }
            }
        }

        /// <summary>
        /// Called when the page is shown; forward means a fresh visit whose filters start cleared,
        /// otherwise the filters saved in CurrentItem are restored.
        /// </summary>
        internal void onSelected(bool forward)
        {
            this.SuspendLayout();
            try
            {
                // Every list is rebuilt before any value is set, because rebuilding recreates the
                // checkboxes and re-checks the "All" boxes.
                FillCarriers();
                FillBodyStyles();

                fillFeatures();

                fillManufacturer();

                // The wish list badge counts every accessory attached to any item plus each item
                // not in Accessories mode; two phones, one with 3 accessories, and an accessories
                // item holding 2 give 2 + 5 = 7.
                int totalAccessories = WishItems
                    .Where(ci => null != ci.Accessories)
                    .Sum(ci => ci.Accessories.Count);

                int totalSmartPhones = WishItems.Where(ci => ChooserMode.Accessories != ci.Mode).Count();

                btnWishList.Count = totalSmartPhones + totalAccessories;

                // The header image and its size depend on whether a phone or a different product
                // is being chosen.
                if (forward)
                {
                    if (this.CurrentItem.Mode == ChooserMode.Phone)
                    {
                        label.Appearance.Image = Properties.Resources.FilterLabel;
                        label.Size = label.ImageSize = new Size(365, 40);
                    }
                    else
                    {
                        label.Appearance.Image = Properties.Resources.navigation_short_phone;
                        label.Size = label.ImageSize = new Size(200, 40);
                    }

                    // The carrier choice is hidden outside Phone mode, where btnNext_Click does
                    // not require it.
                    pnlCarriers.Visible = this.CurrentItem.Mode == ChooserMode.Phone;
                    // Resets use the setters' empty forms: null carrier, empty ID arrays, the -1
                    // price sentinel and no features; if manufacturers have not loaded yet, their
                    // later rebuild starts with "All" checked.
                    CurrentCarrier = null;
                    BodyStyles = new int[0];
                    Price = (decimal?)decimal.MinusOne;
                    Manufacturer = new int[0];
                    Features = new ProductFeaturesSchema.ProductFeaturesRow[0];
                }
                else
                {
                    CurrentCarrier = CurrentItem.CurrentCarrier;
                    BodyStyles = CurrentItem.BodyStyles;
                    Price = CurrentItem.FilterPrice;
                    Manufacturer = CurrentItem.Manufacturer;
                    Features = CurrentItem.Features;
                }
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// Binds only active carriers, showing Name and using Identity as the value that
        /// CurrentCarrier's setter assigns.
        /// </summary>
        private void FillCarriers()
        {
            carriers = DataProvider.Carriers()
                .Where(c => c.IsActive)
                .ToArray();

            cmbCarriers.DataSource = carriers;
            cmbCarriers.DisplayMember = "Name";
            cmbCarriers.ValueMember = "Identity";
            cmbCarriers.DataBind();

            // A single carrier is selected at once, so the user never has to pick it.
            if (1 == cmbCarriers.Items.Count)
            {
                cmbCarriers.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds the body style checkboxes from DataProvider, led by the reused "All" box.
        /// </summary>
        private void FillBodyStyles()
        {
            bodyStyles = DataProvider.BodyStyles();

            // Iterates a copy because disposing a control removes it from this collection; each
            // old checkbox and the font it was given are disposed, but not the reused "All" box.
            foreach (Control c in pnlBodyStyles.ClientArea.Controls.Cast<Control>().ToArray())
            {
                if (btnAllBodyStyles != c)
                {
                    Font font = c.Font;
                    c.Dispose();
                    font.Dispose();
                }
            }
            // Also detaches "All", which addAllBodyStyleButton then adds back as the first item in
            // the flow layout.
            pnlBodyStyles.ClientArea.Controls.Clear();

            addAllBodyStyleButton();

            foreach (BodyStyle bodyStyle in bodyStyles)
            {
                UltraCheckEditor checkbox =
                    new UltraCheckEditor()
                    {
                        Style = Infragistics.Win.EditCheckStyle.CheckBox,
                        Text = bodyStyle.BodyStyleName,
                        Tag = bodyStyle,
                        AutoSize = true,
                        Font = new Font("Arial", 12f),
                        BackColor = Color.Transparent,
                        MinimumSize = new Size(40, 29),
                        ButtonStyle = UIElementButtonStyle.FlatBorderless,
                        Appearance = new Appearance
                        {
                            BackColor = Color.Transparent,
                            ForeColor = Color.White,
                            TextHAlign = Infragistics.Win.HAlign.Center,
                            TextVAlign = Infragistics.Win.VAlign.Middle
                        },
                        CheckedAppearance = new Appearance
                        {
                            BackColor = Color.FromArgb(37, 57, 91),
                            BorderColor = Color.FromArgb(37, 57, 91),
                            BorderColor2 = Color.FromArgb(37, 57, 91),
                            BorderColor3DBase = Color.FromArgb(37, 57, 91),
                            ForeColor = Color.White,
                            TextHAlign = Infragistics.Win.HAlign.Center,
                            TextVAlign = Infragistics.Win.VAlign.Middle
                        },
                        HotTrackingAppearance = new Appearance
                        {
                            BackColor = Color.FromArgb(37, 57, 91),
                            BorderColor = Color.FromArgb(37, 57, 91),
                            BorderColor2 = Color.FromArgb(37, 57, 91),
                            BorderColor3DBase = Color.FromArgb(37, 57, 91),
                            ForeColor = Color.White,
                            TextHAlign = Infragistics.Win.HAlign.Center,
                            TextVAlign = Infragistics.Win.VAlign.Middle
                        },
                    };

                // Checking a style clears "All"; unchecking the last checked style re-checks
                // "All", since BodyStyles is empty when nothing is checked.
                checkbox.CheckedChanged += delegate (object sender, EventArgs e)
                {
                    if ((sender as UltraCheckEditor).Checked)
                    {
                        btnAllBodyStyles.Checked = false;
                    }
                    else
                    {
                        if (BodyStyles.Length == 0)
                        {
                            btnAllBodyStyles.Checked = true;
                        }
                    }
                };

                pnlBodyStyles.ClientArea.Controls.Add(checkbox);
            }
        }

        /// <summary>
        /// Resets the shared "All" body style box to checked, restyles it and adds it to the panel.
        /// </summary>
        private void addAllBodyStyleButton()
        {
            btnAllBodyStyles.Style = Infragistics.Win.EditCheckStyle.CheckBox;
            btnAllBodyStyles.Text = Properties.Resources.AllWord;
            btnAllBodyStyles.Tag = null;
            btnAllBodyStyles.Checked = true;
            btnAllBodyStyles.CheckState = CheckState.Checked;
            btnAllBodyStyles.AutoSize = true;
            btnAllBodyStyles.Font = new Font("Arial", 12f);
            btnAllBodyStyles.ButtonStyle = UIElementButtonStyle.FlatBorderless;
            btnAllBodyStyles.Appearance.BackColor = btnAllBodyStyles.BackColor = Color.Transparent;
            btnAllBodyStyles.Appearance.ForeColor = Color.White;
            btnAllBodyStyles.MinimumSize = new System.Drawing.Size(40, 29);
            btnAllBodyStyles.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            btnAllBodyStyles.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            btnAllBodyStyles.CheckedAppearance =
                btnAllBodyStyles.HotTrackingAppearance = new Appearance
                {
                    BackColor = Color.FromArgb(37, 57, 91),
                    BorderColor = Color.FromArgb(37, 57, 91),
                    BorderColor2 = Color.FromArgb(37, 57, 91),
                    BorderColor3DBase = Color.FromArgb(37, 57, 91),
                    ForeColor = Color.White
                };

            pnlBodyStyles.ClientArea.Controls.Add(btnAllBodyStyles);

            // Detaches the previous refill's handler before creating a new one so the box keeps a
            // single handler; on the first call the field is null and the removal does nothing.
            btnAllBodyStyles.CheckedChanged -= allBodyStylesHandler;
            allBodyStylesHandler = delegate (object sender, EventArgs e)
            {
                // Checking "All" unchecks every individual style.
                if (btnAllBodyStyles.Checked)
                {
                    foreach (UltraCheckEditor b in pnlBodyStyles.ClientArea.Controls)
                    {
                        if (btnAllBodyStyles != b)
                        {
                            b.Checked = false;
                        }
                    }
                }
                else
                {
                    // "All" cannot be unchecked while no style is checked; it can only be cleared
                    // by checking a specific style.
                    if (BodyStyles.Length == 0)
                    {
                        btnAllBodyStyles.Checked = true;
                    }
                }
            };
            btnAllBodyStyles.CheckedChanged += allBodyStylesHandler;
        }

        /// <summary>
        /// Fills the phone type panel from the feature category with ProductFinderOrder 1 and the
        /// productivity panel from order 2, adding a checkbox per active feature.
        /// </summary>
        private void fillFeatures()
        {
            List<UltraCheckEditor> featureCheckboxes = new List<UltraCheckEditor>();
            // SingleOrDefault throws if more than one category has the same ProductFinderOrder.
            ProductFeaturesSchema.ProductFeatureCategoriesRow category = DataProvider.ProductFeatures.ProductFeatureCategories.SingleOrDefault(c => 1 == c.ProductFinderOrder);
            try
            {
                pnlPhoneTypes.ClientArea.SuspendLayout();

                if (category != null && category.IsActive)
                {
                    // Selects the features of the category by its ID with a DataTable filter
                    // expression.
                    foreach (ProductFeaturesSchema.ProductFeaturesRow feature in DataProvider.ProductFeatures.ProductFeatures.Select(string.Format("CategoryID = {0}", category.ID)) as ProductFeaturesSchema.ProductFeaturesRow[])
                    {
                        if (feature.IsActive)
                        {
                            var item = new UltraCheckEditor()
                            {
                                UseFlatMode = DefaultableBoolean.True,
                                UseOsThemes = DefaultableBoolean.True,
                                Tag = feature,
                                Text = feature.Name,
                                ForeColor = Color.White,
                                AutoSize = true,
                                Font = new Font("Arial", 12f)
                            };

                            featureCheckboxes.Add(item);
                        }
                    }

                    // This panel is replaced only when its category exists and is active;
                    // otherwise its previous checkboxes remain.
                    pnlPhoneTypes.ClientArea.Controls.Clear();
                    pnlPhoneTypes.ClientArea.Controls.AddRange(featureCheckboxes.ToArray());
                }
            }
            finally
            {
                pnlPhoneTypes.ClientArea.ResumeLayout();
            }

            // The list is reused for the second panel.
            featureCheckboxes.Clear();
            category = DataProvider.ProductFeatures.ProductFeatureCategories.SingleOrDefault(c => 2 == c.ProductFinderOrder);

            try
            {
                pnlProdAndFun.ClientArea.SuspendLayout();
                // Unlike the first panel, this one is emptied before the category check, so a
                // missing or inactive category leaves it empty.
                pnlProdAndFun.ClientArea.Controls.Clear();

                if (category != null && category.IsActive)
                {
                    foreach (ProductFeaturesSchema.ProductFeaturesRow feature in DataProvider.ProductFeatures.ProductFeatures.Select(string.Format("CategoryID = {0}", category.ID)) as ProductFeaturesSchema.ProductFeaturesRow[])
                    {
                        if (feature.IsActive)
                        {
                            UltraCheckEditor item = new UltraCheckEditor()
                            {
                                UseFlatMode = DefaultableBoolean.True,
                                UseOsThemes = DefaultableBoolean.True,
                                Tag = feature,
                                Text = feature.Name,
                                ForeColor = Color.White,
                                AutoSize = true,
                                Font = new Font("Arial", 12f)
                            };

                            featureCheckboxes.Add(item);
                        }
                    }

                    pnlProdAndFun.ClientArea.Controls.Clear();
                    pnlProdAndFun.ClientArea.Controls.AddRange(featureCheckboxes.ToArray());
                }
            }
            finally
            {
                pnlProdAndFun.ClientArea.ResumeLayout();
            }
        }

        /// <summary>
        /// Builds the manufacturer checkboxes now if BusinessAddressBook already has rows, or waits
        /// for DataProvider to report that manufacturers have loaded.
        /// </summary>
        private void fillManufacturer()
        {
            if (0 == this.DataProvider.dataset.BusinessAddressBook.Rows.Count)
            {
                // Removing before adding keeps a single subscription across repeated visits, since
                // delegates to the same method on the same object compare equal.
                this.DataProvider.OnManufacturerFinishedEvent -= new EventHandler(DataProvider_OnManufacturerFinishedEvent);
                this.DataProvider.OnManufacturerFinishedEvent += new EventHandler(DataProvider_OnManufacturerFinishedEvent);
            }
            else
            {
                // Data already loaded, so the handler is called directly.
                DataProvider_OnManufacturerFinishedEvent(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Rebuilds the manufacturer checkboxes, one per BusinessAddressBook row, led by the reused
        /// "All" box.
        /// </summary>
        private void DataProvider_OnManufacturerFinishedEvent(object source, EventArgs ea)
        {
            // Also removes "All", which addAllButton re-adds first.
            this.pnlManufacturer.ClientArea.Controls.Clear();

            addAllButton();

            foreach (WW.Common.Data.WirelessDataSet.BusinessAddressBookRow ba in this.DataProvider.dataset.BusinessAddressBook)
            {
                UltraCheckEditor checkbox =
                    new UltraCheckEditor()
                    {
                        Style = Infragistics.Win.EditCheckStyle.CheckBox,
                        Text = ba.ShortName,
                        Tag = ba,
                        AutoSize = true,
                        Font = new Font("Arial", 12f),
                        BackColor = Color.Transparent,
                        MinimumSize = new System.Drawing.Size(40, 29),
                        ButtonStyle = UIElementButtonStyle.FlatBorderless,
                        Appearance = new Appearance
                        {
                            BackColor = Color.Transparent,
                            ForeColor = Color.White,
                            TextHAlign = Infragistics.Win.HAlign.Center,
                            TextVAlign = Infragistics.Win.VAlign.Middle
                        },

                        CheckedAppearance = new Appearance
                        {
                            BackColor = Color.FromArgb(37, 57, 91),
                            BorderColor = Color.FromArgb(37, 57, 91),
                            BorderColor2 = Color.FromArgb(37, 57, 91),
                            BorderColor3DBase = Color.FromArgb(37, 57, 91),
                            ForeColor = Color.White,
                            TextHAlign = Infragistics.Win.HAlign.Center,
                            TextVAlign = Infragistics.Win.VAlign.Middle
                        },
                        HotTrackingAppearance = new Appearance
                        {
                            BackColor = Color.FromArgb(37, 57, 91),
                            BorderColor = Color.FromArgb(37, 57, 91),
                            BorderColor2 = Color.FromArgb(37, 57, 91),
                            BorderColor3DBase = Color.FromArgb(37, 57, 91),
                            ForeColor = Color.White,
                            TextHAlign = Infragistics.Win.HAlign.Center,
                            TextVAlign = Infragistics.Win.VAlign.Middle
                        }
                    };

                // Same rule as the body styles: checking a manufacturer clears "All", and
                // unchecking the last one re-checks it.
                checkbox.CheckedChanged += delegate(object sender, EventArgs e)
                {
                    if ((sender as UltraCheckEditor).Checked)
                    {
                        btnAll.Checked = false;
                    }
                    else
                    {
                        if (Manufacturer.Length == 0)
                        {
                            btnAll.Checked = true;
                        }
                    }
                };

                this.pnlManufacturer.ClientArea.Controls.Add(checkbox);
            }
        }

        /// <summary>
        /// Resets the shared "All" manufacturer box to checked, restyles it and adds it to the
        /// panel, mirroring addAllBodyStyleButton.
        /// </summary>
        private void addAllButton()
        {
            btnAll.Style = Infragistics.Win.EditCheckStyle.CheckBox;
            btnAll.Text = Properties.Resources.AllWord;
            btnAll.Tag = null;
            btnAll.Checked = true;
            btnAll.CheckState = CheckState.Checked;
            btnAll.AutoSize = true;
            btnAll.Font = new Font("Arial", 12f);
            btnAll.ButtonStyle = UIElementButtonStyle.FlatBorderless;
            btnAll.Appearance.BackColor = btnAll.BackColor = Color.Transparent;
            btnAll.Appearance.ForeColor = Color.White;
            btnAll.MinimumSize = new System.Drawing.Size(40, 29);
            btnAll.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            btnAll.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            btnAll.CheckedAppearance =
                btnAll.HotTrackingAppearance = new Appearance
                {
                    BackColor = Color.FromArgb(37, 57, 91),
                    BorderColor = Color.FromArgb(37, 57, 91),
                    BorderColor2 = Color.FromArgb(37, 57, 91),
                    BorderColor3DBase = Color.FromArgb(37, 57, 91),
                    ForeColor = Color.White
                };

            this.pnlManufacturer.ClientArea.Controls.Add(btnAll);

            // Swaps the stored handler so only one is attached; checking "All" clears every
            // manufacturer, and it stays checked while none is chosen.
            btnAll.CheckedChanged -= allManufacturersHandler;
            allManufacturersHandler = delegate(object sender, EventArgs e)
            {
                if (btnAll.Checked)
                {
                    foreach (UltraCheckEditor b in this.pnlManufacturer.ClientArea.Controls)
                    {
                        if (btnAll != b)
                        {
                            b.Checked = false;
                        }
                    }
                }
                else
                {
                    if (Manufacturer.Length == 0)
                    {
                        btnAll.Checked = true;
                    }
                }
            };
            btnAll.CheckedChanged += allManufacturersHandler;
        }
    }
}
