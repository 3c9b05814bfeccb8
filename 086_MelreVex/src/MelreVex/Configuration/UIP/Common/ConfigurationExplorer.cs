/*
 * Builds an explorer bar of configuration groups and their nodes from
 * ConfigurationExplorerConfig.Instance, and raises SelectedChanged with the node stored in each
 * item's Tag. Nodes are kept or dropped by connection state, by permission, and by an optional
 * extension loaded through MEF. The constructor composes the extension first so that filtering can
 * use it, then builds the designer controls, then fills the groups and selects the first item.
 * Every item event funnels through OnSelectedChanged, so one user action can raise the event more
 * than once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using MelreVex.Configuration.Core.UIP;
using System.IO;
using System.Reflection;
using System.ComponentModel.Composition.Primitives;
using ValnoLia.Contract.Extensions.Configuration;

namespace MelreVex.Configuration.UIP.Common
{
    public class ConfigurationExplorer : ValnoLia.Localization.LocalizationUserControlBase
    {
        /// <summary>
        /// Filled by Compose only when Client.Extensions.dll exists beside the application;
        /// otherwise it stays null and no extension filter applies.
        /// </summary>
        [Import]
        private IFilterConfigPagesExtension Extension { get; set; }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBar1;
        private System.ComponentModel.Container components = null;
        private CompositionContainer _container;

        public ConfigurationExplorer()
        {
            // Must run before Load, because CreateGroupFrom reads Extension.
            Compose();

            InitializeComponent();

            if (DesignMode)
                return;

            Load();
        }

        /// <summary>
        /// Загрузка расширений для модуля.
        /// </summary>
        private void Compose()
        {
            // The file check is relative to the application folder, where Assembly.Load resolves
            // the assembly by its name.
            var dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client.Extensions.dll");
            if (File.Exists(dll))
            {
                var catalog = new AssemblyCatalog(Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
            
                var batch = new CompositionBatch();
                batch.AddPart(this);
                this._container = new CompositionContainer(catalog);

                this._container.Compose(batch);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if(components != null)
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
        private void InitializeComponent(){
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationExplorer));
            this.ultraExplorerBar1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBar1
            // 
            this.ultraExplorerBar1.AnimationEnabled = false;
            this.ultraExplorerBar1.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Medium;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Centered;
            this.ultraExplorerBar1.Appearance = appearance1;
            this.ultraExplorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExplorerBar1.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.StateButton;
            this.ultraExplorerBar1.Location = new System.Drawing.Point(0, 0);
            this.ultraExplorerBar1.Name = "ultraExplorerBar1";
            this.ultraExplorerBar1.NavigationAllowGroupReorder = false;
            this.ultraExplorerBar1.ShowDefaultContextMenu = false;
            this.ultraExplorerBar1.Size = new System.Drawing.Size(184, 416);
            this.ultraExplorerBar1.StateButtonCheckStyle = Infragistics.Win.UltraWinExplorerBar.StateButtonCheckStyle.ShowCheckAndHighlight;
            this.ultraExplorerBar1.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.ExplorerBar;
            this.ultraExplorerBar1.TabIndex = 0;
            this.ultraExplorerBar1.ItemClick += new Infragistics.Win.UltraWinExplorerBar.ItemClickEventHandler(this.ultraExplorerBar1_ItemClick);
            this.ultraExplorerBar1.ItemCheckStateChanging += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangingEventHandler(this.ultraExplorerBar1_ItemCheckStateChanging);
            this.ultraExplorerBar1.ItemDragging += new Infragistics.Win.UltraWinExplorerBar.ItemDraggingEventHandler(this.ultraExplorerBar1_ItemDragging);
            this.ultraExplorerBar1.ItemCheckStateChanged += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(this.ultraExplorerBar1_ItemCheckStateChanged);
            // 
            // ConfigurationExplorer
            // 
            this.Controls.Add(this.ultraExplorerBar1);
            this.Size = new System.Drawing.Size(184, 416);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBar1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private void Load()
        {
            if (DesignMode)
            {
                return;
            }

            try
            {
                // An empty configuration or an empty first group throws here; the exception is
                // swallowed, which leaves the bar with no selection. The OnSelectedChanged call
                // runs inside the constructor, before any outside handler can be attached.
                foreach (ConfigurationGroup node in ConfigurationExplorerConfig.Instance.Groups)
                {
                    ultraExplorerBar1.Groups.Add(CreateGroupFrom(node));
                }

                ultraExplorerBar1.SelectedGroup = ultraExplorerBar1.Groups[0];
                ultraExplorerBar1.ActiveItem = ultraExplorerBar1.Groups[0].Items[0];
                ultraExplorerBar1.ActiveItem.Checked = true;
                OnSelectedChanged((ConfigurationNode)this.ultraExplorerBar1.ActiveItem.Tag);
            }
            catch {}
        }

        public ConfigurationNode SelectedConfigurationNode
        {
            get
            {
                // Returns the same node as GetSelectedNode, or null when no item is active.
                if (ultraExplorerBar1.ActiveItem == null)
                    return null;

                return (ConfigurationNode)ultraExplorerBar1.ActiveItem.Tag;
            }
        }

        private UltraExplorerBarGroup CreateGroupFrom(ConfigurationGroup group)
        {
            UltraExplorerBarGroup result 
                = new UltraExplorerBarGroup();
            result.Text = GetLocalizedString(group.Title);
            result.Tag = group;
            foreach (ConfigurationNode node in group.ConfigurationNodes)
            {
                // A node is added only if all three tests pass. First, IsConnected is unset or
                // returns true, or the group is titled "General". Second, the node has no
                // permission signature, or IsAccessAllowed is unset or allows it. Third, there is
                // no extension, or IsGroupFilteredOut returns true for the node title. A group can
                // end up with no items.
                if (wireless.exchange.Configuration.ConfigurationEnvironment.IsConnected == null || 
                    wireless.exchange.Configuration.ConfigurationEnvironment.IsConnected() ||
                    group.Title == "General")
                {
                    if (node.PermissionSignature == String.Empty ||
                        wireless.exchange.Configuration.ConfigurationEnvironment.IsAccessAllowed == null ||
                        wireless.exchange.Configuration.ConfigurationEnvironment.IsAccessAllowed(node.PermissionSignature))
                    {
                        if (Extension == null || Extension.IsGroupFilteredOut(node.Title))
                        {
                            result.Items.Add(CreateItemFrom(node));
                        }
                    }
                }

            }          
            return result;
        }

        public ConfigurationNode GetSelectedNode()
        {
            if (ultraExplorerBar1.ActiveItem == null)
                return null;

            return (ConfigurationNode)ultraExplorerBar1.ActiveItem.Tag;
        }

        private UltraExplorerBarItem CreateItemFrom(ConfigurationNode node)
        {
            // When Sales.UseB2BSMTP is true, the Customers item gets a new node copy without pages
            // titled "CRM"; the configured node itself is left unchanged.
            if (node.Title == "Customers" && Convert.ToBoolean(MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.UseB2BSMTP")))
            {
                System.Collections.Generic.List<ConfigurationPage> pagesList = new System.Collections.Generic.List<ConfigurationPage>();
                foreach(ConfigurationPage page in node.RegisteredPages)
                {
                    if(page.Title != "CRM")
                    {
                       pagesList.Add(page);
                    }
                }


                node = new ConfigurationNode(node.Title, node.ToolTip, node.ImageFileName, node.PermissionSignature);
                node.RegisteredPages.AddRange(pagesList.ToArray());
            }

            UltraExplorerBarItem result = new UltraExplorerBarItem();
            result.Text = GetLocalizedString(node.Title);
            result.Tag = node;
            result.ToolTipText = GetLocalizedString(node.ToolTip);
            try
            {
                // If the image cannot be loaded, the item is still added, just without an image.
                result.Settings.AppearancesLarge.Appearance.Image = node.GetNodeImage();
            }
            catch
            { 
            }
            return result;
        }

        public event ConfigurationExplorerSelectedChangedEventHandler SelectedChanged;

        private void OnSelectedChanged(ConfigurationNode cfgNode)
        {
            // Handlers run before selectedItemNode is updated.
            if (SelectedChanged != null)
            {
                SelectedChanged(cfgNode);
            }
            selectedItemNode = cfgNode;
        }


        private ConfigurationNode selectedItemNode;

        private void ultraExplorerBar1_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            OnSelectedChanged((ConfigurationNode) e.Item.Tag);
        }

        private void ultraExplorerBar1_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            if (e.Item.Checked)
            {
                OnSelectedChanged((ConfigurationNode) e.Item.Tag);
            }
        }

        private void ultraExplorerBar1_ItemCheckStateChanging(object sender, CancelableItemEventArgs e)
        {
            // The changing event fires before the check changes, so an exception thrown by a
            // SelectedChanged handler cancels that change; ConfigurationBrowser ignores the repeat
            // events for a node it already opened.
            try
            {
                OnSelectedChanged((ConfigurationNode)e.Item.Tag);
            }
            catch
            {
                e.Cancel = true;
            }
        }

        private void ultraExplorerBar1_ItemDragging(object sender, CancelableItemEventArgs e)
        {
            // Items can never be dragged out of place.
            e.Cancel = true;
        }
    }
}
