/*
 * Turns the pages registered on a ConfigurationNode into tabs of an UltraTabControl, with a status
 * bar below for a path text. At construction the control can compose itself through MEF from
 * Client.Extensions.dll, so that an imported IFilterConfigPagesExtension decides which pages get a
 * tab. Open refuses to switch while a current page cannot be saved, and it skips the rebuild for
 * the node already shown. Otherwise it clears the tabs, creates one per allowed page, initialises
 * each with the environment from SetConfigurationEnvironment and combines their scope flags. Save,
 * CanBeSave and the tab-change refresh each find the ConfigurationPropertyPage inside a tab
 * through GetPageFrom.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using cfg.uip.common;
using ValnoLia.Localization;
using System.ComponentModel.Composition.Hosting;
using System.Reflection;
using System.ComponentModel.Composition.Primitives;
using ValnoLia.Contract.Extensions.Configuration;
using System.ComponentModel.Composition;
using System.IO;
using MelreVex.Configuration.Core.UIP;
using cfg.core;

namespace MelreVex.Configuration.UIP.Common
{
    public class PropertyPageManager : LocalizationUserControlBase
    {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Created only when the extension assembly file exists; otherwise it stays null and
        /// Extension stays null.
        /// </summary>
        private CompositionContainer _container;
        [Import]
        private IFilterConfigPagesExtension Extension { get; set; }

        private StatusBar statusBar1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        public UltraTabControl tabControl1;

        /// <summary>
        /// The node whose pages are currently shown; it starts as Empty, so the first non-empty
        /// node always builds its tabs.
        /// </summary>
        private ConfigurationNode _previusNode = ConfigurationNode.Empty;
        private wireless.exchange.Configuration.ConfigurationEnvironment _environment;

        public PropertyPageManager()
        {
            // Composition runs before InitializeComponent, so Extension is already set before any
            // controls exist.
            Compose();

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        private void Compose()
        {
            // The relative path resolves against the application folder, not the
            // current working directory.
            if (!File.Exists(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll")))
            {
                return;
            }

            // The assembly is loaded by its full name; the File.Exists check above only confirms
            // the file is present in the application base directory.
            var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));

            var batch = new CompositionBatch();
            // This control is added as a part, so composing the batch fills its [Import] Extension
            // from the catalog's exports. The import is not marked AllowDefault, so Compose throws
            // when no matching export exists.
            batch.AddPart(this);
            
            _container = new CompositionContainer(catalog);
            _container.Compose(batch);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.tabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 376);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(704, 16);
            this.statusBar1.SizingGrip = false;
            this.statusBar1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl1.Size = new System.Drawing.Size(704, 376);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.TabSize = new System.Drawing.Size(0, 24);
            this.tabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(700, 353);
            // 
            // PropertyPageManager
            // 
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusBar1);
            this.Name = "PropertyPageManager";
            this.Size = new System.Drawing.Size(704, 392);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Refreshes the context of the selected tab's page, or of the first tab's page when none
        /// is selected; any exception, including one from having no tabs, is swallowed.
        /// </summary>
        public void ActiveContextChanged()
        {

            try
            {
                if (tabControl1.SelectedTab == null)
                {
                    GetPageFrom(tabControl1.Tabs[0].TabPage).ConfigurationContext.Refresh();
                    return;
                }
                GetPageFrom(tabControl1.SelectedTab.TabPage).ConfigurationContext.Refresh();
            }
            catch (Exception)
            {

            }
        }

        private ConfigurationNode PreviusSelectedNode
        {
            get
            {
                if (_previusNode == null)
                {
                    _previusNode = ConfigurationNode.Empty;
                }
                return _previusNode;
            }
        }

        private wireless.exchange.Configuration.ConfigurationEnvironment Environment
        {
            get
            {
                return _environment;
            }
        }

        public void SetConfigurationEnvironment(wireless.exchange.Configuration.ConfigurationEnvironment environment)
        {
            _environment = environment;
        }

        public ScopeType Open(ConfigurationNode cfgNode)
        {
            ScopeType currentScopes = ScopeType.NONE;
            // Throws a plain Exception while any current page cannot be saved; CanBeSave has
            // already selected that tab, and callers must catch the exception.
            if (!CanBeSave())
            {
                throw new Exception();
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Reopening the node already shown returns NONE and keeps the existing tabs; the
                // match relies on ConfigurationNode.Equals.
                if (PreviusSelectedNode.Equals(cfgNode)) 
                {
                    return currentScopes;
                }
                ClearPages();
                // The empty node clears the pages and is stored as the previous node, so the
                // old node does not match later and is rebuilt.
                if (ConfigurationNode.Empty.Equals(cfgNode))
                {
                    _previusNode = cfgNode;
                    return currentScopes;
                }

                _previusNode = cfgNode;
                // A page gets a tab when no extension was composed or when IsPageFilteredOut
                // returns true for the node and page titles. Scopes are OR-ed, so a
                // Company-context page plus a Store-context page yields Company | Store.
                foreach (ConfigurationPage page in cfgNode.RegisteredPages)
                {
                    if (Extension == null || Extension.IsPageFilteredOut(cfgNode.Title, page.Title))
                    {
                        currentScopes |= CreatePage(page);
                    }
                }
                return currentScopes;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private ScopeType CreatePage(ConfigurationPage cfgPage)
        {
            try
            {
                // The finally block guarantees EndInit even if CreatePage or the cast below
                // throws.
                tabControl1.BeginInit();
                // The cast throws InvalidCastException if CreatePage returns any other type.
                var page = (cfg.uip.common.ConfigurationPropertyPage)cfgPage.CreatePage();

                var tabPageControl = new UltraTabPageControl();
                tabPageControl.Text = GetLocalizedString(cfgPage.Title);
                var tab = new UltraTab();
                tab.TabPage = tabPageControl;
                tab.Text = GetLocalizedString(cfgPage.Title);
                tabControl1.Controls.Add(tabPageControl);

                tabControl1.Tabs.AddRange(new UltraTab[] { tab });
                // A page that cannot be saved gets a bottom-docked message control with its status
                // text and is disabled; CanBeSave is called twice here.
                if (!page.CanBeSave().CanSave)
                {
                    SaveErrorMessageControl saveErrorMessageControl = new SaveErrorMessageControl();
                    saveErrorMessageControl.Dock = DockStyle.Bottom;
                    saveErrorMessageControl.StatusText = page.CanBeSave().StatusMessage;
                    tabPageControl.Controls.Add(saveErrorMessageControl);
                    page.Enabled = false;
                }
                page.Dock = DockStyle.Fill;
                // The page is added after any message control, so GetPageFrom searches by type
                // instead of by position.
                tabPageControl.Controls.Add(page);

                // Receives whatever SetConfigurationEnvironment stored, or null if that was never
                // called before Open.
                page.Init(Environment);
                return GetPageScopes(page);
            }
            finally
            {
                tabControl1.EndInit();
            }
        }

        private ScopeType GetPageScopes(cfg.uip.common.ConfigurationPropertyPage page)
        {
            // Each context flag the page reports adds its scope; a page with company and user
            // context yields Company | User.
            return (page.ConfigurationContext.IsHasCompanyContext ? ScopeType.Company : ScopeType.NONE) |
                (page.ConfigurationContext.IsHasStoreContext ? ScopeType.Store : ScopeType.NONE) |
                (page.ConfigurationContext.IsHasTerminalContext ? ScopeType.Terminal : ScopeType.NONE) |
                (page.ConfigurationContext.IsHasUserContext ? ScopeType.User : ScopeType.NONE);
        }

        private void ClearPages()
        {
            foreach (UltraTab tab in tabControl1.Tabs)
            {
                // Each tab's first control is cast to a property page and cleared before all tabs
                // are removed.
                cfg.uip.common.ConfigurationPropertyPage page = (cfg.uip.common.ConfigurationPropertyPage)tab.TabPage.Controls[0];
                page.ClearPage();
            }
            tabControl1.Tabs.Clear();
        }

        private static cfg.uip.common.ConfigurationPropertyPage GetPageFrom(UltraTabPageControl tabPage)
        {
            foreach (Control control in tabPage.Controls)
            {
                if (control is cfg.uip.common.ConfigurationPropertyPage)
                {
                    return (cfg.uip.common.ConfigurationPropertyPage)control;
                }
            }
            // Returns null when the tab holds no property page.
            return null;
        }

        public bool Save()
        {
            bool retVal = true;

            for (int i = 0; i < tabControl1.Tabs.Count; i++)
            {
                cfg.uip.common.ConfigurationPropertyPage page = GetPageFrom(tabControl1.Tabs[i].TabPage);

                // The &= operator does not short-circuit, so every page's SaveData runs even after
                // one fails; the result is true only if all pages succeed, and true when there are
                // no tabs.
                retVal &= page.SaveData();
            }

            return retVal;
        }

        public bool CanBeSave()
        {
            bool retVal = true;
            for (int i = 0; i < tabControl1.Tabs.Count; i++)
            {
                cfg.uip.common.ConfigurationPropertyPage page = GetPageFrom(tabControl1.Tabs[i].TabPage);
                // Stops at the first page that cannot be saved and selects its tab; with no tabs
                // the result is true.
                if (!page.CanBeSave().CanSave)
                {
                    tabControl1.SelectedTab = tabControl1.Tabs[i];
                    return false;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Path is simply the status bar's text.
        /// </summary>
        public string Path
        {
            get { return statusBar1.Text; }
            set { statusBar1.Text = value; }
        }

        public void HidePath()
        {
            statusBar1.Hide();
        }

        public void ShowPath()
        {
            statusBar1.Show();
        }

        private void tabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            try
            {
                // Same refresh rule as ActiveContextChanged: the first tab when none is selected,
                // with errors swallowed.
                if (tabControl1.SelectedTab == null)
                {
                    GetPageFrom(tabControl1.Tabs[0].TabPage).ConfigurationContext.Refresh();
                    return;
                }
                GetPageFrom(tabControl1.SelectedTab.TabPage).ConfigurationContext.Refresh();
            }
            catch (Exception)
            {

            }
        }

        public void SelectTabByNumber(int tabIndex)
        {
            // An out-of-range index is not caught here.
            tabControl1.SelectedTab = tabControl1.Tabs[tabIndex];
            // Calling the handler directly refreshes the page's context even when setting
            // SelectedTab raises no change event.
            tabControl1_SelectedTabChanged(this, null);
        }
    }
}
