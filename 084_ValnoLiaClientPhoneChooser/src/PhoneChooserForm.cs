/*
 * Runs a step-by-step chooser in one form: a tab control whose Initial page offers three mode
 * buttons, followed by Filter, Selection, Plan Selection, Plan Options, Accessories and Wish List
 * pages. A mode button creates a fresh CurrentItem, hands that one object to all five step pages,
 * and rewires the Plan Selection and Accessories links so the Plan Options step is kept or
 * skipped. Each step page is also given its neighbouring tabs, the wish list tab and the one
 * shared wish-item list. When the selected tab changes, the Changing handler tells the page being
 * entered whether it came from the step before it. The Changed handler recomputes the wish-list
 * counter, resets the shared DataProvider on the Initial page, and passes the list to the wish
 * list screen.
 */
namespace ValnoLia.Client.PhoneChooser {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.AppStyling.Runtime;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using WirelessClient;

    internal class PhoneChooserForm : WirelessClient.WirelessBaseForm {

        /// <summary>
        /// The five step pages and the wish list screen are built in InitializePages, so they stay
        /// null until the constructor has called it; the mode button handlers assign to all five
        /// step pages and need them set.
        /// </summary>
        private FilterPage filter = null;
        private SelectionPage selection = null;
        private PlanSelectionPage plan = null;
        private PlanOptionsPage options = null;
        private AccessoriesPage accessories = null;
        private WishListScreenControl wishListScreenControl = null;
        /// <summary>
        /// The item being built in the current pass. Each mode button replaces it, and every step
        /// page holds the same reference, so this field and the pages' CurrentItem must be
        /// reassigned together or they drift apart.
        /// </summary>
        private CurrentItem currentItem;
        /// <summary>
        /// One list shared by reference with every step page, the wish list viewer and the wish
        /// list screen; the button counter is recomputed from it on each tab change.
        /// </summary>
        private List<CurrentItem> wishItems;
        /// <summary>
        /// Only the filter and selection pages receive this provider. It is reset when the form is
        /// built and again whenever the Initial tab is shown.
        /// </summary>
        private DataProvider provider;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Drives the steps; its tabs are added in InitializeComponent in the order Initial,
        /// Filter, Selection, Plan Selection, Plan Options, Accessories, Wish List.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl wizard;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabPage_Shared;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_Initial;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_Filter;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_Selection;
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime;
        private Infragistics.Win.Misc.UltraPanel pnlBottom;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_PlanSelection;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_PlanOptions;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_Accessories;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_WishList;
        private Infragistics.Win.Misc.UltraPanel pnlTop;
        private System.Windows.Forms.Panel transTablePanel;
        private Infragistics.Win.Misc.UltraPanel panelMiddle;
        private Infragistics.Win.Misc.UltraLabel bvlMiddle_Bottom;
        private Infragistics.Win.Misc.UltraPanel panelTopRight;
        private Infragistics.Win.Misc.UltraLabel bvlMiddle_Top;
        private Infragistics.Win.Misc.UltraGridBagLayoutManager layoutManager;
        private Infragistics.Win.Misc.UltraLabel bvlBottom_Top;
        private MelreVex.Wireless.Client.Sales.ImageButton btnNext;
        private MelreVex.Wireless.Client.Sales.ImageButton btnBack;
        private MelreVex.Wireless.Client.Sales.ImageButton btnStartOver;
        /// <summary>
        /// Shows the size of the wish list through its Count property and opens the viewer when
        /// clicked.
        /// </summary>
        private WishListButton btnWishList;
        private Infragistics.Win.Misc.UltraPanel pnlMiddle;
        private MelreVex.Wireless.Client.Sales.ImageButton btnAccessories;
        private MelreVex.Wireless.Client.Sales.ImageButton btnPhoneAccessories;
        private MelreVex.Wireless.Client.Sales.ImageButton btnPhone;

        /// <summary>
        /// The order of steps matters: controls must exist before styles, key mappings and pages
        /// are set up, and the provider, item and list must exist before InitializePages passes
        /// them to the pages.
        /// </summary>
        internal PhoneChooserForm () {
            // Creates the wizard, tab pages and buttons that every later step touches, and sets
            // the style library name that the style load below reads.
            this.InitializeComponent();

            // This single provider instance is the one handed to the filter and selection pages in
            // InitializePages.
            this.provider = new DataProvider();
            // The form opens on the Initial tab, which no tab change announces: its reset starts the manufacturers' search.
            this.provider.Reset();

            // load app styles...
            Infragistics.Win.AppStyling.StyleManager.Load(this.appStylistRuntime.StyleLibraryName);

            // Created before InitializePages, which gives this object to every step page; it is
            // replaced on the first mode button click.
            this.currentItem = new CurrentItem();
            this.wishItems = new List<CurrentItem>();

            // Outside design mode the form becomes an MDI child of the application's main form and
            // takes that form's icon.
            if (!this.DesignMode) {
                this.MdiParent = ApplicationClient.ApplicationMainForm;
                this.Icon = ApplicationClient.ApplicationMainForm.Icon;
            }

            // Runs after InitializeComponent because it edits the wizard's key mappings.
            this.fixKeyMapping();
            // Needs the item, the list and the provider created above, since each page is handed
            // them here.
            this.InitializePages();


            // update counter
            Int32 acccessoryCount = this.wishItems.Where(ci => ci.Accessories != null).Select(ci => ci.Accessories.Count).Sum();
            // The list was created empty just above, so both sums are zero and the button starts
            // at a count of 0; the same formula runs again on every tab change.
            Int32 itemsCount = this.wishItems.Where(ci => ChooserMode.Accessories != ci.Mode).Count();
            this.btnWishList.Count = itemsCount + acccessoryCount;

        }


