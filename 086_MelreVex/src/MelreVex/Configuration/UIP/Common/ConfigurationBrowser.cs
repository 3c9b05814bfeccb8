/*
 * Hosts a configuration editor made of three docked parts: a section explorer on the left, an
 * optional location tree with a splitter, and a property-page area that fills the rest. Choosing a
 * section opens it in the property-page manager. The returned scope decides whether the location
 * tree and path are shown. Choosing a location sets the active context on the lazily created
 * environment, which the pages and all handlers share, and then notifies the pages. Save first
 * checks or installs the Ingenico PIN pad driver using controls on the second tab. It then saves
 * the environment, then the pages, and reloads the environment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelreVex.Configuration.UIP;
using MelreVex.Configuration.Core.UIP;
using cfg.core;
using cfg.uip.common;
using ValnoLia.Client.IngenicoECR;

namespace MelreVex.Configuration.UIP.Common
{
	public class ConfigurationBrowser : ValnoLia.Localization.LocalizationUserControlBase
    {
        private ConfigurationExplorer configurationExplorer1;
        private System.Windows.Forms.Panel panelLocationBrowser;
        private System.Windows.Forms.Splitter splitterLocationExplorer;
        private PropertyPageManager propertyPageManager1;
        private MelreVex.Wireless.UIP.Locations.ExplorerLocation explorerLocation;
        /// <summary>
        /// Stays null until the Environment getter first runs; after that it is the single instance
        /// that the property pages and all handlers use.
        /// </summary>
        private wireless.exchange.Configuration.ConfigurationEnvironment _environment = null;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Static, so it is shared by every instance; ShowLocationManager and HideLocationManager
        /// do not read or change it.
        /// </summary>
        private static bool           _locationManagerVisible = false;
        /// <summary>
        /// The last node opened; picking the same node again returns before any page is reopened.
        /// </summary>
        private ConfigurationNode	   _prevNode = null;

        public ConfigurationBrowser()
        {
            InitializeComponent();

            // In the designer nothing is hidden or wired, so the designed layout with the location
            // panel stays as it is.
            if (this.DesignMode) return;
            // Starts hidden; the panel only appears once an opened page reports a Location scope.
            HideLocationManager();

            // Reading Environment here creates it, so the page manager gets the same instance that
            // later handlers use.
            this.propertyPageManager1.SetConfigurationEnvironment(this.Environment);
            this.Load += new EventHandler(ConfigurationBrowser_Load);

            this.explorerLocation.OnTreeModeChanged += new MelreVex.Wireless.UIP.Locations.TreeModeChanged(explorerLocation_OnTreeModeChanged);
            this.explorerLocation.ShowToolBar = true;
		}

        /// <summary>
        /// Lock object for the lazy creation below, so that concurrent first reads cannot create
        /// two environments.
        /// </summary>
        object so_environment = new object();
        public wireless.exchange.Configuration.ConfigurationEnvironment Environment
        {
            get
            {
                lock (this.so_environment)
                {
                    if (this._environment == null)
                    {
                        this._environment = wireless.exchange.Configuration.ConfigurationEnvironment.CreateEnvironment();
                        // The subscription and the callback are attached once, at creation; the
                        // environment calls back into GetPropagatorType when it needs a propagator
                        // type.
                        this._environment.StateChanged += new EventHandler(_environment_StateChanged);
                        this._environment.GetPropageteTypeHandler = new wireless.exchange.Configuration.ConfigurationEnvironment.PropageteTypeHandler(GetPropagatorType);
                    }
                }

                return this._environment;
            }
        }

        /// <summary>
        /// With the location splitter hidden, returns InterfaceData without asking. Otherwise it
        /// shows a dialog: OK returns the chosen type, and any other result sets cancel to true and
        /// returns None.
        /// </summary>
        public cfg.core.PropagatorType GetPropagatorType(ref bool cancel)
        {
            SelectPropagatorTypeForm form = new SelectPropagatorTypeForm();

            // Для Клиента только
            if (!this.splitterLocationExplorer.Visible)
                return PropagatorType.InterfaceData;

            if (System.Windows.Forms.DialogResult.OK == form.ShowDialog(this))
            {
                return form.SelectedPropagatorType;
            }

            cancel = true;
            return PropagatorType.None;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.explorerLocation = new MelreVex.Wireless.UIP.Locations.ExplorerLocation();
            this.panelLocationBrowser = new System.Windows.Forms.Panel();
            this.splitterLocationExplorer = new System.Windows.Forms.Splitter();
            this.propertyPageManager1 = new PropertyPageManager();
            this.configurationExplorer1 = new ConfigurationExplorer();
            this.panelLocationBrowser.SuspendLayout();
            this.SuspendLayout();
            // 
            // explorerLocation
            // 
            this.explorerLocation.ContextMenuShow = false;
            this.explorerLocation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerLocation.FlatMode = false;
            this.explorerLocation.Location = new System.Drawing.Point(0, 0);
            this.explorerLocation.Mode = MelreVex.Wireless.UIP.Locations.TreeMode.List;
            this.explorerLocation.Name = "explorerLocation";
            this.explorerLocation.SelectedOnly = MelreVex.Wireless.Business.LocationEntity.Unknown;
            this.explorerLocation.ShowActiveOnly = true;
            this.explorerLocation.ShowToolBar = false;
            this.explorerLocation.Size = new System.Drawing.Size(218, 366);
            this.explorerLocation.Stateable = MelreVex.Wireless.UIP.Locations.Stateable.Active;
            this.explorerLocation.TabIndex = 0;
            this.explorerLocation.BeforeSelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.BeforeSelectedNodeChangedHandler(this.explorerLocation_BeforeSelectedNodeChanged);
            this.explorerLocation.SelectedNodeChanged += new MelreVex.Wireless.UIP.Locations.SelectedNodeChangedHandler(this.explorerLocation_SelectedNodeChanged);
            // 
            // panelLocationBrowser
            // 
            this.panelLocationBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLocationBrowser.Controls.Add(this.explorerLocation);
            this.panelLocationBrowser.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLocationBrowser.Location = new System.Drawing.Point(116, 0);
            this.panelLocationBrowser.Name = "panelLocationBrowser";
            this.panelLocationBrowser.Size = new System.Drawing.Size(220, 368);
            this.panelLocationBrowser.TabIndex = 1;
            // 
            // splitterLocationExplorer
            // 
            this.splitterLocationExplorer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.splitterLocationExplorer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitterLocationExplorer.Location = new System.Drawing.Point(336, 0);
            this.splitterLocationExplorer.Name = "splitterLocationExplorer";
            this.splitterLocationExplorer.Size = new System.Drawing.Size(6, 368);
            this.splitterLocationExplorer.TabIndex = 2;
            this.splitterLocationExplorer.TabStop = false;
            // 
            // propertyPageManager1
            // 
            this.propertyPageManager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyPageManager1.Location = new System.Drawing.Point(342, 0);
            this.propertyPageManager1.Name = "propertyPageManager1";
            this.propertyPageManager1.Path = "";
            this.propertyPageManager1.Size = new System.Drawing.Size(474, 368);
            this.propertyPageManager1.TabIndex = 3;
            // 
            // configurationExplorer1
            // 
            this.configurationExplorer1.Dock = System.Windows.Forms.DockStyle.Left;
            this.configurationExplorer1.Location = new System.Drawing.Point(0, 0);
            this.configurationExplorer1.Name = "configurationExplorer1";
            this.configurationExplorer1.Size = new System.Drawing.Size(116, 368);
            this.configurationExplorer1.TabIndex = 0;
            this.configurationExplorer1.Text = "configurationExplorer1";
            this.configurationExplorer1.SelectedChanged += new ConfigurationExplorerSelectedChangedEventHandler(this.configurationExplorer1_SelectedChanged);
            // 
            // ConfigurationBrowser
            // 
            this.Controls.Add(this.propertyPageManager1);
            this.Controls.Add(this.splitterLocationExplorer);
            this.Controls.Add(this.panelLocationBrowser);
            this.Controls.Add(this.configurationExplorer1);
            this.Name = "ConfigurationBrowser";
            this.Size = new System.Drawing.Size(816, 368);
            this.panelLocationBrowser.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Layout is suspended so that showing the splitter and the docked panel recomputes the
        /// layout once; the page path is copied after the tree is reset, so it matches the reset
        /// selection.
        /// </summary>
        public void ShowLocationManager()
        {
            try
            {
                SuspendLayout();
                this.propertyPageManager1.ShowPath();
                this.splitterLocationExplorer.Show();
                this.panelLocationBrowser.Show();
                this.explorerLocation.ResetToDefaultState();

                this.propertyPageManager1.Path = this.explorerLocation.SelectedNodePath;
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        /// <summary>
        /// Clearing Path after hiding stops the pages from keeping the path of a location that is
        /// no longer visible.
        /// </summary>
        public void HideLocationManager()
        {
            try
            {
                SuspendLayout();
                this.propertyPageManager1.HidePath();
                this.panelLocationBrowser.Hide();
                this.splitterLocationExplorer.Hide();

                this.propertyPageManager1.Path = String.Empty;
            }
            finally
            {
                ResumeLayout(true);
            }
        }
 
        public static bool LocationManagerVisible
        {
            get { return _locationManagerVisible; }
            set { _locationManagerVisible = value; }
        }

        /// <summary>
        /// Handles a section change from the explorer. The finally block also runs on the early
        /// return for an unchanged node, so the cursor is always restored and
        /// OnConfigPageChanged(false) is always called.
        /// </summary>
        private void configurationExplorer1_SelectedChanged(ConfigurationNode node)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                if (node.Equals(this._prevNode))
                    return;

                this.Environment.OnConfigPageChanged(true);
                ScopeType open_result = this.propertyPageManager1.Open(node);
                // Open returns flags, so a result that contains Location together with other bits
                // still shows the location tree.
                if ((open_result & ScopeType.Location) == ScopeType.Location)
                    ShowLocationManager();
                else
                    HideLocationManager();

                this._prevNode = node;

                try
                {
                    // Selects every location node depth first and pumps messages after each one,
                    // then reselects the root; any exception here is swallowed so the page switch
                    // still completes.
                    WalkTreeControl(this.explorerLocation.TreeControl.Nodes[0]);
                    this.explorerLocation.TreeControl.Nodes[0].Selected = true;
                    System.Windows.Forms.Application.DoEvents();
                }
                catch
                {
                }

            }
            finally
            {
                Environment.OnConfigPageChanged(false);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }


        }

        /// <summary>
        /// Repeats the full tree walk after the tree mode changes, between BeginUpdate and
        /// EndUpdate, with the environment flagged as changing pages; errors are swallowed and the
        /// finally block still ends the update.
        /// </summary>
        private void explorerLocation_OnTreeModeChanged(object sender, EventArgs e)
        {
            try
            {
                Environment.OnConfigPageChanged(true);
                this.explorerLocation.TreeControl.BeginUpdate();

                WalkTreeControl(this.explorerLocation.TreeControl.Nodes[0]);
                this.explorerLocation.TreeControl.Nodes[0].Selected = true;
                System.Windows.Forms.Application.DoEvents();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.Application.DoEvents();
            }
            catch
            {
            }
            finally
            {
                this.explorerLocation.TreeControl.EndUpdate();
                Environment.OnConfigPageChanged(false);
            }
        }

        /// <summary>
        /// Recursive, depth first. An exception inside one call stops only the rest of that node's
        /// children, because the caller's loop carries on with its own next child.
        /// </summary>
        private void WalkTreeControl(Infragistics.Win.UltraWinTree.UltraTreeNode Node)
        {
            try
            {
                foreach (Infragistics.Win.UltraWinTree.UltraTreeNode node1 in Node.Nodes)
                {
                    node1.Selected = true;
                    System.Windows.Forms.Application.DoEvents();
                    WalkTreeControl(node1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order matters. The driver check runs first and outside the try, so its exceptions reach
        /// the caller. Then CanBeSave gates the save, the environment is saved before the pages,
        /// and the environment is reloaded only if both succeed. Any other exception is shown in an
        /// error box and gives false.
        /// </summary>
        public bool Save(Action<string> openWaitDialog, Action closeWaitDialog)
        {
            CheckAndSetupIngenicoDriver(openWaitDialog, closeWaitDialog);

            if (!this.propertyPageManager1.CanBeSave())
                return false;
            try
            {
                if (this.Environment.Save())
                {
                    if (propertyPageManager1.Save())
                    {
                        this.Environment.ReloadData();
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Depth-first search by Name that includes the starting control itself; returns the first
        /// match or null.
        /// </summary>
        public Control GetControlByName(Control ParentCntl, string NameToSearch)
        {
            if (ParentCntl.Name == NameToSearch) return ParentCntl;

            foreach (Control ChildCntl in ParentCntl.Controls)
            {
                Control ResultCntl = GetControlByName(ChildCntl, NameToSearch);

                if (ResultCntl != null) return ResultCntl;
            }

            return null;
        }

        /// <summary>
        /// Проверка и установка драйвера ПИН-клавиатуры Ingenico
        /// </summary>
        private void CheckAndSetupIngenicoDriver(Action<string> openWaitDialog, Action closeWaitDialog)
        {
            // The PIN pad combo is looked up in the first control of the second tab. Nothing
            // happens when there are fewer than two tabs, the combo is missing, nothing is
            // selected, or no known driver has the selected device name.
            System.Windows.Forms.ListControl comboBoxPINPads = null;
            if (this.propertyPageManager1.tabControl1.Tabs.Count > 1)
                comboBoxPINPads = (System.Windows.Forms.ListControl)GetControlByName(this.propertyPageManager1.tabControl1.Tabs[1].TabPage.Controls[0], "cbPOSPINPad");

            if (comboBoxPINPads == null)
                return;

            if (comboBoxPINPads.SelectedValue == null)
                return;

            string pinPadDeviceName = comboBoxPINPads.SelectedValue.ToString();
            IngenicoDriverInfo driverInfo = IngenicoDriverManager.GetIngenicoDriverInfos().FirstOrDefault(dr => dr.DeviceName == pinPadDeviceName);

            if (driverInfo == null)
                return;

            // Driver not installed: a free port is taken, selected in the port combo, and passed
            // to the installer without its prefix. Installed: the PIN pad connection is closed
            // first, then the port the driver uses is selected.
            if (!IngenicoDriverManager.IsIngenicoDriverExists(driverInfo.Name, driverInfo.Version))
            {
                string availableCOMPort = IngenicoDriverManager.GetAvailableComPort();
                SetNewComPort(availableCOMPort);

                // For example, "COM3" becomes "3" in the driver info, while the combo keeps the
                // full name.
                driverInfo.Port = availableCOMPort.Replace("COM", "");

                IngenicoDriverManager.InstallDriver(driverInfo, openWaitDialog, closeWaitDialog);
            }
            else
            {
                // Принудительно закрываем соединение с ПИН-клавиатурой, если оно было открыто
                MelreVex.Wireless.Client.Sales.PinPadDirector.ForceDisconnectPinPad();

                string comPort = IngenicoDriverManager.GetIngenicoInstalledComPort();
                SetNewComPort(comPort);
            }
        }

        /// <summary>
        /// Установить новый порт ПИН-клавиатуры в настройки конфигурации, если его нет в списке
        /// </summary>
        /// <param name="comPort">Новый порт</param>
        private void SetNewComPort(string comPort)
        {
            // установка значения порта в combobox'e
            ComboBox comboBoxCOMPorts = (ComboBox)GetControlByName(this.propertyPageManager1.tabControl1.Tabs[1].TabPage.Controls[0], "cbPOSPPPort");

            // Entries in the port combo carry a trailing colon, so "COM3" is matched and selected
            // as "COM3:". A missing port is appended and the data source is rebound before the
            // selection. Only reached after the PIN pad combo was found on the second tab.
            List<string> COMPortList = new List<string>((string[])comboBoxCOMPorts.DataSource);

            if (!COMPortList.Exists(com => com == comPort + ":"))
            {
                COMPortList.Add(comPort + ":");
                comboBoxCOMPorts.DataSource = COMPortList.ToArray();
            }

            comboBoxCOMPorts.SelectedItem = comPort + ":";
        }

        /// <summary>
        /// Always false, whatever the pages contain.
        /// </summary>
        public bool HasChanges
        {
            get
            {
                return false;
            }
        }

        private void _environment_StateChanged(object sender, System.EventArgs e)
        {
            this.EnvironmentStateChanged();
        }

        private void EnvironmentStateChanged()
        {
        }

        /// <summary>
        /// In the designer or when sited, nothing is opened. Otherwise it opens the explorer's
        /// current node, because the explorer selected its first item in its own constructor,
        /// before this control subscribed to SelectedChanged.
        /// </summary>
        private void ConfigurationBrowser_Load(object sender, System.EventArgs e)
        {
            if (this.DesignMode || this.Site != null)
                return;

            this.configurationExplorer1_SelectedChanged(configurationExplorer1.SelectedConfigurationNode);
        }

        private void explorerLocation_BeforeSelectedNodeChanged(object sender, Infragistics.Win.UltraWinTree.BeforeSelectEventArgs e)
        {
            // Vetoes the tree selection whenever the environment refuses to change the active
            // context.
            e.Cancel = !Environment.IsCanChangeActiveContext();
        }

        /// <summary>
        /// The node key is taken as the numeric context id, and 0 is used when no node is selected;
        /// the pages are told only after the environment holds the new context.
        /// </summary>
        private void explorerLocation_SelectedNodeChanged(object sender, System.EventArgs e)
        {
            this.propertyPageManager1.Path = this.explorerLocation.SelectedNodePath;
            int active_context_id = 0;

            if (this.explorerLocation.GetSelectedNode != null)
                active_context_id = Convert.ToInt32(this.explorerLocation.GetSelectedNode.Key);

            this.Environment.SetActiveContext(active_context_id);

            this.propertyPageManager1.ActiveContextChanged();
        }

        public void SelectTabByNumber(int activeTabSelect)
        {
            this.propertyPageManager1.SelectTabByNumber(activeTabSelect);
        }
	}
}
