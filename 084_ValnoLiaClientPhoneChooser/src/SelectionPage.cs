/*
 * Builds the phone-selection step of a tabbed chooser. The left side holds filter controls:
 * carrier, a price slider, manufacturers, body styles and two feature categories. The right side
 * shows up to six matching phones per page. onSelected fills the filters from DataProvider and
 * CurrentItem. doSearch then copies the filter state back into CurrentItem, calls the search
 * service on a worker thread and posts the display update to the captured SynchronizationContext.
 * processResult sorts the shared result and fetches missing images for the current page, and
 * refreshPage builds tiles from that sorted sequence, so processResult must run first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using ValnoLia.Client.PhoneChooser.Properties;
using ValnoLia.Contract.PhoneChooser;

using MelreVex.Wireless.Client;
using MelreVex.Wireless.Client.Sales;
using global::ValnoLia.Modules.Contract.ProductFeatures;
using Size = System.Drawing.Size;

namespace ValnoLia.Client.PhoneChooser
{
    public class SelectionPage : UserControl
    {
        /// <summary>
        /// Slider position that stands for no price limit. Price maps it to null, and a null or -1
        /// FilterPrice maps back to it.
        /// </summary>
        private const int MAX_PRICE = 500;
        /// <summary>
        /// Phones shown per page, matching the three-column, two-row grid of pnlPhones.
        /// </summary>
        private const int PAGE_COUNT = 6;

        private class ItemTag
        {
            public bool Checked { get; set; }
            public ProductFeaturesSchema.ProductFeaturesRow Row { get; set; }
        }

        /// <summary>
        /// Latest search result. The worker thread in doSearch writes it, and processResult and
        /// refreshPage read it; all access goes through _sync. It is null after a failed search.
        /// </summary>
        private PhoneChooserResultSchema _result { get; set; }

        internal decimal? Price
        {
            get
            {
                // Maps the slider to a price filter. 500 gives null (no limit), and any other
                // value gives that number as a decimal, so 250 yields 250. The int is turned into
                // text, spaces are stripped and the text is parsed back.
                return MAX_PRICE == trackPrice.Value ? null : new decimal?(decimal.Parse(trackPrice.Value.ToString().Replace(" ", ""), NumberStyles.Any));
            }
            set
            {
                // Null or -1 moves the slider to MAX_PRICE. Any other value is truncated to int,
                // so 199.99 becomes 199.
                trackPrice.Value = decimal.MinusOne == value.GetValueOrDefault() && value.HasValue || !value.HasValue ? MAX_PRICE : (int)value.Value;
            }
        }

        /// <summary>
        /// Neighbouring tabs of the wizard. Each navigation handler does nothing when its target is
        /// null.
        /// </summary>
        internal UltraTab Prev { get; set; }
        internal UltraTab Next { get; set; }
        internal UltraTab WishTab { get; set; }
        /// <summary>
        /// The chooser state this page edits. It must be set before onSelected, the buttons or a
        /// search run, since none of them check it for null.
        /// </summary>
        internal CurrentItem CurrentItem { get; set; }
        internal List<CurrentItem> WishItems { get; set; }

        /// <summary>
        /// Body style IDs are read from the int Tag of each checked box that fillBodyStyles
        /// created. The setter checks exactly the boxes whose ID is in the array, so an array with
        /// none of the IDs clears them all.
        /// </summary>
        public int[] BodyStyles
        {
            get
            {
                return pnlBodyStyles.ClientArea.Controls
                    .Cast<UltraCheckEditor>()
                    .Where(b => b.Checked)
                    .Select(b => (int)b.Tag)
                    .ToArray();
            }
            set
            {
                foreach (UltraCheckEditor b in pnlBodyStyles.ClientArea.Controls)
                    b.Checked = value.Contains((int) b.Tag);
            }
        }

        /// <summary>
        /// Source of carriers, body styles, product features and the manufacturer rows, and raiser
        /// of the manufacturer-finished event.
        /// </summary>
        internal DataProvider DataProvider { get; set; }

        public SelectionPage()
        {
            InitializeComponent();
            // Draws a text label under each major tick of the price slider.
            trackPrice.DrawFilter = new LabelTrackBarDrawFilter();
        }

        private void btnStartOver_Click(object sender, EventArgs e)
        {
            // Selects the first tab of the tab control that holds Prev, not Prev itself.
            if (Prev != null)
                Prev.TabControl.Tabs[0].Selected = true;
        }

        private void btnWishlist_Click(object sender, EventArgs e)
        {
            // Inside a PhoneChooserForm the form's own wish list handler runs; otherwise WishTab
            // is selected. The check is an exact type match, so a subclass of the form takes the
            // WishTab path.
            if (ParentForm != null && ParentForm.GetType() == typeof (PhoneChooserForm))
                ((PhoneChooserForm) ParentForm).btnWishList_Click(sender, e);

            else if (WishTab != null) WishTab.Selected = true;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Saves the filter choices into CurrentItem before leaving, so they are there when the
            // page is shown again.
            updateCurrentItem();
            if (Prev != null)
                Prev.Selected = true;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Next != null) Next.Selected = true;
        }

        /// <summary>
        /// Rebuilds the manufacturer checkboxes, one for each address book row whose Active is not
        /// "N", stacked 20 pixels apart from y = 6. Each box's Tag is the row's BAN, which later
        /// code casts to int.
        /// </summary>
        private void DataProvider_OnManufacturerFinishedEvent(object source, EventArgs ea)
        {
            if (DataProvider.dataset == null)
                return;

            var location = 6;
            var checs = new List<UltraCheckEditor>();
            foreach (var man in DataProvider.dataset.BusinessAddressBook)
            {
                if ("N" == man.Active)
                    continue;

                var chec = new UltraCheckEditor
                {
                    UseFlatMode = DefaultableBoolean.True,
                    UseOsThemes = DefaultableBoolean.True,
                    Tag = man.BAN,
                    Text = man.ShortName,
                    Left = 56,
                    Height = 20,
                    Top = location,
                    Width = 200,
                    ForeColor = Color.FromArgb(37, 57, 91)
                };

                // The third box lands at 6 + 2 * 20 = 46.
                location += 20;

                checs.Add(chec);
            }

            // Layout is suspended while the old boxes are replaced, and the finally block resumes
            // it even if adding fails.
            pnlMan.ClientArea.SuspendLayout();
            pnlMan.ClientArea.Controls.Clear();
            try
            {
                pnlMan.ClientArea.Controls.AddRange(checs.ToArray());
            }
            finally
            {
                pnlMan.ClientArea.ResumeLayout();
            }
        }

        private void pager_OnPageChanged(int page)
        {
            // The new page's images are fetched before it is shown. The page count is left as it
            // is: setting it selects page 1 again.
            processResult();
            // refreshPage reads res and the image table that processResult just updated, so it
            // takes the same lock.
            lock (_sync)
                refreshPage();
        }

        /// <summary>
        /// Re-sorts the existing result on a worker thread, then rebuilds the page and recomputes
        /// the page count on the captured UI context. No new search is sent to the service.
        /// </summary>
        private void pager_OnSortChanged(int sort)
        {
            ThreadStart searchEventHandler = () =>
            {
                processResult();
            };

            SynchronizationContext sc = null;

            AsyncCallback temp = (IAsyncResult ar) =>
            {
                var todo = new SendOrPostCallback((o) =>
                {
                    try
                    {
                        lock (_sync)
                        {
                            refreshPage();
                            // Ceiling division: 12 results give 17 / 6 = 2 pages, and 0 results
                            // give 0.
                            pager.PageCount = (_result.PhoneChooserResult.Count + PAGE_COUNT - 1) / PAGE_COUNT;
                        }
                    }
                    catch
                    {
                    }

                    // With no tiles, the "0 items found" label is re-added to pnlRight and raised
                    // above the grid. Otherwise it is removed and shown only when the page count
                    // is zero.
                    if (pnlPhones.Controls.Count == 0)
                    {
                        pnlRight.ClientArea.Controls.Add(lblUnavailable);
                        lblUnavailable.Visible = true;
                        lblUnavailable.BringToFront();
                    }
                    else
                    {
                        pnlRight.ClientArea.Controls.Remove(lblUnavailable);
                        lblUnavailable.Visible = pager.PageCount == 0;
                    }

                });

                // Posts to the context captured on the calling thread, so this handler has to be
                // entered on the UI thread, where that context exists.
                sc.Post(todo, null);

                // Releases the references the closure holds once the update is queued.
                searchEventHandler = null;
                sc = null;
            };

            // Captured before BeginInvoke, so sc is already set when the completion callback runs
            // on the worker thread.
            sc = SynchronizationContext.Current;

            // Delegate.BeginInvoke runs the lambda on a thread-pool thread and calls temp when it
            // finishes.
            searchEventHandler.BeginInvoke(temp, null);
        }

        private void btnClears_Click(object sender, EventArgs e)
        {
            // Resets CurrentItem to its defaults, then mirrors those values into every filter
            // control.
            CurrentItem.Reset();

            // The carrier filter and its caption are shown only in phone mode.
            pnlCarrierLabel.Visible = pnlCarrier.Visible = CurrentItem.Mode == ChooserMode.Phone;

            cmbCarrier.Value = CurrentItem.CurrentCarrier;
            Price = CurrentItem.FilterPrice;
            BodyStyles = CurrentItem.BodyStyles;
            // Boxes are matched by their int Tag. An empty Manufacturer array leaves every box
            // unchecked, and updateCurrentItem also stores an empty array when all boxes were
            // checked.
            foreach (UltraCheckEditor chec in pnlMan.ClientArea.Controls)
                chec.CheckState = CurrentItem.Manufacturer.Contains((int)chec.Tag) ? CheckState.Checked : CheckState.Unchecked;

            // Feature boxes are matched by the ProductFeaturesRow held in their Tag.
            foreach (UltraCheckEditor chec in pnlPhoneTypes.ClientArea.Controls)
                chec.Checked = CurrentItem.Features.Contains(chec.Tag as ProductFeaturesSchema.ProductFeaturesRow);

            foreach (UltraCheckEditor chec in pnlProdAndFun.ClientArea.Controls)
                chec.Checked = CurrentItem.Features.Contains(chec.Tag as ProductFeaturesSchema.ProductFeaturesRow);

            foreach (UltraCheckEditor chec in pnlBodyStyles.ClientArea.Controls)
                chec.Checked = CurrentItem.BodyStyles.Contains((int)chec.Tag);
        }

        /// <summary>
        /// In phone mode a search needs a carrier. No selection, or a carrier whose Identity is -1,
        /// shows the ChooseCarrier message and stops. Other modes search without a carrier.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (CurrentItem.Mode == ChooserMode.Phone)
            {
                if (cmbCarrier.SelectedItem == null)
                {
                    MessageBox.Show(this, Resources.ChooseCarrier, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                var carrier = cmbCarrier.SelectedItem.ListObject as MelreVex.Wireless.Business2.ServicePlanManagements.Carrier;
                if (-1 == carrier.Identity)
                {
                    MessageBox.Show(this, Resources.ChooseCarrier, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            doSearch();
        }

        /// <summary>
        /// Handler for a tile's OnPhoneSelected. Copies the chosen phone into CurrentItem and moves
        /// to the Next tab. Plan, term and contract IDs are taken from the result row only in phone
        /// mode.
        /// </summary>
        private void OnPhoneSelected(SelectionPhoneControl phone)
        {
            this.CurrentItem.FullDescription = phone.FullName;
            this.CurrentItem.PhoneImage = phone.PhoneImage;
            this.CurrentItem.PhoneRow = phone.PhoneRow;
            this.CurrentItem.RetailPrice = phone.PhoneRow.ProductEditorRetailPrice;
            // A null sale price is stored as zero, formatted as currency in the current culture.
            this.CurrentItem.SalePrice = phone.PhoneRow.IsSalePriceNull() ? decimal.Zero.ToString("C") : phone.PhoneRow.SalePrice.ToString("C");

            if (CurrentItem.Mode == ChooserMode.Phone)
            {
                this.CurrentItem.ServicePlanID = phone.PhoneRow.ServicePlanID;
                this.CurrentItem.TermID = phone.PhoneRow.TermID;
                this.CurrentItem.ContractTypeID = phone.PhoneRow.ContractTypeID;
            }
            
            // Accessories, plan options and the plan, term and contract names are cleared because
            // they belonged to the previously chosen phone.
            this.CurrentItem.Accessories = this.CurrentItem.PlanOptions = null;
            this.CurrentItem.ServicePlan = this.CurrentItem.Term = this.CurrentItem.ContractType = string.Empty;
            if (this.Next != null)
                this.Next.Selected = true;
        }

        /// <summary>
        /// Called when this tab is shown. The wish list badge is always refreshed. Only when
        /// forward is true are the filters rebuilt from CurrentItem and a new search started.
        /// </summary>
        internal void onSelected(bool forward)
        {
            // Badge count is the wish items not in accessory mode plus every accessory across the
            // list. Two phones with no accessories and one accessory-mode item holding three
            // accessories give 2 + 3 = 5.
            var accCount = WishItems.Where(ci => ci.Accessories != null).Sum(ci => ci.Accessories.Count);
            var itemsCount = WishItems.Count(ci => ChooserMode.Accessories != ci.Mode);
            btnWishList.Count = itemsCount + accCount;

            if (forward)
            {
                pnlCarrierLabel.Visible = pnlCarrier.Visible = CurrentItem.Mode == ChooserMode.Phone;
                // Only active carriers are offered, and the combo's value is the carrier Identity.
                cmbCarrier.DataSource = DataProvider.Carriers().Where(c => c.IsActive).ToArray();
                cmbCarrier.DisplayMember = "Name";
                cmbCarrier.ValueMember = "Identity";
                cmbCarrier.DataBind();
                // Selects the carrier by Identity. A null CurrentCarrier leaves the combo empty,
                // showing its NullText.
                cmbCarrier.Value = CurrentItem.CurrentCarrier == null ? null : (object)CurrentItem.CurrentCarrier.Identity;

                Price = CurrentItem.FilterPrice;


                // An empty address book defers building the boxes to the DataProvider event, and
                // the -= before += keeps repeated visits from subscribing twice. Otherwise the
                // handler runs now, and returns at once if the dataset is null.
                if (DataProvider.dataset != null && DataProvider.dataset.BusinessAddressBook.Rows.Count == 0)
                {
                    DataProvider.OnManufacturerFinishedEvent -= DataProvider_OnManufacturerFinishedEvent;
                    DataProvider.OnManufacturerFinishedEvent += DataProvider_OnManufacturerFinishedEvent;
                }
                else
                    DataProvider_OnManufacturerFinishedEvent(null, EventArgs.Empty);

                // These run before the loops below, which check boxes by Tag in the freshly built
                // panels.
                fillBodyStyles();
                fillFeatures();
                
                if (CurrentItem.Mode == ChooserMode.Phone)
                {
                    // The header image and its width depend on the mode.
                    label.Appearance.Image = Resources.SelectedPhone;
                    label.Size = label.ImageSize = new Size(365, 40);
                }
                else
                {
                    label.Appearance.Image = Resources.navigation_short_phone;
                    label.Size = label.ImageSize = new Size(200, 40);
                }
                foreach (UltraCheckEditor chec in pnlMan.ClientArea.Controls)
                    chec.CheckState = CurrentItem.Manufacturer.Contains((int)chec.Tag) ? CheckState.Checked : CheckState.Unchecked;

                foreach (UltraCheckEditor chec in pnlPhoneTypes.ClientArea.Controls)
                    chec.Checked = CurrentItem.Features.Contains(chec.Tag as ProductFeaturesSchema.ProductFeaturesRow);

                foreach (UltraCheckEditor chec in pnlProdAndFun.ClientArea.Controls)
                    chec.Checked = CurrentItem.Features.Contains(chec.Tag as ProductFeaturesSchema.ProductFeaturesRow);

                foreach (UltraCheckEditor chec in pnlBodyStyles.ClientArea.Controls)
                    chec.Checked = CurrentItem.BodyStyles.Contains((int)chec.Tag);

                // Old tiles are disposed and removed so the previous result is not shown while the
                // new search runs.
                foreach (var oldPhone in pnlPhones.Controls.Cast<Control>().ToArray())
                    oldPhone.Dispose();
                pnlPhones.Controls.Clear();

                pnlRight.ClientArea.Controls.Remove(lblUnavailable);
                lblUnavailable.Visible = false;
                doSearch();
            }
        }

        /// <summary>
        /// Builds one auto-sized checkbox per body style from DataProvider, 20 pixels apart. Each
        /// Tag is the int BodyStyleID that the BodyStyles property and the restore loops cast back.
        /// </summary>
        private void fillBodyStyles()
        {
            var location = 6;
            var checks = new List<UltraCheckEditor>();
            foreach (var bs in DataProvider.BodyStyles())
            {
                var chec = new UltraCheckEditor
                           	{
                           		UseFlatMode = DefaultableBoolean.True,
                           		UseOsThemes = DefaultableBoolean.True,
                           		Tag = bs.BodyStyleID,
                           		Text = bs.BodyStyleName,
                           		Left = 70,
                           		Height = 20,
                           		Top = location,
                           		AutoSize = true,
                           		ForeColor = Color.FromArgb(37, 57, 91)
                           	};
                location += 20;

                checks.Add(chec);
            }

            pnlBodyStyles.ClientArea.SuspendLayout();
            pnlBodyStyles.ClientArea.Controls.Clear();

            pnlBodyStyles.ClientArea.Controls.AddRange(checks.ToArray());
            pnlBodyStyles.ClientArea.ResumeLayout();
        }

        /// <summary>
        /// Fills pnlPhoneTypes from the category with ProductFinderOrder 1 and pnlProdAndFun from
        /// order 2. Only active features of an existing, active category get a box; otherwise that
        /// panel keeps its previous contents. SingleOrDefault throws if two categories share an
        /// order.
        /// </summary>
        private void fillFeatures()
        {
            if (DataProvider.ProductFeatures == null)
                return;

            var checks = new List<UltraCheckEditor>();
            var category = this.DataProvider.ProductFeatures.ProductFeatureCategories.SingleOrDefault(c => 1 == c.ProductFinderOrder);
            if (category != null && category.IsActive)
            {
                // DataTable.Select with a filter expression returns the rows of this category.
                // Each box's Tag holds the row itself, so feature selection is tracked by row.
                var features = DataProvider.ProductFeatures.ProductFeatures.Select(String.Format("CategoryID = {0}", category.ID)) as ProductFeaturesSchema.ProductFeaturesRow[];

                var location = 6;
                foreach (var feat in features.Where(f => f.IsActive))
                {
                    var chec = new UltraCheckEditor
                               	{
                               		UseFlatMode = DefaultableBoolean.True,
                               		UseOsThemes = DefaultableBoolean.True,
                               		Tag = feat,
                               		Text = feat.Name,
                               		Left = 70,
                               		Height = 20,
                               		Top = location,
                               		AutoSize = true,
                               		ForeColor = Color.FromArgb(37, 57, 91),
                               	};

                    location += 20;
                    checks.Add(chec);
                }

                pnlPhoneTypes.ClientArea.SuspendLayout();
                pnlPhoneTypes.ClientArea.Controls.Clear();
                pnlPhoneTypes.ClientArea.Controls.AddRange(checks.ToArray());
                pnlPhoneTypes.ClientArea.ResumeLayout();
            }

            category = this.DataProvider.ProductFeatures.ProductFeatureCategories.SingleOrDefault(c => 2 == c.ProductFinderOrder);
            if (category != null && category.IsActive)
            {
                var features = DataProvider.ProductFeatures.ProductFeatures.Select(String.Format("CategoryID = {0}", category.ID)) as ProductFeaturesSchema.ProductFeaturesRow[];

                var location = 6;
                // The list is reused for the second panel, so it is emptied first; the first panel
                // already received its own array copy.
                checks.Clear();
                foreach (var feat in features.Where(f => f.IsActive))
                {
                    var chec = new UltraCheckEditor
                    {
                        UseFlatMode = DefaultableBoolean.True,
                        UseOsThemes = DefaultableBoolean.True,
                        Tag = feat,
                        Text = feat.Name,
                        Left = 70,
                        Height = 20,
                        Top = location,
                        AutoSize = true,
                        ForeColor = Color.FromArgb(37, 57, 91),
                    };

                    location += 20;
                    checks.Add(chec);
                }

                pnlProdAndFun.ClientArea.SuspendLayout();
                pnlProdAndFun.ClientArea.Controls.Clear();
                pnlProdAndFun.ClientArea.Controls.AddRange(checks.ToArray());
                pnlProdAndFun.ClientArea.ResumeLayout();
            }
        }

        /// <summary>
        /// Copies the filter controls into CurrentItem. The stored carrier is kept when nothing is
        /// selected in the combo.
        /// </summary>
        private void updateCurrentItem()
        {
            if (cmbCarrier.SelectedItem != null)
                CurrentItem.CurrentCarrier = cmbCarrier.SelectedItem.ListObject as MelreVex.Wireless.Business2.ServicePlanManagements.Carrier;

            CurrentItem.FilterPrice = Price;
            CurrentItem.BodyStyles = BodyStyles;

            IEnumerable<int> manIDs = pnlMan.ClientArea.Controls
                .Cast<UltraCheckEditor>()
                .Where(b => b.Checked)
                .Select(b => (int)b.Tag);

            // Checking every manufacturer is stored as an empty array, like checking none, so the
            // search sends no manufacturer filter. With five boxes, five checked give an empty
            // array and two checked give those two IDs.
            CurrentItem.Manufacturer = (manIDs.Count() == pnlMan.ClientArea.Controls.Count) ? new int[0] : manIDs.ToArray();

            // Checked features from both category panels are joined into one sequence.
            IEnumerable<ProductFeaturesSchema.ProductFeaturesRow> features =
                (from b in pnlPhoneTypes.ClientArea.Controls.Cast<Control>()
                 where (b as UltraCheckEditor).Checked
                 select (b as UltraCheckEditor).Tag as ProductFeaturesSchema.ProductFeaturesRow)
                .Concat(from b in pnlProdAndFun.ClientArea.Controls.Cast<Control>()
                        where (b as UltraCheckEditor).Checked
                        select (b as UltraCheckEditor).Tag as ProductFeaturesSchema.ProductFeaturesRow);
            // The query is deferred, so each enumeration of Features reads the checkboxes' state
            // at that moment.
            CurrentItem.Features = features.AsEnumerable();
        }

        /// <summary>
        /// Stores the filters, encodes body styles, manufacturers and features as XML lists under
        /// ROOT, and runs the search on a worker thread. The worker stores the result and prepares
        /// the current page's images. The UI context then rebuilds the grid and page count.
        /// </summary>
        private void doSearch()
        {
            updateCurrentItem();


            // Body styles 3 and 7 become a ROOT element with two BodyStyle children whose ID
            // attributes are 3 and 7.
            var abookXML = new XDocument(
            new XElement("ROOT",
                CurrentItem.BodyStyles.Select(bs => new XElement("BodyStyle", new XAttribute("ID", bs)))));

            var manXML = new XDocument(
            new XElement("ROOT",
                CurrentItem.Manufacturer.Select(m => new XElement("Manufacturer", new XAttribute("ID", m)))));

            var featXML = new XDocument(
            new XElement("ROOT",
                CurrentItem.Features.Select(f => new XElement("Feature", new XAttribute("ID", f.ID)))));
            

            ThreadStart searchEventHandler = () =>
            {
                // This runs on a worker thread. Outside phone mode no carrier is chosen or sent.
                // Price -1 means no limit, and an empty string means no filter for that list.
                var found = PCService.Instance.ServiceOperation(o =>
                {
                    return o.Search(
                        WirelessClient.ApplicationClient.GetCurrentStoreIdentity(),
                        (ChooserMode.Phone != CurrentItem.Mode) ? null : new int?(CurrentItem.CurrentCarrier.Identity),
                        null,
                        null,
                        null,
                        CurrentItem.FilterPrice.HasValue ? CurrentItem.FilterPrice.Value : decimal.MinusOne,
                        CurrentItem.BodyStyles.Length == 0 ? string.Empty : abookXML.ToString(),
                        CurrentItem.Manufacturer.Length == 0 ? string.Empty : manXML.ToString(),
                        CurrentItem.Features.Any() ? featXML.ToString() : string.Empty);
                }, null);

                // The result is published under the lock before processResult reads it.
                lock (_sync)
                    _result = found;
                processResult();
            };

            SynchronizationContext sc = null;

            // Runs on the worker thread after the search. EndInvoke rethrows any exception from
            // the search; that clears _result and is shown in a message box on the UI thread.
            AsyncCallback temp = (IAsyncResult ar) =>
            {
                Exception error = null;
                try
                {
                    searchEventHandler.EndInvoke(ar);
                }
                catch (Exception ex)
                {
                    error = ex;
                    lock (_sync)
                        _result = null;
                }

                var todo = new SendOrPostCallback((o) =>
                 {
                     if (error != null)
                         MessageBox.Show(this, error.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                     try
                     {
                         lock (_sync)
                         {
                             refreshPage();
                             // Same ceiling division as the sort handler: 7 results give 7 / 6 =
                             // 1, plus 1 for the remainder, so 2 pages. With a null result this
                             // line throws, the catch skips the page count, and the label logic
                             // still runs.
                             var count = _result.PhoneChooserResult.Count/6;
                             if (_result.PhoneChooserResult.Count%6 != 0)
                                 count++;
                             pager.PageCount = count;
                         }
                     }
                     catch
                     {
                     }

                     if (pnlPhones.Controls.Count == 0)
                     {
                         pnlRight.ClientArea.Controls.Add(lblUnavailable);
                         lblUnavailable.Visible = true;
                         lblUnavailable.BringToFront();
                     }
                     else
                     {
                         pnlRight.ClientArea.Controls.Remove(lblUnavailable);
                         lblUnavailable.Visible = pager.PageCount == 0;
                     }

                 });

                sc.Post(todo, null);

                searchEventHandler = null;
                sc = null;
            };

            sc = SynchronizationContext.Current;

            searchEventHandler.BeginInvoke(temp, null);
        }

        /// <summary>
        /// Sorted view of the current result, set by processResult and read by refreshPage. It is a
        /// deferred ordering query over the result table.
        /// </summary>
        private IEnumerable<PhoneChooserResultSchema.PhoneChooserResultRow> res;
        /// <summary>
        /// Guards _result, res and the PhoneImages table across the worker and UI threads.
        /// </summary>
        private readonly object _sync = new object();
        /// <summary>
        /// Sorts the result by the pager's sort mode, then loads images for the rows on the current
        /// page that lack them. Returns early when there is no result.
        /// </summary>
        private void processResult()
        {
            var phonesToLoad = new List<int>();
            PhoneChooserResultSchema result;

            // res and the image table are shared with refreshPage on the UI thread, so they are
            // read and written under _sync. The service call below runs outside it: the remote
            // call counter waits for the UI thread, which may be waiting for _sync.
            lock (_sync)
            {
                result = _result;
                if (result == null)
                    return;

                res = null;

                // Sort 0 is price ascending, 1 is price descending, 2 is manufacturer name and 3
                // is description; ties in the first three fall back to description.
                if (0 == pager.Sorting)
                    res = _result.PhoneChooserResult
                        .OrderBy(p => p.SalePrice)
                        .ThenBy(p => p.ShortDescription);
                else if (1 == pager.Sorting)
                    res = _result.PhoneChooserResult
                        .OrderByDescending(p => p.SalePrice)
                        .ThenBy(p => p.ShortDescription);
                else if (2 == pager.Sorting)
                    res = _result.PhoneChooserResult
                        .OrderBy(p => p.ManufacturerName)
                        .ThenBy(p => p.ShortDescription);
                else if (3 == pager.Sorting)
                    res = _result.PhoneChooserResult
                        .OrderBy(p => p.ShortDescription);


                // Page index 1 covers sorted rows 6 through 11.
                foreach (var chooserResultRow in res.Skip(pager.PageIndex * 6).Take(6))
                {
                    var imagesRows = _result.PhoneImages.Select(string.Format("ProductID = {0}", chooserResultRow.ProductID)) as PhoneChooserResultSchema.PhoneImagesRow[];
                    if (imagesRows.Any())
                    {
                        // A phone with an image row is fetched again only if its image is null and
                        // the row is not marked loaded, so a phone without a server image is
                        // requested once.
                        if (imagesRows[0].IsProductImageNull() && !imagesRows[0].IsLoaded)
                            phonesToLoad.Add(chooserResultRow.ProductID);
                    }
                    else phonesToLoad.Add(chooserResultRow.ProductID);
                }
            }

            // The service is called only when some phone on the page needs an image.
            if (phonesToLoad.Any())
            {
                var products = new XDocument(
                    new XElement("ROOT", 
                        phonesToLoad.Select(m => new XElement("Product", new XAttribute("ID", m)))));

                // The product IDs go out as a ROOT list of Product elements.
                var loaded = PCService.Instance.ServiceOperation(o => o.LoadPhoneImages(WirelessClient.ApplicationClient.GetCurrentStoreIdentity(), products.ToString()), null).PhoneImages;
                // Merges the downloaded data into the image table of the result read at the start.
                // Each row is marked loaded, and only non-null image and description fields are
                // copied.
                lock (_sync)
                    foreach (var img in loaded)
                    {
                        var imagesRows = result.PhoneImages.Select(string.Format("ProductID = {0}", img.ProductID)) as PhoneChooserResultSchema.PhoneImagesRow[];
                        if (imagesRows.Any())
                        {
                            imagesRows[0].IsLoaded = true;
                            if (!img.IsProductImageNull())
                                imagesRows[0].ProductImage = img.ProductImage;

                            if (!img.IsFullDescriptionNull())
                                imagesRows[0].FullDescription = img.FullDescription;
                        }
                        else
                        {
                            var newRow = result.PhoneImages.NewPhoneImagesRow();
                            newRow.IsLoaded = true;
                            newRow.ProductID = img.ProductID;
                            if (!img.IsProductImageNull())
                                newRow.ProductImage = img.ProductImage;

                            if (!img.IsFullDescriptionNull())
                                newRow.FullDescription = img.FullDescription;

                            result.PhoneImages.AddPhoneImagesRow(newRow);
                        }
                    }
            }
        }

        /// <summary>
        /// Replaces the grid's tiles with up to six SelectionPhoneControls for the current page of
        /// res, decoding each stored image from its bytes. Runs on the UI thread under _sync after
        /// processResult has set res. A null result empties the grid and shows the label according
        /// to the page count.
        /// </summary>
        private void refreshPage()
        {
            if (_result == null)
            {
                foreach (var oldPhone in pnlPhones.Controls.Cast<Control>().ToArray())
                    oldPhone.Dispose();
                pnlPhones.Controls.Clear();

                pnlRight.ClientArea.Controls.Add(lblUnavailable);
                lblUnavailable.Visible = pager.PageCount == 0;
                lblUnavailable.BringToFront();
                return;
            }

            try
            {
                var phones = new List<SelectionPhoneControl>();
                foreach (var chooserResultRow in res.Skip(pager.PageIndex * 6).Take(6))
                {
                    var imagesRows = _result.PhoneImages.Select(string.Format("ProductID = {0}", chooserResultRow.ProductID)) as PhoneChooserResultSchema.PhoneImagesRow[];

                    Image image = null;
                    var description = string.Empty;
                    if (imagesRows.Any())
                    {
                        if (!imagesRows[0].IsProductImageNull())
                            image = Image.FromStream(new MemoryStream(imagesRows[0].ProductImage));

                        if (!imagesRows[0].IsFullDescriptionNull())
                            description = imagesRows[0].FullDescription;
                    }

                    var phone = new SelectionPhoneControl
                                    {
                                        PhoneRow = chooserResultRow,
                                        PhoneImage = image,
                                        ShortName = chooserResultRow.ShortDescription,
                                        FullName = description,
                                        Price = chooserResultRow.SalePrice.ToString("C"),
                                        Dock = DockStyle.Fill
                                    };
                    // Each tile's selection is routed to OnPhoneSelected.
                    phone.OnPhoneSelected += OnPhoneSelected;
                    phones.Add(phone);
                }

                pnlPhones.SuspendLayout();
                // Old tiles are disposed only after the new ones are in place, so the panel never
                // holds disposed controls.
                var oldPhones = pnlPhones.Controls.Cast<Control>().ToArray();
                pnlPhones.Controls.Clear();
                pnlPhones.Controls.AddRange(phones.ToArray());
                foreach (var oldPhone in oldPhones)
                    oldPhone.Dispose();
            }
            finally
            {
                pnlPhones.ResumeLayout();
            }
        }

        private System.ComponentModel.IContainer components;
        private UltraPanel pnlMain;
        private UltraPanel pnlButtons;
        private UltraPanel panelTopRight;
        private UltraPanel ctrlPanel;
        private UltraPanel pnlRight;
        private UltraPanel pnlApply;
        private UltraPanel pnlFeatures;
        private UltraLabel lblFeatures;
        private UltraPanel pnlMan;
        private UltraLabel lblMan;
        private UltraPanel pnlPrice;
        private UltraLabel lblPrice;
        private UltraPanel pnlCarrier;
        private UltraComboEditor cmbCarrier;
        private UltraPanel pnlCarrierLabel;
        private UltraLabel lblCarrier;
        private UltraPanel pnlPhoneTypes;
        private UltraPanel pnlProdAndFun;
        private UltraTrackBar trackPrice;
        private ImageButton btnNext;
        private ImageButton btnBack;
        private ImageButton btnStartOver;
        private ImageButton btnApply;
        private ImageButton btnClears;
        private WishListButton btnWishList;
        private UltraLabel label;
        private PagerControl pager;
        private TableLayoutPanel pnlPhones;
        private System.Windows.Forms.Label lblUnavailable;
        private UltraPanel pnlBodyStyles;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the nested panels, assigns images and fonts, and wires the button, pager and
        /// click handlers. It also caps the price slider at MAX_PRICE, with major ticks every 100
        /// and minor ticks every 25.
        /// </summary>
        private void InitializeComponent()
        {
            UltraLabel bvlTopBottom;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraPanel pnlLeft;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraPanel pnlControls;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook1 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraPanel pnlProdAndFunCaption;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            UltraLabel lblProdAndFun;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            UltraPanel pnlPhoneTypesCaption;
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            UltraLabel lblPhoneTypes;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            UltraPanel pnlBodyStylesCaption;
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            UltraLabel lblBodyStyles;
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            UltraPanel pnlFeaturesLabel;
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            UltraPanel pnlManLabel;
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            UltraPanel pnlPriceLabel;
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            UltraLabel lblSectionTitle;
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            pnlProdAndFun = new UltraPanel();
            pnlPhoneTypes = new UltraPanel();
            pnlBodyStyles = new UltraPanel();
            pnlFeatures = new UltraPanel();
            lblFeatures = new UltraLabel();
            pnlMan = new UltraPanel();
            lblMan = new UltraLabel();
            pnlPrice = new UltraPanel();
            trackPrice = new UltraTrackBar();
            lblPrice = new UltraLabel();
            pnlCarrier = new UltraPanel();
            cmbCarrier = new UltraComboEditor();
            pnlCarrierLabel = new UltraPanel();
            lblCarrier = new UltraLabel();
            pnlApply = new UltraPanel();
            btnApply = new ImageButton();
            btnClears = new ImageButton();
            label = new UltraLabel();
            pnlMain = new UltraPanel();
            ctrlPanel = new UltraPanel();
            pnlRight = new UltraPanel();
            lblUnavailable = new System.Windows.Forms.Label();
            pnlPhones = new TableLayoutPanel();
            panelTopRight = new UltraPanel();
            pnlButtons = new UltraPanel();
            btnStartOver = new ImageButton();
            btnNext = new ImageButton();
            btnBack = new ImageButton();
            pager = new PagerControl();
            btnWishList = new WishListButton();
            bvlTopBottom = new UltraLabel();
            pnlLeft = new UltraPanel();
            pnlControls = new UltraPanel();
            pnlProdAndFunCaption = new UltraPanel();
            lblProdAndFun = new UltraLabel();
            pnlPhoneTypesCaption = new UltraPanel();
            lblPhoneTypes = new UltraLabel();
            pnlBodyStylesCaption = new UltraPanel();
            lblBodyStyles = new UltraLabel();
            pnlFeaturesLabel = new UltraPanel();
            pnlManLabel = new UltraPanel();
            pnlPriceLabel = new UltraPanel();
            lblSectionTitle = new UltraLabel();
            pnlLeft.ClientArea.SuspendLayout();
            pnlLeft.SuspendLayout();
            pnlControls.ClientArea.SuspendLayout();
            pnlControls.SuspendLayout();
            pnlProdAndFun.SuspendLayout();
            pnlProdAndFunCaption.ClientArea.SuspendLayout();
            pnlProdAndFunCaption.SuspendLayout();
            pnlPhoneTypes.SuspendLayout();
            pnlPhoneTypesCaption.ClientArea.SuspendLayout();
            pnlPhoneTypesCaption.SuspendLayout();
            pnlBodyStyles.SuspendLayout();
            pnlBodyStylesCaption.ClientArea.SuspendLayout();
            pnlBodyStylesCaption.SuspendLayout();
            pnlFeatures.SuspendLayout();
            pnlFeaturesLabel.ClientArea.SuspendLayout();
            pnlFeaturesLabel.SuspendLayout();
            pnlMan.SuspendLayout();
            pnlManLabel.ClientArea.SuspendLayout();
            pnlManLabel.SuspendLayout();
            pnlPrice.ClientArea.SuspendLayout();
            pnlPrice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackPrice).BeginInit();
            pnlPriceLabel.ClientArea.SuspendLayout();
            pnlPriceLabel.SuspendLayout();
            pnlCarrier.ClientArea.SuspendLayout();
            pnlCarrier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbCarrier).BeginInit();
            pnlCarrierLabel.ClientArea.SuspendLayout();
            pnlCarrierLabel.SuspendLayout();
            pnlApply.ClientArea.SuspendLayout();
            pnlApply.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnApply).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnClears).BeginInit();
            pnlMain.ClientArea.SuspendLayout();
            pnlMain.SuspendLayout();
            ctrlPanel.ClientArea.SuspendLayout();
            ctrlPanel.SuspendLayout();
            pnlRight.ClientArea.SuspendLayout();
            pnlRight.SuspendLayout();
            panelTopRight.ClientArea.SuspendLayout();
            panelTopRight.SuspendLayout();
            pnlButtons.ClientArea.SuspendLayout();
            pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)btnStartOver).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnNext).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnBack).BeginInit();
            ((System.ComponentModel.ISupportInitialize)btnWishList).BeginInit();
            SuspendLayout();
            // 
            // bvlTop_Bottom
            // 
            appearance1.BackColor = Color.FromArgb(90, 128, 162);
            bvlTopBottom.Appearance = appearance1;
            bvlTopBottom.Dock = DockStyle.Bottom;
            bvlTopBottom.Location = new Point(0, 51);
            bvlTopBottom.Name = "bvlTop_Bottom";
            bvlTopBottom.Size = new Size(994, 1);
            bvlTopBottom.TabIndex = 4;
            // 
            // pnlLeft
            // 
            appearance2.BackColor = Color.Transparent;
            pnlLeft.Appearance = appearance2;
            pnlLeft.ClientArea.Controls.Add(pnlControls);
            pnlLeft.ClientArea.Controls.Add(pnlApply);
            pnlLeft.Dock = DockStyle.Left;
            pnlLeft.Location = new Point(0, 52);
            pnlLeft.Name = "pnlLeft";
            pnlLeft.Size = new Size(340, 463);
            pnlLeft.TabIndex = 8;
            // 
            // pnlControls
            // 
            appearance3.BackColor = Color.Transparent;
            pnlControls.Appearance = appearance3;
            pnlControls.AutoScroll = true;
            pnlControls.ClientArea.Controls.Add(pnlProdAndFun);
            pnlControls.ClientArea.Controls.Add(pnlProdAndFunCaption);
            pnlControls.ClientArea.Controls.Add(pnlPhoneTypes);
            pnlControls.ClientArea.Controls.Add(pnlPhoneTypesCaption);
            pnlControls.ClientArea.Controls.Add(pnlBodyStyles);
            pnlControls.ClientArea.Controls.Add(pnlBodyStylesCaption);
            pnlControls.ClientArea.Controls.Add(pnlFeatures);
            pnlControls.ClientArea.Controls.Add(pnlFeaturesLabel);
            pnlControls.ClientArea.Controls.Add(pnlMan);
            pnlControls.ClientArea.Controls.Add(pnlManLabel);
            pnlControls.ClientArea.Controls.Add(pnlPrice);
            pnlControls.ClientArea.Controls.Add(pnlPriceLabel);
            pnlControls.ClientArea.Controls.Add(pnlCarrier);
            pnlControls.ClientArea.Controls.Add(pnlCarrierLabel);
            pnlControls.Dock = DockStyle.Fill;
            pnlControls.Location = new Point(0, 0);
            pnlControls.Name = "pnlControls";
            scrollBarLook1.ViewStyle = (Infragistics.Win.UltraWinScrollBar.ScrollBarViewStyle)2;
            pnlControls.ScrollBarLook = scrollBarLook1;
            pnlControls.Size = new Size(340, 411);
            pnlControls.StyleSetName = "Select Left Panel";
            pnlControls.TabIndex = 10;
            // 
            // pnlProdAndFun
            // 
            appearance4.BackColor = Color.Transparent;
            pnlProdAndFun.Appearance = appearance4;
            pnlProdAndFun.AutoSize = true;
            pnlProdAndFun.Dock = DockStyle.Top;
            pnlProdAndFun.Location = new Point(0, 333);
            pnlProdAndFun.Name = "pnlProdAndFun";
            pnlProdAndFun.Size = new Size(340, 0);
            pnlProdAndFun.TabIndex = 14;
            // 
            // pnlProdAndFunCaption
            // 
            appearance5.BackColor = Color.Transparent;
            pnlProdAndFunCaption.Appearance = appearance5;
            pnlProdAndFunCaption.ClientArea.Controls.Add(lblProdAndFun);
            pnlProdAndFunCaption.Dock = DockStyle.Top;
            pnlProdAndFunCaption.Location = new Point(0, 308);
            pnlProdAndFunCaption.Name = "pnlProdAndFunCaption";
            pnlProdAndFunCaption.Size = new Size(340, 25);
            pnlProdAndFunCaption.TabIndex = 13;
            // 
            // lblProdAndFun
            // 
            appearance6.ForeColor = Color.FromArgb(37, 57, 91);
            lblProdAndFun.Appearance = appearance6;
            lblProdAndFun.AutoSize = true;
            lblProdAndFun.Font = new Font("Arial", 10f, FontStyle.Bold);
            lblProdAndFun.Location = new Point(56, 5);
            lblProdAndFun.Name = "lblProdAndFun";
            lblProdAndFun.Size = new Size(142, 17);
            lblProdAndFun.TabIndex = 0;
            lblProdAndFun.Text = "Productivity and Fun";
            // 
            // pnlPhoneTypes
            // 
            appearance7.BackColor = Color.Transparent;
            pnlPhoneTypes.Appearance = appearance7;
            pnlPhoneTypes.AutoSize = true;
            pnlPhoneTypes.Dock = DockStyle.Top;
            pnlPhoneTypes.Location = new Point(0, 308);
            pnlPhoneTypes.Name = "pnlPhoneTypes";
            pnlPhoneTypes.Size = new Size(340, 0);
            pnlPhoneTypes.TabIndex = 12;
            // 
            // pnlPhoneTypesCaption
            // 
            appearance8.BackColor = Color.Transparent;
            pnlPhoneTypesCaption.Appearance = appearance8;
            pnlPhoneTypesCaption.ClientArea.Controls.Add(lblPhoneTypes);
            pnlPhoneTypesCaption.Dock = DockStyle.Top;
            pnlPhoneTypesCaption.Location = new Point(0, 283);
            pnlPhoneTypesCaption.Name = "pnlPhoneTypesCaption";
            pnlPhoneTypesCaption.Size = new Size(340, 25);
            pnlPhoneTypesCaption.TabIndex = 11;
            // 
            // lblPhoneTypes
            // 
            appearance9.ForeColor = Color.FromArgb(37, 57, 91);
            lblPhoneTypes.Appearance = appearance9;
            lblPhoneTypes.AutoSize = true;
            lblPhoneTypes.Font = new Font("Arial", 10f, FontStyle.Bold);
            lblPhoneTypes.Location = new Point(56, 5);
            lblPhoneTypes.Name = "lblPhoneTypes";
            lblPhoneTypes.Size = new Size(100, 17);
            lblPhoneTypes.TabIndex = 0;
            lblPhoneTypes.Text = "Phone Type(s)";
            // 
            // pnlBodyStyles
            // 
            appearance10.BackColor = Color.Transparent;
            pnlBodyStyles.Appearance = appearance10;
            pnlBodyStyles.AutoSize = true;
            pnlBodyStyles.Dock = DockStyle.Top;
            pnlBodyStyles.Location = new Point(0, 283);
            pnlBodyStyles.Name = "pnlBodyStyles";
            pnlBodyStyles.Size = new Size(340, 0);
            pnlBodyStyles.TabIndex = 0;
            // 
            // pnlBodyStylesCaption
            // 
            appearance11.BackColor = Color.Transparent;
            pnlBodyStylesCaption.Appearance = appearance11;
            pnlBodyStylesCaption.ClientArea.Controls.Add(lblBodyStyles);
            pnlBodyStylesCaption.Dock = DockStyle.Top;
            pnlBodyStylesCaption.Location = new Point(0, 258);
            pnlBodyStylesCaption.Name = "pnlBodyStylesCaption";
            pnlBodyStylesCaption.Size = new Size(340, 25);
            pnlBodyStylesCaption.TabIndex = 10;
            // 
            // lblBodyStyles
            // 
            appearance12.ForeColor = Color.FromArgb(37, 57, 91);
            lblBodyStyles.Appearance = appearance12;
            lblBodyStyles.AutoSize = true;
            lblBodyStyles.Font = new Font("Arial", 10f, FontStyle.Bold);
            lblBodyStyles.Location = new Point(56, 5);
            lblBodyStyles.Name = "lblBodyStyles";
            lblBodyStyles.Size = new Size(93, 17);
            lblBodyStyles.TabIndex = 0;
            lblBodyStyles.Text = "Body Style(s)";
            // 
            // pnlFeatures
            // 
            appearance13.BackColor = Color.Transparent;
            pnlFeatures.Appearance = appearance13;
            pnlFeatures.AutoSize = true;
            pnlFeatures.Dock = DockStyle.Top;
            pnlFeatures.Location = new Point(0, 258);
            pnlFeatures.Name = "pnlFeatures";
            pnlFeatures.Size = new Size(340, 0);
            pnlFeatures.TabIndex = 9;
            // 
            // pnlFeaturesLabel
            // 
            appearance14.BackColor = Color.Transparent;
            pnlFeaturesLabel.Appearance = appearance14;
            pnlFeaturesLabel.ClientArea.Controls.Add(lblFeatures);
            pnlFeaturesLabel.Dock = DockStyle.Top;
            pnlFeaturesLabel.Location = new Point(0, 224);
            pnlFeaturesLabel.Name = "pnlFeaturesLabel";
            pnlFeaturesLabel.Size = new Size(340, 34);
            pnlFeaturesLabel.StyleSetName = "Select Filter Panel";
            pnlFeaturesLabel.TabIndex = 7;
            // 
            // lblFeatures
            // 
            lblFeatures.AutoSize = true;
            lblFeatures.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblFeatures.Location = new Point(40, 12);
            lblFeatures.Name = "lblFeatures";
            lblFeatures.Size = new Size(70, 19);
            lblFeatures.StyleSetName = "Select Filter Label";
            lblFeatures.TabIndex = 0;
            lblFeatures.Text = "Features";
            // 
            // pnlMan
            // 
            appearance15.BackColor = Color.Transparent;
            pnlMan.Appearance = appearance15;
            pnlMan.AutoSize = true;
            pnlMan.Dock = DockStyle.Top;
            pnlMan.Location = new Point(0, 224);
            pnlMan.Name = "pnlMan";
            pnlMan.Size = new Size(340, 0);
            pnlMan.TabIndex = 6;
            // 
            // pnlManLabel
            // 
            appearance16.BackColor = Color.Transparent;
            pnlManLabel.Appearance = appearance16;
            pnlManLabel.ClientArea.Controls.Add(lblMan);
            pnlManLabel.Dock = DockStyle.Top;
            pnlManLabel.Location = new Point(0, 190);
            pnlManLabel.Name = "pnlManLabel";
            pnlManLabel.Size = new Size(340, 34);
            pnlManLabel.StyleSetName = "Select Filter Panel";
            pnlManLabel.TabIndex = 5;
            // 
            // lblMan
            // 
            lblMan.AutoSize = true;
            lblMan.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblMan.Location = new Point(40, 12);
            lblMan.Name = "lblMan";
            lblMan.Size = new Size(103, 19);
            lblMan.StyleSetName = "Select Filter Label";
            lblMan.TabIndex = 0;
            lblMan.Text = "Manufacturer";
            // 
            // pnlPrice
            // 
            appearance17.BackColor = Color.Transparent;
            pnlPrice.Appearance = appearance17;
            pnlPrice.ClientArea.Controls.Add(trackPrice);
            pnlPrice.Dock = DockStyle.Top;
            pnlPrice.Location = new Point(0, 141);
            pnlPrice.Name = "pnlPrice";
            pnlPrice.Size = new Size(340, 49);
            pnlPrice.TabIndex = 4;
            // 
            // trackPrice
            // 
            trackPrice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            appearance18.BackColor = Color.Transparent;
            appearance18.ForeColor = Color.Gray;
            trackPrice.Appearance = appearance18;
            trackPrice.BackColor = Color.Transparent;
            trackPrice.BackColorInternal = Color.Transparent;
            trackPrice.LargeChange = 25;
            trackPrice.Location = new Point(48, 0);
            trackPrice.MaxValue = MAX_PRICE;
            trackPrice.Name = "trackPrice";
            trackPrice.Size = new Size(286, 31);
            trackPrice.SmallChange = 10;
            trackPrice.TabIndex = 4;
            appearance19.BackColor = Color.Black;
            trackPrice.TickmarkSettingsMajor.Appearance = appearance19;
            trackPrice.TickmarkSettingsMajor.Frequency = 100;
            trackPrice.TickmarkSettingsMajor.Visible = DefaultableBoolean.True;
            appearance20.BackColor = Color.Black;
            trackPrice.TickmarkSettingsMinor.Appearance = appearance20;
            trackPrice.TickmarkSettingsMinor.Frequency = 25;
            trackPrice.TickmarkSettingsMinor.Visible = DefaultableBoolean.True;
            trackPrice.TrackClickAction = (TrackClickAction)1;
            trackPrice.Value = MAX_PRICE;
            trackPrice.ValueObject = MAX_PRICE;
            trackPrice.ViewStyle = (TrackBarViewStyle)3;
            // 
            // pnlPriceLabel
            // 
            appearance21.BackColor = Color.Transparent;
            pnlPriceLabel.Appearance = appearance21;
            pnlPriceLabel.ClientArea.Controls.Add(lblPrice);
            pnlPriceLabel.Dock = DockStyle.Top;
            pnlPriceLabel.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 204);
            pnlPriceLabel.Location = new Point(0, 107);
            pnlPriceLabel.Name = "pnlPriceLabel";
            pnlPriceLabel.Size = new Size(340, 34);
            pnlPriceLabel.StyleSetName = "Select Filter Panel";
            pnlPriceLabel.TabIndex = 3;
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblPrice.Location = new Point(40, 12);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new Size(43, 19);
            lblPrice.StyleSetName = "Select Filter Label";
            lblPrice.TabIndex = 0;
            lblPrice.Text = "Price";
            // 
            // pnlCarrier
            // 
            appearance22.BackColor = Color.Transparent;
            pnlCarrier.Appearance = appearance22;
            pnlCarrier.ClientArea.Controls.Add(cmbCarrier);
            pnlCarrier.Dock = DockStyle.Top;
            pnlCarrier.Location = new Point(0, 79);
            pnlCarrier.Name = "pnlCarrier";
            pnlCarrier.Size = new Size(340, 28);
            pnlCarrier.TabIndex = 2;
            // 
            // cmbCarrier
            // 
            appearance23.BackColor = Color.Transparent;
            cmbCarrier.Appearance = appearance23;
            cmbCarrier.BackColor = Color.Transparent;
            cmbCarrier.DisplayStyle = EmbeddableElementDisplayStyle.Office2007;
            cmbCarrier.DropDownStyle = DropDownStyle.DropDown;
            cmbCarrier.Location = new Point(56, 4);
            cmbCarrier.Name = "cmbCarrier";
            cmbCarrier.NullText = Resources.SelectCarrier;
            cmbCarrier.Size = new Size(180, 21);
            cmbCarrier.TabIndex = 0;
            // 
            // pnlCarrierLabel
            // 
            appearance24.BackColor = Color.Transparent;
            pnlCarrierLabel.Appearance = appearance24;
            pnlCarrierLabel.ClientArea.Controls.Add(lblSectionTitle);
            pnlCarrierLabel.ClientArea.Controls.Add(lblCarrier);
            pnlCarrierLabel.Dock = DockStyle.Top;
            pnlCarrierLabel.Location = new Point(0, 0);
            pnlCarrierLabel.Name = "pnlCarrierLabel";
            pnlCarrierLabel.Size = new Size(340, 79);
            pnlCarrierLabel.StyleSetName = "Select Filter Panel";
            pnlCarrierLabel.TabIndex = 1;
            // 
            // lblSectionTitle
            // 
            appearance25.ForeColor = Color.FromArgb(37, 57, 91);
            lblSectionTitle.Appearance = appearance25;
            lblSectionTitle.AutoSize = true;
            lblSectionTitle.Font = new Font("Arial", 16f, FontStyle.Bold);
            lblSectionTitle.Location = new Point(38, 20);
            lblSectionTitle.Name = "lblSectionTitle";
            lblSectionTitle.Size = new Size(146, 27);
            lblSectionTitle.TabIndex = 1;
            lblSectionTitle.Text = "Select Phone";
            // 
            // lblCarrier
            // 
            lblCarrier.AutoSize = true;
            lblCarrier.Font = new Font("Arial", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            lblCarrier.Location = new Point(40, 57);
            lblCarrier.Name = "lblCarrier";
            lblCarrier.Size = new Size(56, 19);
            lblCarrier.StyleSetName = "Select Filter Label";
            lblCarrier.TabIndex = 0;
            lblCarrier.Text = "Carrier";
            // 
            // pnlApply
            // 
            appearance26.BackColor = Color.White;
            pnlApply.Appearance = appearance26;
            pnlApply.ClientArea.Controls.Add(btnApply);
            pnlApply.ClientArea.Controls.Add(btnClears);
            pnlApply.Dock = DockStyle.Bottom;
            pnlApply.Location = new Point(0, 411);
            pnlApply.Name = "pnlApply";
            pnlApply.Size = new Size(340, 52);
            pnlApply.TabIndex = 11;
            // 
            // btnApply
            // 
            btnApply.BackColor = Color.Transparent;
            btnApply.DialogResult = DialogResult.None;
            btnApply.DownImage = Resources.apply_changes_pressed;
            btnApply.HoverImage = Resources.apply_changes_hover;
            btnApply.Location = new Point(160, 12);
            btnApply.Name = "btnApply";
            btnApply.NormalImage = Resources.apply_changes;
            btnApply.Size = new Size(136, 28);
            btnApply.SizeMode = PictureBoxSizeMode.AutoSize;
            btnApply.TabIndex = 29;
            btnApply.TabStop = false;
            btnApply.Click += btnApply_Click;
            // 
            // btnClears
            // 
            btnClears.BackColor = Color.Transparent;
            btnClears.DialogResult = DialogResult.None;
            btnClears.DownImage = Resources.reset_filters_pressed;
            btnClears.HoverImage = Resources.reset_filters_hover;
            btnClears.Location = new Point(44, 12);
            btnClears.Name = "btnClears";
            btnClears.NormalImage = Resources.reset_filters;
            btnClears.Size = new Size(108, 28);
            btnClears.SizeMode = PictureBoxSizeMode.AutoSize;
            btnClears.TabIndex = 28;
            btnClears.TabStop = false;
            btnClears.Click += btnClears_Click;
            // 
            // label
            // 
            appearance27.BackColor = Color.Transparent;
            appearance27.Image = Resources.SelectedPhone;
            label.Appearance = appearance27;
            label.ImageSize = new Size(365, 40);
            label.Location = new Point(30, 6);
            label.Name = "label";
            label.Size = new Size(365, 40);
            label.TabIndex = 5;
            // 
            // pnlMain
            // 
            pnlMain.ClientArea.Controls.Add(ctrlPanel);
            pnlMain.ClientArea.Controls.Add(pnlButtons);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(994, 586);
            pnlMain.TabIndex = 1;
            // 
            // ctrlPanel
            // 
            appearance28.BackColor = Color.Transparent;
            ctrlPanel.Appearance = appearance28;
            ctrlPanel.ClientArea.Controls.Add(pnlRight);
            ctrlPanel.ClientArea.Controls.Add(pnlLeft);
            ctrlPanel.ClientArea.Controls.Add(panelTopRight);
            ctrlPanel.Dock = DockStyle.Fill;
            ctrlPanel.Location = new Point(0, 0);
            ctrlPanel.Name = "ctrlPanel";
            ctrlPanel.Size = new Size(994, 515);
            ctrlPanel.TabIndex = 27;
            // 
            // pnlRight
            // 
            appearance29.BackColor = Color.White;
            pnlRight.Appearance = appearance29;
            pnlRight.ClientArea.Controls.Add(lblUnavailable);
            pnlRight.ClientArea.Controls.Add(pnlPhones);
            pnlRight.ClientArea.Controls.Add(pager);
            pnlRight.Dock = DockStyle.Fill;
            pnlRight.Location = new Point(340, 52);
            pnlRight.Name = "pnlRight";
            pnlRight.Size = new Size(654, 463);
            pnlRight.TabIndex = 1;
            // 
            // lblUnavailable
            // 
            lblUnavailable.BackColor = Color.White;
            lblUnavailable.Dock = DockStyle.Fill;
            lblUnavailable.Font = new Font("Arial", 24f, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblUnavailable.ForeColor = Color.FromArgb(71, 71, 71);
            lblUnavailable.Location = new Point(0, 0);
            lblUnavailable.Name = "lblUnavailable";
            lblUnavailable.Size = new Size(654, 411);
            lblUnavailable.TabIndex = 5;
            lblUnavailable.Text = "0 items found";
            lblUnavailable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblUnavailable.Visible = false;
            // 
            // pnlPhones
            // 
            pnlPhones.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            pnlPhones.ColumnCount = 3;
            pnlPhones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
            pnlPhones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33f));
            pnlPhones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 34f));
            pnlPhones.Dock = DockStyle.Fill;
            pnlPhones.Location = new Point(0, 0);
            pnlPhones.Name = "pnlPhones";
            pnlPhones.RowCount = 2;
            pnlPhones.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            pnlPhones.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            pnlPhones.Size = new Size(654, 411);
            pnlPhones.TabIndex = 6;
            // 
            // panelTopRight
            // 
            appearance30.BackColor = Color.FromArgb(20, 37, 65);
            appearance30.BackColor2 = Color.FromArgb(66, 91, 122);
            appearance30.BackGradientStyle = GradientStyle.Vertical;
            panelTopRight.Appearance = appearance30;
            panelTopRight.ClientArea.Controls.Add(btnWishList);
            panelTopRight.ClientArea.Controls.Add(label);
            panelTopRight.ClientArea.Controls.Add(bvlTopBottom);
            panelTopRight.Dock = DockStyle.Top;
            panelTopRight.Location = new Point(0, 0);
            panelTopRight.Name = "panelTopRight";
            panelTopRight.Size = new Size(994, 52);
            panelTopRight.TabIndex = 7;
            // 
            // pnlButtons
            // 
            appearance31.BackColor = Color.FromArgb(20, 37, 65);
            appearance31.BackColor2 = Color.FromArgb(66, 91, 122);
            appearance31.BackGradientStyle = GradientStyle.Vertical;
            pnlButtons.Appearance = appearance31;
            pnlButtons.ClientArea.Controls.Add(btnStartOver);
            pnlButtons.ClientArea.Controls.Add(btnNext);
            pnlButtons.ClientArea.Controls.Add(btnBack);
            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Location = new Point(0, 515);
            pnlButtons.Name = "pnlButtons";
            pnlButtons.Size = new Size(994, 71);
            pnlButtons.TabIndex = 25;
            // 
            // btnStartOver
            // 
            btnStartOver.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnStartOver.BackColor = Color.Transparent;
            btnStartOver.DialogResult = DialogResult.None;
            btnStartOver.DownImage = Resources.start_over_pressed;
            btnStartOver.HoverImage = Resources.start_over_hover;
            btnStartOver.Location = new Point(12, 21);
            btnStartOver.Name = "btnStartOver";
            btnStartOver.NormalImage = Resources.start_over;
            btnStartOver.Size = new Size(120, 28);
            btnStartOver.SizeMode = PictureBoxSizeMode.AutoSize;
            btnStartOver.TabIndex = 27;
            btnStartOver.TabStop = false;
            btnStartOver.Click += btnStartOver_Click;
            // 
            // btnNext
            // 
            btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnNext.BackColor = Color.Transparent;
            btnNext.DialogResult = DialogResult.None;
            btnNext.DownImage = Resources.next_disabled;
            btnNext.Enabled = false;
            btnNext.HoverImage = Resources.next_disabled;
            btnNext.Location = new Point(862, 21);
            btnNext.Name = "btnNext";
            btnNext.NormalImage = Resources.next_disabled;
            btnNext.Size = new Size(120, 28);
            btnNext.SizeMode = PictureBoxSizeMode.AutoSize;
            btnNext.TabIndex = 26;
            btnNext.TabStop = false;
            btnNext.Click += btnNext_Click;
            // 
            // btnBack
            // 
            btnBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnBack.BackColor = Color.Transparent;
            btnBack.DialogResult = DialogResult.None;
            btnBack.DownImage = Resources.back_button_pressed;
            btnBack.HoverImage = Resources.back_button_hover;
            btnBack.Location = new Point(728, 21);
            btnBack.Name = "btnBack";
            btnBack.NormalImage = Resources.back_button;
            btnBack.Size = new Size(120, 28);
            btnBack.SizeMode = PictureBoxSizeMode.AutoSize;
            btnBack.TabIndex = 25;
            btnBack.TabStop = false;
            btnBack.Click += btnBack_Click;
            // 
            // pager
            // 
            pager.Dock = DockStyle.Bottom;
            pager.Location = new Point(0, 411);
            pager.Name = "pager";
            pager.Size = new Size(654, 52);
            pager.TabIndex = 7;
            pager.OnPageChanged += pager_OnPageChanged;
            pager.OnSortChanged += pager_OnSortChanged;
            // 
            // btnWishList
            // 
            btnWishList.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnWishList.BackColor = Color.Transparent;
            btnWishList.Count = 0;
            btnWishList.DialogResult = DialogResult.None;
            btnWishList.DownImage = Resources.shopcart;
            btnWishList.Font = new Font("Arial", 10f);
            btnWishList.HoverImage = Resources.shopcart;
            btnWishList.Location = new Point(769, 12);
            btnWishList.Name = "btnWishList";
            btnWishList.NormalImage = Resources.shopcart;
            btnWishList.Size = new Size(218, 28);
            btnWishList.SizeMode = PictureBoxSizeMode.AutoSize;
            btnWishList.TabIndex = 28;
            btnWishList.TabStop = false;
            btnWishList.Click += btnWishlist_Click;
            // 
            // SelectionPage
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            Controls.Add(pnlMain);
            Name = "SelectionPage";
            Size = new Size(994, 586);
            pnlLeft.ClientArea.ResumeLayout(false);
            pnlLeft.ResumeLayout(false);
            pnlControls.ClientArea.ResumeLayout(false);
            pnlControls.ClientArea.PerformLayout();
            pnlControls.ResumeLayout(false);
            pnlProdAndFun.ResumeLayout(false);
            pnlProdAndFun.PerformLayout();
            pnlProdAndFunCaption.ClientArea.ResumeLayout(false);
            pnlProdAndFunCaption.ClientArea.PerformLayout();
            pnlProdAndFunCaption.ResumeLayout(false);
            pnlPhoneTypes.ResumeLayout(false);
            pnlPhoneTypes.PerformLayout();
            pnlPhoneTypesCaption.ClientArea.ResumeLayout(false);
            pnlPhoneTypesCaption.ClientArea.PerformLayout();
            pnlPhoneTypesCaption.ResumeLayout(false);
            pnlBodyStyles.ResumeLayout(false);
            pnlBodyStyles.PerformLayout();
            pnlBodyStylesCaption.ClientArea.ResumeLayout(false);
            pnlBodyStylesCaption.ClientArea.PerformLayout();
            pnlBodyStylesCaption.ResumeLayout(false);
            pnlFeatures.ResumeLayout(false);
            pnlFeatures.PerformLayout();
            pnlFeaturesLabel.ClientArea.ResumeLayout(false);
            pnlFeaturesLabel.ClientArea.PerformLayout();
            pnlFeaturesLabel.ResumeLayout(false);
            pnlMan.ResumeLayout(false);
            pnlMan.PerformLayout();
            pnlManLabel.ClientArea.ResumeLayout(false);
            pnlManLabel.ClientArea.PerformLayout();
            pnlManLabel.ResumeLayout(false);
            pnlPrice.ClientArea.ResumeLayout(false);
            pnlPrice.ClientArea.PerformLayout();
            pnlPrice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)trackPrice).EndInit();
            pnlPriceLabel.ClientArea.ResumeLayout(false);
            pnlPriceLabel.ClientArea.PerformLayout();
            pnlPriceLabel.ResumeLayout(false);
            pnlCarrier.ClientArea.ResumeLayout(false);
            pnlCarrier.ClientArea.PerformLayout();
            pnlCarrier.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)cmbCarrier).EndInit();
            pnlCarrierLabel.ClientArea.ResumeLayout(false);
            pnlCarrierLabel.ClientArea.PerformLayout();
            pnlCarrierLabel.ResumeLayout(false);
            pnlApply.ClientArea.ResumeLayout(false);
            pnlApply.ClientArea.PerformLayout();
            pnlApply.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnApply).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnClears).EndInit();
            pnlMain.ClientArea.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            ctrlPanel.ClientArea.ResumeLayout(false);
            ctrlPanel.ResumeLayout(false);
            pnlRight.ClientArea.ResumeLayout(false);
            pnlRight.ResumeLayout(false);
            panelTopRight.ClientArea.ResumeLayout(false);
            panelTopRight.ClientArea.PerformLayout();
            panelTopRight.ResumeLayout(false);
            pnlButtons.ClientArea.ResumeLayout(false);
            pnlButtons.ClientArea.PerformLayout();
            pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)btnStartOver).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnNext).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnBack).EndInit();
            ((System.ComponentModel.ISupportInitialize)btnWishList).EndInit();
            ResumeLayout(false);
        }


        /// <summary>
        /// Places a text label under each major tick of an UltraTrackBar. DrawElement returns
        /// false, so the default drawing still runs; the filter only positions cached Labels added
        /// to the track bar's parent.
        /// </summary>
        public class LabelTrackBarDrawFilter : IUIElementDrawFilter
        {
            private const DrawPhase LabelDrawPhase = (DrawPhase)0x10000;

            /// <summary>
            /// Labels cached by tick value, so each value's Label is created once and reused on
            /// every repaint.
            /// </summary>
            private Dictionary<int, System.Windows.Forms.Label> labels = new Dictionary<int, System.Windows.Forms.Label>();

            bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
            {
                var control = drawParams.Element.Control as UltraTrackBar;
                if (control == null)
                    return false;

                var element = drawParams.Element.GetAncestor(typeof(TrackBarEmbeddableUIElement)) as TrackBarEmbeddableUIElement;

                // Steps from MinValue to MaxValue by the major tick frequency; a range of 0 to 500
                // in steps of 100 gives six labels.
                for (int i = control.MinValue; i <= control.MaxValue; i += control.TickmarkSettingsMajor.Frequency)
                {
                    var label = GetLabel(i, control);
                    // Shifted 4 pixels left of the tick's pixel position and placed just below the
                    // track bar's bounds.
                    int x = element.GetPointFromValue(i) - 4;

                    control.Parent.Controls.Add(label);
                    label.Location = new System.Drawing.Point(control.Bounds.Left + x, control.Bounds.Bottom);
                }

                return false;
            }

            DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
            {
                // Only the major tickmark area is filtered, with the custom phase; every other
                // element gets None and draws normally.
                var elem = drawParams.Element as TickmarkAreaUIElement;
                if (elem != null && elem.TickmarkType == TickmarkType.Major)
                    return LabelDrawPhase;

                return DrawPhase.None;
            }

            /// <summary>
            /// Returns the cached label for a value or builds a new one. The minimum shows FreeWord
            /// and the maximum shows AllWordCapitalized. Other values use whole-currency C0 format
            /// in the session's culture.
            /// </summary>
            private System.Windows.Forms.Label GetLabel(int value, UltraTrackBar trackBar)
            {
                System.Windows.Forms.Label lab;
                if (labels.TryGetValue(value, out lab))
                    return lab;

                lab = new System.Windows.Forms.Label
                      	{
                      		AutoSize = true,
                      		Font = new System.Drawing.Font("Arial", 10f),
                      		BackColor = Color.Transparent,
                      		ForeColor = Color.Gray,
                      		TextAlign = System.Drawing.ContentAlignment.MiddleCenter
                      	};

                if (value == trackBar.MinValue)
                    lab.Text = Resources.FreeWord;
                else if (value == trackBar.MaxValue)
                    lab.Text = Resources.AllWordCapitalized;
                else lab.Text = value.ToString("C0", WirelessSystemDomain.CurrentWirelessDomain.SessionManager.LocalizationHelper.CurrentLanguage.CultureInfo);

                labels[value] = lab;
                return lab;
            }
        }
    }
}