        /// <summary>
        /// Phone mode keeps every step: Plan Selection goes on to Plan Options, and Back from
        /// Accessories returns to Plan Options, the same routing InitializePages sets up.
        /// </summary>
        private void btnPhone_Click ( object sender, EventArgs e ) {

            // A new item per click, so choices made in an earlier pass don't carry over into this
            // one.
            this.currentItem = new CurrentItem();
            currentItem.Mode = ChooserMode.Phone;

            // The chained assignment gives all five step pages this same object, matching the
            // field; the wish list screen isn't given it.
            filter.CurrentItem = selection.CurrentItem = plan.CurrentItem = options.CurrentItem = accessories.CurrentItem = currentItem;
            plan.Next = tabPage_PlanOptions.Tab;
            accessories.Prev = tabPage_PlanOptions.Tab;

            // Selecting Filter raises SelectedTabChanging while Initial is still the selected tab,
            // so the filter page is told it was entered from its preceding step.
            this.wizard.SelectedTab = tabPage_Filter.Tab;
        }

        /// <summary>
        /// Phone-and-accessories mode skips Plan Options in both directions: Plan Selection leads
        /// straight on to Accessories, and Back from Accessories returns to Plan Selection.
        /// </summary>
        private void btnPhoneAccessories_Click ( object sender, EventArgs e ) {

            this.currentItem = new CurrentItem();
            currentItem.Mode = ChooserMode.PhoneAccessories;

            // Every page is rebound to the new item here; a page left pointing at the previous
            // item would read and write the wrong selection.
            filter.CurrentItem = selection.CurrentItem = plan.CurrentItem = options.CurrentItem = accessories.CurrentItem = currentItem;
            plan.Next = tabPage_Accessories.Tab;
            accessories.Prev = tabPage_PlanSelection.Tab;

            this.wizard.SelectedTab = tabPage_Filter.Tab;
        }


        /// <summary>
        /// Accessories mode uses the same route as phone-and-accessories; only the item's Mode
        /// differs, and that Mode also keeps such items out of the item part of the wish-list
        /// count.
        /// </summary>
        private void btnAccessories_Click ( object sender, EventArgs e ) {

            this.currentItem = new CurrentItem();
            currentItem.Mode = ChooserMode.Accessories;

            filter.CurrentItem = selection.CurrentItem = plan.CurrentItem = options.CurrentItem = accessories.CurrentItem = currentItem;
            plan.Next = tabPage_Accessories.Tab;
            accessories.Prev = tabPage_PlanSelection.Tab;

            // Moving to Filter from Initial makes the Changing handler pass true to the filter
            // page, as for the other two modes.
            this.wizard.SelectedTab = tabPage_Filter.Tab;
        }
        /// <summary>
        /// Event Handler for the tab control to notify the pages of their show or hidden state 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizard_SelectedTabChanging ( object sender, SelectedTabChangingEventArgs e ) {
            // e.Tab is the tab about to be shown while wizard.SelectedTab still holds the tab
            // being left, so each flag is true only on a forward move from the step before the
            // page. For example, Initial to Filter passes true, while Back from Selection to
            // Filter passes false. The Initial and Wish List tabs get no call.
            if (this.tabPage_Filter.Tab == e.Tab) {
                this.filter.onSelected(this.tabPage_Initial.Tab == this.wizard.SelectedTab);
            } else if (this.tabPage_Selection.Tab == e.Tab) {
                // Selection counts as entered forward only when it is reached from Filter.
                this.selection.onSelected(this.tabPage_Filter.Tab == this.wizard.SelectedTab);
            } else if (this.tabPage_PlanSelection.Tab == e.Tab) {
                // Plan Selection counts as entered forward only when it is reached from Selection;
                // a return from Plan Options or Accessories passes false.
                this.plan.onSelected(this.tabPage_Selection.Tab == this.wizard.SelectedTab);
            } else if (this.tabPage_PlanOptions.Tab == e.Tab) {
                // Plan Options is reached forward only in phone mode, where Plan Selection's Next
                // points to it.
                this.options.onSelected(this.tabPage_PlanSelection.Tab == this.wizard.SelectedTab);
            } else if (this.tabPage_Accessories.Tab == e.Tab) {
                // Accessories has two predecessors: phone mode reaches it from Plan Options and
                // the other modes from Plan Selection, so either one counts as a forward entry.
                this.accessories.onSelected(this.tabPage_PlanSelection.Tab == this.wizard.SelectedTab||this.tabPage_PlanOptions.Tab == this.wizard.SelectedTab);
            }
        }
        /// <summary>
        /// Event Handler for the tab control to load the pages with the currently selected information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void wizard_SelectedTabChanged ( object sender, SelectedTabChangedEventArgs e ) {

            // update counter
            Int32 acccessoryCount = this.wishItems.Where(ci => ci.Accessories != null).Select(ci => ci.Accessories.Count).Sum();
            // Items whose Mode is Accessories add only their accessories, while other items add
            // one for themselves plus their accessories. For example, a Phone item with 2
            // accessories and an Accessories item with 3 give itemsCount 1 and acccessoryCount 5,
            // so the button shows 6.
            Int32 itemsCount = this.wishItems.Where(ci => ChooserMode.Accessories != ci.Mode).Count();
            // Recomputed on every tab change, so additions made on any step show up once the
            // wizard moves on.
            this.btnWishList.Count = itemsCount + acccessoryCount;



