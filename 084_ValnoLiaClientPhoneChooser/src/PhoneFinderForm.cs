/*
 * Runs a tabbed wizard for choosing a phone, a plan and accessories, with a wish list of chosen
 * items. The constructor builds the designer controls, one shared DataProvider, a CurrentItem and
 * the wish list, then queues InitializePages, which creates one page control per tab and hands
 * every page the same item and list references. The three start buttons on the initial page
 * replace the shared item and re-route the plan and accessories pages so the plan options step is
 * included or skipped. Tab change events tell the page being entered whether it was reached from
 * its forward predecessor, reset the provider on return to the start, and refresh the wish list
 * view.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

using WirelessClient;
using ValnoLia.Contract.PhoneChooser;
using ValnoLia.Client.PhoneChooser.WPFControls;

namespace ValnoLia.Client.PhoneChooser
{
    /// <summary>
    /// Hosts the chooser pages as tabs of one Infragistics tab control and wires their navigation
    /// and shared state.
    /// </summary>
    internal class PhoneFinderForm : WirelessBaseForm
    {
        private InitialHost initial;
        private FilterPage filter;
        private SelectionPage selection;
        private PlanSelectionPage plan;
        private PlanOptionsPage options;
        private AccessoriesPage accessories;
        private WishListScreenControl wishListScreenControl;
        
        /// <summary>
        /// Shared by reference with the pages; each start button replaces it, so the pages must be
        /// reassigned at the same time to keep seeing the same item.
        /// </summary>
        private CurrentItem currentItem;
        /// <summary>
        /// This one list instance is given to every page, the wish list control and the viewer, and
        /// is never replaced, so items the pages add show up here.
        /// </summary>
        private List<CurrentItem> wishItems;
        /// <summary>
        /// Given only to the initial, filter and selection pages; cleared when the wizard returns
        /// to the initial tab.
        /// </summary>
        private DataProvider provider;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl wizard;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabPage_Shared;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_Initial;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_Filter;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_Selection;
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_PlanSelection;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_PlanOptions;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_Accessories;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPage_WishList;
        private Infragistics.Win.Misc.UltraGridBagLayoutManager layoutManager;

        internal PhoneFinderForm()
        {
            InitializeComponent();

            provider = new DataProvider();
            
            // Loads the style library whose path is set in InitializeComponent, before any page
            // control is created.
            Infragistics.Win.AppStyling.StyleManager.Load(appStylistRuntime.StyleLibraryName);

            currentItem = new CurrentItem();
            wishItems = new List<CurrentItem>();

            // Skipped in the designer, so no MDI parent is needed and no page controls are built
            // there.
            if (!this.DesignMode)
            {
                this.MdiParent = ApplicationClient.ApplicationMainForm;
                this.Icon = ApplicationClient.ApplicationMainForm.Icon;

                fixKeyMapping();
                
                // InitializePages runs later on the message loop, not during construction; the
                // page fields stay null until then, and the start button handlers are only
                // attached at its end.
                this.BeginInvoke((ThreadStart)InitializePages);
            }
        }

        /// <summary>
        /// Phone mode takes the full path: plan selection, then plan options, then accessories, in
        /// both directions.
        /// </summary>
        private void btnPhone_Click(object sender, EventArgs e)
        {
            currentItem = new CurrentItem();
            currentItem.Mode = ChooserMode.Phone;

            // The chained assignment gives every step page the same new item instance.
            filter.CurrentItem = selection.CurrentItem = plan.CurrentItem = options.CurrentItem = accessories.CurrentItem = currentItem;

            plan.Next = tabPage_PlanOptions.Tab;
            accessories.Prev = tabPage_PlanOptions.Tab;

            wizard.SelectedTab = tabPage_Filter.Tab;
        }

        /// <summary>
        /// Routes plan selection straight to accessories and back, so the plan options tab is
        /// skipped both ways.
        /// </summary>
        private void btnPhoneAccessories_Click(object sender, EventArgs e)
        {
            currentItem = new CurrentItem();
            currentItem.Mode = ChooserMode.PhoneAccessories;

            filter.CurrentItem = selection.CurrentItem = plan.CurrentItem = options.CurrentItem = accessories.CurrentItem = currentItem;

            plan.Next = tabPage_Accessories.Tab;
            accessories.Prev = tabPage_PlanSelection.Tab;

            wizard.SelectedTab = tabPage_Filter.Tab;
        }

        /// <summary>
        /// Same routing as the phone-and-accessories mode; only the Mode value differs.
        /// </summary>
        private void btnAccessories_Click(object sender, EventArgs e)
        {
            currentItem = new CurrentItem();
            currentItem.Mode = ChooserMode.Accessories;

            filter.CurrentItem = selection.CurrentItem = plan.CurrentItem = options.CurrentItem = accessories.CurrentItem = currentItem;

            plan.Next = tabPage_Accessories.Tab;
            accessories.Prev = tabPage_PlanSelection.Tab;

            wizard.SelectedTab = tabPage_Filter.Tab;
        }

        /// <summary>
        /// Runs before the switch, so wizard.SelectedTab is still the tab being left and e.Tab is
        /// the target. For example, moving from Selection to PlanSelection passes true to the plan
        /// page, while coming back from PlanOptions passes false.
        /// </summary>
        private void wizard_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            if (tabPage_Filter.Tab == e.Tab)
            {
                filter.onSelected(tabPage_Initial.Tab == wizard.SelectedTab);
            }
            else if (tabPage_Selection.Tab == e.Tab)
            {
                selection.onSelected(tabPage_Filter.Tab == wizard.SelectedTab);
            }
            else if (tabPage_PlanSelection.Tab == e.Tab)
            {
                plan.onSelected(tabPage_Selection.Tab == wizard.SelectedTab);
            }
            else if (tabPage_PlanOptions.Tab == e.Tab)
            {
                options.onSelected(tabPage_PlanSelection.Tab == wizard.SelectedTab);
            }
            else if (tabPage_Accessories.Tab == e.Tab)
            {
                // Accessories has two forward predecessors because the start buttons can skip plan
                // options.
                accessories.onSelected(tabPage_PlanSelection.Tab == wizard.SelectedTab || tabPage_PlanOptions.Tab == wizard.SelectedTab);
            }
        }

        /// <summary>
        /// Runs after the switch, so e.Tab is the tab now shown.
        /// </summary>
        private void wizard_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (tabPage_Initial.Tab == e.Tab)
            {
                provider.Reset();
            }
            else if (tabPage_Filter.Tab != e.Tab &&
                tabPage_Selection.Tab != e.Tab &&
                tabPage_PlanSelection.Tab != e.Tab &&
                tabPage_PlanOptions.Tab != e.Tab &&
                tabPage_Accessories.Tab != e.Tab &&
                tabPage_WishList.Tab == e.Tab)
            {
                wishListScreenControl.WishItems = wishItems;
            }
        }

        public void btnWishList_Click(object sender, EventArgs e)
        {
            // With an empty wish list no dialog is opened.
            if(wishItems.Count == 0)
            {
                return;
            }
            // The viewer is modal and is disposed as soon as it closes.
            using (var wlv = new WishListViewer())
            {
                wlv.WishItems = wishItems;
                wlv.ShowDialog();
            }
        }

        /// <summary>
        /// Removes the tab control's Ctrl+Tab and Ctrl+Shift+Tab key mappings; mappings for Tab
        /// with other modifiers are kept.
        /// </summary>
        private void fixKeyMapping()
        {
            // Matches are collected first and removed in a second pass, so the mapping collection
            // is not changed while it is being enumerated.
            var ctrlTabsToRemove = new List<Infragistics.Win.KeyActionMappingBase>();
            foreach (var kam in wizard.KeyActionMappings)
            {
                if (System.Windows.Forms.Keys.Tab == kam.KeyCode)
                {
                    if (Infragistics.Win.SpecialKeys.Ctrl == kam.SpecialKeysRequired ||
                        Infragistics.Win.SpecialKeys.CtrlShift == kam.SpecialKeysRequired)
                    {
                        ctrlTabsToRemove.Add(kam);
                    }
                }
            }

            foreach(var ctrlTab in ctrlTabsToRemove)
            {
                wizard.KeyActionMappings.Remove(ctrlTab);
            }
        }
        
        /// <summary>
        /// Every page starts with Prev and Next set for the full phone path; the start buttons
        /// later change only plan.Next and accessories.Prev.
        /// </summary>
        private void InitializePages()
        {
            tabPage_WishList.Controls.Clear();

            // The initial page's Prev is its own tab, so stepping back stays on the start page.
            initial = new InitialHost()
            {
                Prev = tabPage_Initial.Tab,
                Next = tabPage_Selection.Tab,

                Dock = DockStyle.Fill,

                CurrentItem = currentItem,
                WishItems = wishItems,
                WishTab = tabPage_WishList.Tab,

                DataProvider = provider
            };
            tabPage_Initial.Controls.Add(initial);

            filter = new FilterPage()
            {
                Prev = tabPage_Initial.Tab,
                Next = tabPage_Selection.Tab,

                Dock = DockStyle.Fill,

                CurrentItem = currentItem,
                WishItems = wishItems,
                WishTab = tabPage_WishList.Tab,

                DataProvider = provider
            };
            tabPage_Filter.Controls.Add(filter);

            selection = new SelectionPage()
            {
                Prev = tabPage_Filter.Tab,
                Next = tabPage_PlanSelection.Tab,

                Dock = DockStyle.Fill,

                CurrentItem = currentItem,
                WishItems = wishItems,
                WishTab = tabPage_WishList.Tab,

                DataProvider = provider
            };
            tabPage_Selection.Controls.Add(selection);
            
            // The plan, plan options and accessories pages get no DataProvider.
            plan = new PlanSelectionPage()
            {
                Prev = tabPage_Selection.Tab,
                Next = tabPage_PlanOptions.Tab,

                Dock = DockStyle.Fill,

                CurrentItem = currentItem,
                WishItems = wishItems,
                WishTab = tabPage_WishList.Tab,
            };
            tabPage_PlanSelection.Controls.Add(plan);

            options = new PlanOptionsPage()
            {
                Prev = tabPage_PlanSelection.Tab,
                Next = tabPage_Accessories.Tab,

                Dock = DockStyle.Fill,

                CurrentItem = currentItem,
                WishItems = wishItems,
                WishTab = tabPage_WishList.Tab,
            };
            tabPage_PlanOptions.Controls.Add(options);

            accessories = new AccessoriesPage()
            {
                Prev = tabPage_PlanOptions.Tab,
                Next = tabPage_WishList.Tab,

                Dock = DockStyle.Fill,

                CurrentItem = currentItem,
                WishItems = wishItems,
                WishTab = tabPage_WishList.Tab,
                IsCustomerPhone = false
            };
            tabPage_Accessories.Controls.Add(accessories);
            
            // Its Next returns to the initial tab, which resets the provider in
            // wizard_SelectedTabChanged.
            wishListScreenControl = new WishListScreenControl()
            {
                Next = tabPage_Initial.Tab,
                Dock = DockStyle.Fill
            };
            tabPage_WishList.Controls.Add(wishListScreenControl);
            
            // Handlers are attached last because they assign to every page field, which must
            // already exist.
            initial.OnWishList_Click += new EventHandler(btnWishList_Click);
            initial.OnPhone_Click += new EventHandler(btnPhone_Click);
            initial.OnPhoneAccessories_Click += new EventHandler(btnPhoneAccessories_Click);
            initial.OnAccessories_Click += new EventHandler(btnAccessories_Click);
        }

        /// <summary>
        /// The components container holds the style runtime and the layout manager created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the order in Tabs.AddRange sets the wizard step order, the initial page
        /// sits at the origin while the others start off screen, and btnAccept and dataset_internal
        /// are inherited from WirelessBaseForm.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab initialTab = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
            Infragistics.Win.Appearance initialAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab filterTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance filterAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab selectionTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance selectionAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab planSelectionTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance planSelectionAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab planOptionsTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab accessoriesTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance accessoriesAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab wishListTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.tabPage_Initial = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_Filter = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_Selection = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_PlanSelection = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_PlanOptions = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_Accessories = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPage_WishList = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.wizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabPage_Shared = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.appStylistRuntime = new Infragistics.Win.AppStyling.Runtime.AppStylistRuntime(this.components);
            this.layoutManager = new Infragistics.Win.Misc.UltraGridBagLayoutManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizard)).BeginInit();
            this.wizard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutManager)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(122, 272);
            // 
            // tabPage_Initial
            // 
            this.tabPage_Initial.Location = new System.Drawing.Point(0, 0);
            this.tabPage_Initial.Name = "tabPage_Initial";
            this.tabPage_Initial.Size = new System.Drawing.Size(994, 613);
            // 
            // tabPage_Filter
            // 
            this.tabPage_Filter.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_Filter.Name = "tabPage_Filter";
            this.tabPage_Filter.Size = new System.Drawing.Size(994, 613);
            // 
            // tabPage_Selection
            // 
            this.tabPage_Selection.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_Selection.Name = "tabPage_Selection";
            this.tabPage_Selection.Size = new System.Drawing.Size(994, 613);
            // 
            // tabPage_PlanSelection
            // 
            this.tabPage_PlanSelection.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPage_PlanSelection.Name = "tabPage_PlanSelection";
            this.tabPage_PlanSelection.Size = new System.Drawing.Size(994, 613);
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
            this.wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizard.Location = new System.Drawing.Point(0, 0);
            this.wizard.Name = "wizard";
            this.wizard.SharedControlsPage = this.tabPage_Shared;
            this.wizard.Size = new System.Drawing.Size(994, 613);
            this.wizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.wizard.TabIndex = 1;
            initialAppearance.StyleResourceName = "Tab Control";
            initialTab.Appearance = initialAppearance;
            initialTab.TabPage = this.tabPage_Initial;
            initialTab.Text = "Initial";
            filterAppearance.StyleResourceName = "Tab Control";
            filterTab.Appearance = filterAppearance;
            filterTab.TabPage = this.tabPage_Filter;
            filterTab.Text = "Filter";
            selectionAppearance.StyleResourceName = "Tab Control";
            selectionTab.Appearance = selectionAppearance;
            selectionTab.TabPage = this.tabPage_Selection;
            selectionTab.Text = "Selection";
            planSelectionAppearance.StyleResourceName = "Tab Control";
            planSelectionTab.Appearance = planSelectionAppearance;
            planSelectionTab.TabPage = this.tabPage_PlanSelection;
            planSelectionTab.Text = "Plan Selection";
            planOptionsTab.TabPage = this.tabPage_PlanOptions;
            planOptionsTab.Text = "Plan Option Selection";
            accessoriesAppearance.StyleResourceName = "Tab Control";
            accessoriesTab.Appearance = accessoriesAppearance;
            accessoriesTab.TabPage = this.tabPage_Accessories;
            accessoriesTab.Text = "Accessories";
            wishListTab.TabPage = this.tabPage_WishList;
            wishListTab.Text = "Wish List";
            this.wizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
                initialTab,
                filterTab,
                selectionTab,
                planSelectionTab,
                planOptionsTab,
                accessoriesTab,
                wishListTab});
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
            // PhoneFinderForm
            // 
            this.AcceptButton = null;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(994, 613);
            this.Controls.Add(this.wizard);
            this.MinimumSize = new System.Drawing.Size(1000, 640);
            this.Name = "PhoneFinderForm";
            this.ShowInTaskbar = false;
            this.Text = "Phone Finder";
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.wizard, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizard)).EndInit();
            this.wizard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