            // Every arrival at the Initial tab resets the shared provider, repeating for later
            // passes what the constructor did for the first showing.
            if (tabPage_Initial.Tab == e.Tab) {

                this.provider.Reset();

            } else if (tabPage_Filter.Tab == e.Tab) {

            } else if (tabPage_Selection.Tab == e.Tab) {

            } else if (tabPage_PlanSelection.Tab == e.Tab) {

            } else if (tabPage_PlanOptions.Tab == e.Tab) {

            } else if (tabPage_Accessories.Tab == e.Tab) {

            } else if (tabPage_WishList.Tab == e.Tab) {
                // The list itself, not a copy, is handed to the screen each time its tab is
                // entered, after any items added on the earlier steps.
                this.wishListScreenControl.WishItems = this.wishItems;
            }
        }

        /// <summary>
        /// Event Handler to show the menu of the wish list when clicking on it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnWishList_Click ( object sender, EventArgs e ) {
            // An empty wish list makes the click do nothing, so the viewer never opens with no
            // items to show.
            if (this.wishItems.Count == 0) return;
            // The viewer is shown modally and is disposed by the using block once it closes; it
            // receives the shared list itself.
            using (WishListViewer wishListViewer = new WishListViewer()) {
                wishListViewer.WishItems = this.wishItems;
                wishListViewer.ShowDialog();
            }
        }

        #region UI Methods
        /// <summary>
        /// Removes CTRL-TAB/CTRL-SHIFT-TAB from the tab keyactionmappings.
        /// </summary>
        private void fixKeyMapping () {
            // Matching mappings are gathered first and removed in a second loop, so the collection
            // isn't changed while it is being enumerated.
            List<Infragistics.Win.KeyActionMappingBase> badMappings = new List<Infragistics.Win.KeyActionMappingBase>();
            foreach (Infragistics.Win.KeyActionMappingBase mapping in this.wizard.KeyActionMappings) {
                // Only Tab mappings that need Ctrl or Ctrl+Shift are collected; plain Tab and
                // Shift+Tab mappings stay in place.
                if (Keys.Tab == mapping.KeyCode) {
                    if (Infragistics.Win.SpecialKeys.Ctrl == mapping.SpecialKeysRequired ||
                        Infragistics.Win.SpecialKeys.ShiftCtrl == mapping.SpecialKeysRequired) {
                        badMappings.Add(mapping);
                    }
                }
            }
            foreach (Infragistics.Win.KeyActionMappingBase mapping in badMappings) {
                // With these removed, the tab control no longer acts on Ctrl+Tab or
                // Ctrl+Shift+Tab.
                this.wizard.KeyActionMappings.Remove(mapping);
            }
        }
        #endregion


        #region Page setup
        /// <summary>
        /// Builds the pages in wizard order, docks each to fill its tab page, and wires it to the
        /// shared item, list, wish list tab and neighbouring tabs. The Prev and Next values set
        /// here match phone mode; the mode buttons overwrite plan.Next and accessories.Prev at the
        /// start of each pass.
        /// </summary>
        private void InitializePages () {

            // Emptying the Wish List tab page first leaves the screen control added at the end as
            // its only child.
            this.tabPage_WishList.Controls.Clear();

            // Filter...
            {
                this.filter = new FilterPage();
                // Filter's Prev is the Initial tab, whose arrival resets the provider.
                this.filter.Prev = this.tabPage_Initial.Tab;
                this.filter.Next = this.tabPage_Selection.Tab;
                this.filter.Dock = DockStyle.Fill;
                this.filter.CurrentItem = this.currentItem;
                this.filter.WishItems = this.wishItems;
                this.filter.WishTab = tabPage_WishList.Tab;
                // The filter and selection pages are the only ones given the provider.
                this.filter.DataProvider = this.provider;

                this.tabPage_Filter.Controls.Add(this.filter);

            }

            // Selection...
            {
                this.selection = new SelectionPage();
                this.selection.Prev = this.tabPage_Filter.Tab;
                this.selection.Next = this.tabPage_PlanSelection.Tab;
                this.selection.Dock = DockStyle.Fill;
                this.selection.CurrentItem = this.currentItem;
                this.selection.WishItems = this.wishItems;
                this.selection.WishTab = tabPage_WishList.Tab;
                // Selection shares the very provider the filter page uses, so both work from one
                // source.
                this.selection.DataProvider = this.provider;
                
                this.tabPage_Selection.Controls.Add(this.selection);
            }

            // Plan Selection...
            {
                this.plan = new PlanSelectionPage();
                this.plan.Prev = this.tabPage_Selection.Tab;
                // Default matches phone mode; the phone-and-accessories and accessories buttons
                // point this at Accessories instead.
                this.plan.Next = this.tabPage_PlanOptions.Tab;
                this.plan.Dock = DockStyle.Fill;
                this.plan.CurrentItem = this.currentItem;
                this.plan.WishItems = this.wishItems;
                // Plan Selection, Plan Options and Accessories get no provider.
                this.plan.WishTab = tabPage_WishList.Tab;

                this.tabPage_PlanSelection.Controls.Add(this.plan);
            }

            // Plan Options...
            {

                this.options = new PlanOptionsPage();
                this.options.Prev = this.tabPage_PlanSelection.Tab;
                // Plan Options always continues to Accessories; only the pages around it are
                // rewired per mode.
                this.options.Next = this.tabPage_Accessories.Tab;
                this.options.Dock = DockStyle.Fill;
                this.options.CurrentItem = this.currentItem;
                this.options.WishItems = this.wishItems;
                this.options.WishTab = tabPage_WishList.Tab;

                this.tabPage_PlanOptions.Controls.Add(this.options);
            }

            // Accessories...
            {
                this.accessories = new AccessoriesPage();
                // Defaults to Plan Options, which phone mode keeps and the other two modes change
                // to Plan Selection.
                this.accessories.Prev = this.tabPage_PlanOptions.Tab;
                // Accessories is the last step before the wish list screen.
                this.accessories.Next = this.tabPage_WishList.Tab;
                this.accessories.Dock = DockStyle.Fill;
                this.accessories.CurrentItem = this.currentItem;
                this.accessories.WishItems = this.wishItems;
                this.accessories.WishTab = tabPage_WishList.Tab;
                // Fixed to false here; no handler in this form changes it.
                this.accessories.IsCustomerPhone = false;

                this.tabPage_Accessories.Controls.Add(this.accessories);
            }

            {
                // The wish list screen gets only Next, pointing back to Initial, whose arrival
                // resets the provider; it gets no Prev, and its WishItems are handed over when its
                // tab is shown.
                wishListScreenControl = new WishListScreenControl();
                wishListScreenControl.Next = tabPage_Initial.Tab;
                wishListScreenControl.Dock = DockStyle.Fill;

                this.tabPage_WishList.Controls.Add(wishListScreenControl);
            }
        }
        #endregion



        /// <summary>
        /// Free the IDE generated stuff
        /// </summary>
        protected override void Dispose ( bool disposing ) {
            // Only managed disposal releases the components container, which holds the style
            // runtime and the layout manager created with it.
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent () {
            // Container for the non-visual components below; Dispose releases it.
            this.components = new System.ComponentModel.Container();

            // bvlTop_Bottom, label and lblCatChooser are locals rather than fields, so after this
            // method they are reachable only through the panels that hold them.
            Infragistics.Win.Misc.UltraLabel bvlTop_Bottom;
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel label;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel lblCatChooser;
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();

            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            // Grid-bag constraints for the three mode buttons, applied through layoutManager
            // further down.
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint1 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint2 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Layout.GridBagConstraint gridBagConstraint3 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            // Seven tabs, one per tab page, added to the wizard in this order further down.
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab( true );
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();

            this.tabPage_Initial = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pnlTop = new Infragistics.Win.Misc.UltraPanel();
            this.transTablePanel = new System.Windows.Forms.Panel();
            this.panelMiddle = new Infragistics.Win.Misc.UltraPanel();
            this.pnlMiddle = new Infragistics.Win.Misc.UltraPanel();
            this.btnAccessories = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnPhoneAccessories = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnPhone = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.bvlMiddle_Top = new Infragistics.Win.Misc.UltraLabel();
            this.bvlMiddle_Bottom = new Infragistics.Win.Misc.UltraLabel();
            this.panelTopRight = new Infragistics.Win.Misc.UltraPanel();
            this.btnWishList = new global::ValnoLia.Client.PhoneChooser.WishListButton();
            this.pnlBottom = new Infragistics.Win.Misc.UltraPanel();
            this.btnStartOver = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnNext = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.btnBack = new MelreVex.Wireless.Client.Sales.ImageButton();
            this.bvlBottom_Top = new Infragistics.Win.Misc.UltraLabel();
            this.tabPage_Filter = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_Selection = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_PlanSelection = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_PlanOptions = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_Accessories = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_WishList = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            // The wizard hosts the seven tab pages plus the shared controls page.
            this.wizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabPage_Shared = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            // Both are created with the components container, which is how Dispose reaches them.
            this.appStylistRuntime = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.layoutManager = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
            bvlTop_Bottom = new Infragistics.Win.Misc.UltraLabel();
            label = new Infragistics.Win.Misc.UltraLabel();
            lblCatChooser = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)( this.dataset_internal )).BeginInit();
            // Layout is suspended and components are put into initialization mode before any
            // property is set, then resumed at the end, so layout runs once instead of after each
            // change.
            this.tabPage_Initial.SuspendLayout();
            this.pnlTop.ClientArea.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.transTablePanel.SuspendLayout();
            this.panelMiddle.ClientArea.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.pnlMiddle.ClientArea.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)( this.btnAccessories )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( this.btnPhoneAccessories )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( this.btnPhone )).BeginInit();
            this.panelTopRight.ClientArea.SuspendLayout();
            this.panelTopRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)( this.btnWishList )).BeginInit();
            this.pnlBottom.ClientArea.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)( this.btnStartOver )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( this.btnNext )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( this.btnBack )).BeginInit();
            ((System.ComponentModel.ISupportInitialize)( this.wizard )).BeginInit();
            this.wizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)( this.layoutManager )).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(122, 272);
            // 
            // bvlTop_Bottom
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)( ((byte)( 90 ) ) )), ((int)( ((byte)( 128 ) ) )), ((int)( ((byte)( 162 ) ) )));
            // A one-pixel line docked to the bottom of the 52-high top panel, which puts it at y
            // 51.
            bvlTop_Bottom.Appearance = appearance6;
            bvlTop_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            bvlTop_Bottom.Location = new System.Drawing.Point(0, 51);
            bvlTop_Bottom.Name = "bvlTop_Bottom";
            bvlTop_Bottom.Size = new System.Drawing.Size(994, 1);
            bvlTop_Bottom.TabIndex = 4;
            // 
            // label
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            // The heading shown in the top band is an image resource, sized 365 by 40 to match the
            // label.
            appearance2.Image = global::ValnoLia.Client.PhoneChooser.Properties.Resources.InitialLabel;
            label.Appearance = appearance2;
            label.ImageSize = new System.Drawing.Size(365, 40);
            label.Location = new System.Drawing.Point(30, 6);
            label.Name = "label";
            label.Size = new System.Drawing.Size(365, 40);
            label.TabIndex = 5;
            // 
            // lblCatChooser
            // 
            lblCatChooser.Anchor = (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right );
            appearance9.BackColor = System.Drawing.Color.Transparent;
            appearance9.ForeColor = System.Drawing.Color.White;
            appearance9.TextHAlignAsString = "Center";
            appearance9.TextVAlignAsString = "Middle";
            lblCatChooser.Appearance = appearance9;
            lblCatChooser.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( (byte)( 204 ) ));
            lblCatChooser.Location = new System.Drawing.Point(250, 287);
            lblCatChooser.Name = "lblCatChooser";
            lblCatChooser.Size = new System.Drawing.Size(494, 36);
            lblCatChooser.TabIndex = 32;
            // Anchored to top, left and right, so it stretches with the form's width below the
            // mode buttons.
            lblCatChooser.Text = "Please choose a category to begin";
            // 
            // tabPage_Initial
            // 
            this.tabPage_Initial.Controls.Add(this.pnlTop);
            // The Initial page stacks pnlTop, which fills, over pnlBottom, which is docked to the
            // bottom.
            this.tabPage_Initial.Controls.Add(this.pnlBottom);
            this.tabPage_Initial.Location = new System.Drawing.Point(0, 0);
            this.tabPage_Initial.Name = "tabPage_Initial";
            // 994 by 613 matches the form's client size; pnlTop takes 542 of it and pnlBottom the
            // remaining 71.
            this.tabPage_Initial.Size = new System.Drawing.Size(994, 613);
            // 
            // pnlTop
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.Appearance = appearance7;
            // 
            // pnlTop.ClientArea
            // 
            this.pnlTop.ClientArea.Controls.Add(this.transTablePanel);
            // Fills whatever pnlBottom's 71 rows leave on the Initial page, 613 − 71 = 542.
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(994, 542);
            this.pnlTop.TabIndex = 11;
            // 
            // transTablePanel
            // 
            this.transTablePanel.Controls.Add(this.panelMiddle);
            this.transTablePanel.Controls.Add(this.panelTopRight);
            this.transTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.transTablePanel.Location = new System.Drawing.Point(0, 0);
            this.transTablePanel.Name = "transTablePanel";
            this.transTablePanel.Size = new System.Drawing.Size(994, 542);
            this.transTablePanel.TabIndex = 0;
            // 
            // panelMiddle
            // 
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)( ((byte)( 54 ) ) )), ((int)( ((byte)( 101 ) ) )), ((int)( ((byte)( 144 ) ) )));
            this.panelMiddle.Appearance = appearance23;
            // 
            // panelMiddle.ClientArea
            // 
            this.panelMiddle.ClientArea.Controls.Add(lblCatChooser);
            // panelMiddle holds the prompt label, the mode button strip and the two one-pixel
            // lines at its top and bottom.
            this.panelMiddle.ClientArea.Controls.Add(this.pnlMiddle);
            this.panelMiddle.ClientArea.Controls.Add(this.bvlMiddle_Top);
            this.panelMiddle.ClientArea.Controls.Add(this.bvlMiddle_Bottom);
            // Fills what panelTopRight's 52-high band leaves: 542 − 52 = 490 high, starting at y
            // 52.
            this.panelMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiddle.Location = new System.Drawing.Point(0, 52);
            this.panelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(994, 490);
            this.panelMiddle.TabIndex = 2;
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.Anchor = (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right );
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)( ((byte)( 20 ) ) )), ((int)( ((byte)( 37 ) ) )), ((int)( ((byte)( 65 ) ) )));
            appearance24.BackColor2 = System.Drawing.Color.FromArgb(((int)( ((byte)( 66 ) ) )), ((int)( ((byte)( 91 ) ) )), ((int)( ((byte)( 122 ) ) )));
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            // pnlMiddle is a strip 82 high at y 204, anchored left and right so it widens with the
            // form.
            this.pnlMiddle.Appearance = appearance24;
            // 
            // pnlMiddle.ClientArea
            // 
            this.pnlMiddle.ClientArea.Controls.Add(this.btnAccessories);
            // The three mode buttons all sit in pnlMiddle's client area, the container the layout
            // manager is given.
            this.pnlMiddle.ClientArea.Controls.Add(this.btnPhoneAccessories);
            this.pnlMiddle.ClientArea.Controls.Add(this.btnPhone);
            this.pnlMiddle.Location = new System.Drawing.Point(0, 204);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(994, 82);
            this.pnlMiddle.TabIndex = 24;
            // 
            // btnAccessories
            // 
            this.btnAccessories.BackColor = System.Drawing.Color.Transparent;
            this.btnAccessories.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnAccessories.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.accessories_pressed;
            // The layout manager places the mode buttons by their constraints: btnPhone in column
            // 0, btnPhoneAccessories in column 1 with insets of 30 on each side, btnAccessories in
            // column 2, all in row 0.
            gridBagConstraint1.OriginX = 2;
            gridBagConstraint1.OriginY = 0;
            this.layoutManager.SetGridBagConstraint(this.btnAccessories, gridBagConstraint1);
            this.btnAccessories.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.accessories_hover;
            this.btnAccessories.Location = new System.Drawing.Point(627, 17);
            this.btnAccessories.Name = "btnAccessories";
            this.btnAccessories.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.accessories;
            this.btnAccessories.Size = new System.Drawing.Size(200, 48);
            this.btnAccessories.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnAccessories.TabIndex = 30;
            this.btnAccessories.TabStop = false;
            // Starts the accessories-only pass.
            this.btnAccessories.Click += new System.EventHandler(this.btnAccessories_Click);
            // 
            // btnPhoneAccessories
            // 
            this.btnPhoneAccessories.BackColor = System.Drawing.Color.Transparent;
            this.btnPhoneAccessories.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPhoneAccessories.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.phone_and_accessories_pressed;
            // The side insets keep the middle button apart from its two neighbours.
            gridBagConstraint2.Insets.Left = 30;
            gridBagConstraint2.Insets.Right = 30;
            gridBagConstraint2.OriginX = 1;
            gridBagConstraint2.OriginY = 0;
            this.layoutManager.SetGridBagConstraint(this.btnPhoneAccessories, gridBagConstraint2);
            this.btnPhoneAccessories.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.phone_and_accessories_hover;
            this.btnPhoneAccessories.Location = new System.Drawing.Point(397, 17);
            this.btnPhoneAccessories.Name = "btnPhoneAccessories";
            this.btnPhoneAccessories.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.phone_and_accessories;
            this.btnPhoneAccessories.Size = new System.Drawing.Size(200, 48);
            this.btnPhoneAccessories.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPhoneAccessories.TabIndex = 29;
            this.btnPhoneAccessories.TabStop = false;
            // Starts the phone-and-accessories pass.
            this.btnPhoneAccessories.Click += new System.EventHandler(this.btnPhoneAccessories_Click);
            // 
            // btnPhone
            // 
            this.btnPhone.BackColor = System.Drawing.Color.Transparent;
            this.btnPhone.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPhone.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.activated_phone_pressed;
            gridBagConstraint3.OriginX = 0;
            gridBagConstraint3.OriginY = 0;
            this.layoutManager.SetGridBagConstraint(this.btnPhone, gridBagConstraint3);
            this.btnPhone.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.activated_phone_hover;
            this.btnPhone.Location = new System.Drawing.Point(167, 17);
            this.btnPhone.Name = "btnPhone";
            this.btnPhone.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.activated_phone;
            this.btnPhone.Size = new System.Drawing.Size(200, 48);
            this.btnPhone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnPhone.TabIndex = 28;
            this.btnPhone.TabStop = false;
            // Starts the phone pass, which includes the Plan Options step.
            this.btnPhone.Click += new System.EventHandler(this.btnPhone_Click);
            // 
            // bvlMiddle_Top
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)( ((byte)( 90 ) ) )), ((int)( ((byte)( 128 ) ) )), ((int)( ((byte)( 162 ) ) )));
            // One-pixel line docked to the top of panelMiddle.
            this.bvlMiddle_Top.Appearance = appearance3;
            this.bvlMiddle_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.bvlMiddle_Top.Location = new System.Drawing.Point(0, 0);
            this.bvlMiddle_Top.Name = "bvlMiddle_Top";
            this.bvlMiddle_Top.Size = new System.Drawing.Size(994, 1);
            this.bvlMiddle_Top.TabIndex = 1;
            // 
            // bvlMiddle_Bottom
            // 
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)( ((byte)( 90 ) ) )), ((int)( ((byte)( 128 ) ) )), ((int)( ((byte)( 162 ) ) )));
            // One-pixel line docked to the bottom of the 490-high panelMiddle, which puts it at y
            // 489.
            this.bvlMiddle_Bottom.Appearance = appearance4;
            this.bvlMiddle_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bvlMiddle_Bottom.Location = new System.Drawing.Point(0, 489);
            this.bvlMiddle_Bottom.Name = "bvlMiddle_Bottom";
            this.bvlMiddle_Bottom.Size = new System.Drawing.Size(994, 1);
            this.bvlMiddle_Bottom.TabIndex = 0;
            // 
            // panelTopRight
            // 
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)( ((byte)( 20 ) ) )), ((int)( ((byte)( 37 ) ) )), ((int)( ((byte)( 65 ) ) )));
            appearance10.BackColor2 = System.Drawing.Color.FromArgb(((int)( ((byte)( 66 ) ) )), ((int)( ((byte)( 91 ) ) )), ((int)( ((byte)( 122 ) ) )));
            appearance10.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.panelTopRight.Appearance = appearance10;
            // 
            // panelTopRight.ClientArea
            // 
            this.panelTopRight.ClientArea.Controls.Add(this.btnWishList);
            this.panelTopRight.ClientArea.Controls.Add(label);
            this.panelTopRight.ClientArea.Controls.Add(bvlTop_Bottom);
            // Docked to the top with a height of 52, which sets where panelMiddle begins.
            this.panelTopRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopRight.Location = new System.Drawing.Point(0, 0);
            this.panelTopRight.Name = "panelTopRight";
            this.panelTopRight.Size = new System.Drawing.Size(994, 52);
            this.panelTopRight.TabIndex = 5;
            // 
            // btnWishList
            // 
            this.btnWishList.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right )) );
            // Anchored top and right, so the button stays at the right edge as the form widens.
            this.btnWishList.BackColor = System.Drawing.Color.Transparent;
            this.btnWishList.DialogResult = System.Windows.Forms.DialogResult.None;
            // The same image serves for the normal, hover and pressed states.
            this.btnWishList.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Font = new System.Drawing.Font("Arial", 10F);
            this.btnWishList.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Location = new System.Drawing.Point(769, 12);
            this.btnWishList.Name = "btnWishList";
            this.btnWishList.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.shopcart;
            this.btnWishList.Size = new System.Drawing.Size(218, 28);
            this.btnWishList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnWishList.TabIndex = 27;
            this.btnWishList.TabStop = false;
            // Opens the wish list viewer when items exist.
            this.btnWishList.Click += new System.EventHandler(this.btnWishList_Click);
            // 
            // pnlBottom
            // 
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)( ((byte)( 20 ) ) )), ((int)( ((byte)( 37 ) ) )), ((int)( ((byte)( 65 ) ) )));
            appearance26.BackColor2 = System.Drawing.Color.FromArgb(((int)( ((byte)( 66 ) ) )), ((int)( ((byte)( 91 ) ) )), ((int)( ((byte)( 122 ) ) )));
            appearance26.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this.pnlBottom.Appearance = appearance26;
            // 
            // pnlBottom.ClientArea
            // 
            this.pnlBottom.ClientArea.Controls.Add(this.btnStartOver);
            this.pnlBottom.ClientArea.Controls.Add(this.btnNext);
            this.pnlBottom.ClientArea.Controls.Add(this.btnBack);
            this.pnlBottom.ClientArea.Controls.Add(this.bvlBottom_Top);
            // Docked to the bottom of the Initial page with a height of 71.
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 542);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(994, 71);
            this.pnlBottom.TabIndex = 10;
            // 
            // btnStartOver
            // 
            this.btnStartOver.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )) );
            // Anchored bottom and left, while Next and Back are anchored bottom and right.
            this.btnStartOver.BackColor = System.Drawing.Color.Transparent;
            this.btnStartOver.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStartOver.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over_disabled;
            // Start Over, Next and Back are created disabled here and show their disabled image in
            // every state.
            this.btnStartOver.Enabled = false;
            this.btnStartOver.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over_disabled;
            this.btnStartOver.Location = new System.Drawing.Point(12, 21);
            this.btnStartOver.Name = "btnStartOver";
            this.btnStartOver.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.start_over_disabled;
            this.btnStartOver.Size = new System.Drawing.Size(120, 28);
            this.btnStartOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnStartOver.TabIndex = 21;
            this.btnStartOver.TabStop = false;
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right )) );
            // Anchored bottom and right, so Next stays in the lower right corner as the form
            // resizes.
            this.btnNext.BackColor = System.Drawing.Color.Transparent;
            this.btnNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnNext.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_disabled;
            this.btnNext.Enabled = false;
            this.btnNext.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_disabled;
            this.btnNext.Location = new System.Drawing.Point(862, 21);
            this.btnNext.Name = "btnNext";
            this.btnNext.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.next_disabled;
            this.btnNext.Size = new System.Drawing.Size(120, 28);
            this.btnNext.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnNext.TabIndex = 20;
            this.btnNext.TabStop = false;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right )) );
            // Sits to the left of Next, at x 728 against Next's 862.
            this.btnBack.BackColor = System.Drawing.Color.Transparent;
            this.btnBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnBack.DownImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_disabled;
            this.btnBack.Enabled = false;
            this.btnBack.HoverImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_disabled;
            this.btnBack.Location = new System.Drawing.Point(728, 21);
            this.btnBack.Name = "btnBack";
            this.btnBack.NormalImage = global::ValnoLia.Client.PhoneChooser.Properties.Resources.back_disabled;
            this.btnBack.Size = new System.Drawing.Size(120, 28);
            this.btnBack.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnBack.TabIndex = 19;
            this.btnBack.TabStop = false;
            // 
            // bvlBottom_Top
            // 
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)( ((byte)( 90 ) ) )), ((int)( ((byte)( 128 ) ) )), ((int)( ((byte)( 162 ) ) )));
            // One-pixel line docked to the top of pnlBottom.
            this.bvlBottom_Top.Appearance = appearance30;
            this.bvlBottom_Top.Dock = System.Windows.Forms.DockStyle.Top;
            this.bvlBottom_Top.Location = new System.Drawing.Point(0, 0);
            this.bvlBottom_Top.Name = "bvlBottom_Top";
            this.bvlBottom_Top.Size = new System.Drawing.Size(994, 1);
            this.bvlBottom_Top.TabIndex = 6;
            // 
            // tabPage_PlanSelection
            // 
            this.tabPage_PlanSelection.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_PlanSelection.Name = "tabPage_PlanSelection";
            this.tabPage_PlanSelection.Size = new System.Drawing.Size(994, 613);
            // 
            // tabPage_Selection
            // 
            this.tabPage_Selection.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_Selection.Name = "tabPage_Selection";
            this.tabPage_Selection.Size = new System.Drawing.Size(994, 613);
            // 
            // tabPage_Filter
            // 
            this.tabPage_Filter.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_Filter.Name = "tabPage_Filter";
            this.tabPage_Filter.Size = new System.Drawing.Size(994, 613);
            // 
            // tabPage_PlanOptions
            // 
            this.tabPage_PlanOptions.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_PlanOptions.Name = "tabPage_PlanOptions";
            this.tabPage_PlanOptions.Size = new System.Drawing.Size(994, 613);
            // 
            // tabPage_Accessories
            // 
            this.tabPage_Accessories.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_Accessories.Name = "tabPage_Accessories";
            this.tabPage_Accessories.Size = new System.Drawing.Size(994, 613);
            // 
            // tabPage_WishList
            // 
            this.tabPage_WishList.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_WishList.Name = "tabPage_WishList";
            this.tabPage_WishList.Size = new System.Drawing.Size(994, 613);
            // 
            // wizard
            // 
            this.wizard.Controls.Add(this.tabPage_Shared);
            this.wizard.Controls.Add(this.tabPage_Initial);
            this.wizard.Controls.Add(this.tabPage_Filter);
            this.wizard.Controls.Add(this.tabPage_Selection);
            this.wizard.Controls.Add(this.tabPage_PlanSelection);
            this.wizard.Controls.Add(this.tabPage_PlanOptions);
            this.wizard.Controls.Add(this.tabPage_Accessories);
            this.wizard.Controls.Add(this.tabPage_WishList);
            // The wizard fills the form.
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = "wizard";
            this.wizard.SharedControlsPage = this.tabPage_Shared;
            this.wizard.Size = new System.Drawing.Size(994, 613);
            // The Wizard style is set for the tab control; moves between steps are made in code,
            // by setting SelectedTab or through the pages' Prev and Next tabs.
            this.wizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.wizard.TabIndex = 1;
            // Tabs 1 to 4 and 6 take the "Tab Control" style resource through their appearances;
            // tabs 5 and 7 are given no appearance.
            appearance13.StyleResourceName = "Tab Control";
            ultraTab1.Appearance = appearance13;
            ultraTab1.TabPage = this.tabPage_Initial;
            ultraTab1.Text = "Initial";
            appearance14.StyleResourceName = "Tab Control";
            ultraTab2.Appearance = appearance14;
            ultraTab2.TabPage = this.tabPage_Filter;
            ultraTab2.Text = "Filter";
            appearance15.StyleResourceName = "Tab Control";
            ultraTab3.Appearance = appearance15;
            ultraTab3.TabPage = this.tabPage_Selection;
            ultraTab3.Text = "Selection";
            appearance16.StyleResourceName = "Tab Control";
            ultraTab4.Appearance = appearance16;
            ultraTab4.TabPage = this.tabPage_PlanSelection;
            ultraTab4.Text = "Plan Selection";
            ultraTab5.TabPage = this.tabPage_PlanOptions;
            ultraTab5.Text = "Plan Option Selection";
            appearance17.StyleResourceName = "Tab Control";
            ultraTab6.Appearance = appearance17;
            ultraTab6.TabPage = this.tabPage_Accessories;
            ultraTab6.Text = "Accessories";
            ultraTab7.TabPage = this.tabPage_WishList;
            ultraTab7.Text = "Wish List";
            // This order gives the step sequence, with Initial first and Wish List last.
            this.wizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            // Changing runs before the switch and tells the page being entered where it came from;
            // Changed runs after it and refreshes the counter and state.
            this.wizard.SelectedTabChanging += new Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventHandler(this.wizard_SelectedTabChanging);
            this.wizard.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.wizard_SelectedTabChanged);
            // 
            // tabPage_Shared
            // 
            this.tabPage_Shared.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_Shared.Name = "tabPage_Shared";
            this.tabPage_Shared.Size = new System.Drawing.Size(994, 613);
            // 
            // appStylistRuntime
            // 
            this.appStylistRuntime.StyleLibraryName = "Styles\\ValnoLia.Client.PhoneChooser.isl";
            // 
            // layoutManager
            // 
            this.layoutManager.ContainerControl = this.pnlMiddle.ClientArea;
            // 
            // PhoneChooserForm
            // 
            this.AcceptButton = null;
            // Scaling is switched off just below, so the form keeps these pixel sizes whatever the
            // system font.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            // 994 by 613 matches the wizard and its pages.
            this.ClientSize = new System.Drawing.Size(994, 613);
            this.Controls.Add(this.wizard);
            // Keeps the form at least 960 by 550 when it is resized.
            this.MinimumSize = new System.Drawing.Size(960, 550);
            this.Name = "PhoneChooserForm";
            // The form is not listed in the taskbar.
            this.ShowInTaskbar = false;
            this.Text = "Phone Finder";
            // Setting btnAccept to index 0 and then the wizard to index 0 leaves the wizard
            // frontmost, with btnAccept behind it.
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.wizard, 0);
            ((System.ComponentModel.ISupportInitialize)( this.dataset_internal )).EndInit();
            this.tabPage_Initial.ResumeLayout(false);
            this.pnlTop.ClientArea.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.transTablePanel.ResumeLayout(false);
            this.panelMiddle.ClientArea.ResumeLayout(false);
            this.panelMiddle.ResumeLayout(false);
            this.pnlMiddle.ClientArea.ResumeLayout(false);
            // PerformLayout on the client areas holding buttons applies their pending layout right
            // after it is resumed.
            this.pnlMiddle.ClientArea.PerformLayout();
            this.pnlMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)( this.btnAccessories )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( this.btnPhoneAccessories )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( this.btnPhone )).EndInit();
            this.panelTopRight.ClientArea.ResumeLayout(false);
            this.panelTopRight.ClientArea.PerformLayout();
            this.panelTopRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)( this.btnWishList )).EndInit();
            this.pnlBottom.ClientArea.ResumeLayout(false);
            this.pnlBottom.ClientArea.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)( this.btnStartOver )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( this.btnNext )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( this.btnBack )).EndInit();
            ((System.ComponentModel.ISupportInitialize)( this.wizard )).EndInit();
            // The wizard's layout resumes once its pages and tabs are all in place.
            this.wizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)( this.layoutManager )).EndInit();
            // The form's layout resumes last, after every child.
            this.ResumeLayout(false);

        }
        #endregion
    }
}
