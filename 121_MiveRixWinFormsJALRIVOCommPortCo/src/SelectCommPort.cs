/*
 * Shows a dialog that lists the machine's COM ports in ascending order, filters them by the type
 * text reported for each port, and lets the user pick one. When the form is shown or activated, it
 * asks CommPorts for the available ports, sorts an index array by port value, and then fills the
 * combo with the ports whose type passes the filter bitmask. m_nVisible maps each combo position
 * back to a port index. Checkbox clicks rebuild the bitmask and refill the list, and a combo
 * selection updates the current port and type. Apply can save the port as the default, then closes
 * with OK; m_bListLoaded stops reloading on every activation and is cleared on hide or close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using MiveRix.WinForms.JALRIVO.SDK;

namespace MiveRix.WinForms.JALRIVO.CommPortComponent
{
    /// <summary>
    /// Keeps this internal form out of the property browser and design-time surfaces.
    /// </summary>
    [Browsable(false), DesignTimeVisible(false)]
    internal class SelectCommPort : Form
    {
        /// <summary>
        /// Sets the size of m_portTypes, so it holds 256 type strings.
        /// </summary>
        const int maxNumPorts = 256;

        /// <summary>
        /// Supplies the list of available ports and the stored default port, which is read on first
        /// activation and written by Apply.
        /// </summary>
        private CommPorts portCls = new CommPorts();
        /// <summary>
        /// Port values in the order CommPorts returned them; this array is never reordered, only
        /// its indexes are sorted.
        /// </summary>
        private eCommPort[] m_commPorts;
        /// <summary>
        /// Positions in m_commPorts arranged so that their port values ascend.
        /// </summary>
        private int[] m_nIndexes;                           // Used to sort final output
        /// <summary>
        /// Entry k is the m_commPorts/m_portTypes index shown at combo position k; only the first
        /// m_nNumVisible entries are valid.
        /// </summary>
        private int[] m_nVisible;                           // Indexes of Visible Comm Ports
        private int m_nNumVisible;
        /// <summary>
        /// IMAGER_DEFAULT means no port chosen yet; OnActivated then replaces it with
        /// portCls.DefaultCommPort.
        /// </summary>
        private eCommPort m_currentPort = eCommPort.IMAGER_DEFAULT;
        /// <summary>
        /// Indexed in step with m_commPorts, so m_portTypes[i] describes m_commPorts[i].
        /// </summary>
        private String[] m_portTypes = new String[maxNumPorts];
        private String m_currentType;
        /// <summary>
        /// Set only after InitializeComponent, so methods that touch controls return early before
        /// the controls exist.
        /// </summary>
        private bool m_bInitialized = false;
        private bool m_bSetAsDefault = false;
        /// <summary>
        /// True once ports have been read for the current showing; clearing it makes the next
        /// activation read them again.
        /// </summary>
        private bool m_bListLoaded = false;
        
        /// <summary>
        /// Serial and USB ports are shown until the caller or the checkboxes change the filter.
        /// </summary>
        private SelectCommPortDialog.PortFilters m_portFilters = SelectCommPortDialog.PortFilters.SerialAndUSBPorts; 

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox CommPortCombo;
        private System.Windows.Forms.Label ComboBoxLlabel;
        private System.Windows.Forms.GroupBox FiltersGroupBox;
        private System.Windows.Forms.CheckBox SerialCheckBox;
        private System.Windows.Forms.CheckBox UsbCheckBox;
        private System.Windows.Forms.CheckBox UnrecognizedCheckBox;
        private System.Windows.Forms.CheckBox BlueToothCheckBox;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.CheckBox checkBoxSaveAsDefault;
        private System.Windows.Forms.Button buttonReloadPorts;

        /// <summary>
        /// Constructor
        /// </summary>
        ///
        public SelectCommPort()
        {
            // Controls must exist before m_bInitialized allows list loading.
            InitializeComponent();
            m_bInitialized = true;

        }

        /// <summary>
        /// Sets up array to be used to display sorted indexes of the COM ports availables
        /// and passes the results to LoadCommPortSelectList to load the results into the
        /// WinCE ComboBox.
        /// </summary>
        ///
        private void SetAvailableComPorts()
        {
            // Sorts indexes rather than ports by bubble sort, repeating passes until one pass
            // makes no swap. For example, ports {4,1,2} start as indexes {0,1,2}, become {1,2,0}
            // after one pass, and pass two finds nothing to swap. An empty array gives an interval
            // of -1, so one empty pass ends the loop.
            Int32 i = 0;
            if(m_commPorts == null)
                return;

            m_nIndexes = new Int32[m_commPorts.Length];
            // Sized for every port, since no filter may hide any of them.
            m_nVisible = new Int32[m_commPorts.Length];

            for (i = 0; i < m_nIndexes.Length; i++)
            {
                m_nIndexes[i] = i;
            }

            bool didSwap = true;
            Int32 interval = m_nIndexes.Length - 1;
            Int32 temp = 0;

            while (didSwap == true)
            {
                didSwap = false;
                for (i = 0; i < interval; i++)
                {
                    if (m_commPorts[m_nIndexes[i]] > m_commPorts[m_nIndexes[i + 1]])
                    {
                        temp = m_nIndexes[i];
                        m_nIndexes[i] = m_nIndexes[i + 1];
                        m_nIndexes[i + 1] = temp;
                        didSwap = true;
                    }
                }
            }

            LoadCommPortSelectList();
        }

        /// <summary>
        /// Flushes list and lists all COM ports available taking into account filtering
        /// options set by the user from the comboBox and port types report from all COM
        /// ports in use.
        /// </summary>
        private void LoadCommPortSelectList()
        {
            if (m_bInitialized == false)
                return;

            // Flush the comboBox
            CommPortCombo.SelectedIndex = -1;

            if (m_commPorts != null)
            {
                Int32 i = 0;
                bool displayIndex = false;

                CommPortCombo.Items.Clear();
                m_nNumVisible = 0;

                // Enable checkboxes if detail port type is available
                bool em = m_portTypes == null ? false : true;
                SerialCheckBox.Enabled = em;
                UsbCheckBox.Enabled = em;
                BlueToothCheckBox.Enabled = em;
                UnrecognizedCheckBox.Enabled = em;

                // Walks ports in sorted order; displayIndex starts true so that untyped ports are
                // always recorded as visible.
                for (i = 0; i < m_commPorts.Length; i++)
                {
                    displayIndex = true;
                    if (m_portTypes == null)
                    {
                        // The shown number is the enum value plus one, so a value of 0 appears as
                        // "COM1:".
                        CommPortCombo.Items.Add(string.Format("COM{0}:", (int)m_commPorts[m_nIndexes[i]] + 1));
                    }
                    else if (displayIndex = DisplayIndex(m_portTypes[m_nIndexes[i]]))
                    {
                        CommPortCombo.Items.Add(string.Format("COM{0}: - {1}",
                            (int)m_commPorts[m_nIndexes[i]] + 1, m_portTypes[m_nIndexes[i]]));
                    }

                    // Keeps m_nVisible aligned with combo items one to one.
                    if (displayIndex)
                        m_nVisible[m_nNumVisible++] = m_nIndexes[i];

                }
                // Reselects the current port if it survived filtering; otherwise the combo stays
                // unselected and m_currentPort is unchanged.
                for (i = 0; i < m_nNumVisible; i++)
                {
                    if (m_currentPort == m_commPorts[m_nVisible[i]])
                    {
                        CommPortCombo.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Sets check boxes to initial state
        /// </summary>
        private void SetFilterChecks()
        {
            if (m_bInitialized == false)
                return;

            // Each checkbox is ticked when its bit is set in m_portFilters.
            SerialCheckBox.Checked = ((int)m_portFilters & (int)SelectCommPortDialog.PortFilters.SerialPorts) > 0 ? true : false;
            UsbCheckBox.Checked = ((int)m_portFilters & (int)SelectCommPortDialog.PortFilters.USBPorts) > 0 ? true : false;
            BlueToothCheckBox.Checked = ((int)m_portFilters & (int)SelectCommPortDialog.PortFilters.BlueToothPorts) > 0 ? true : false;
            UnrecognizedCheckBox.Checked = ((int)m_portFilters & (int)SelectCommPortDialog.PortFilters.UnrecognizedPorts) > 0 ? true : false;
        }

        /// <summary>
        /// Parses the results from GetCommPortType and checks to see if its of a
        /// type to be filtered out. If so DisplayIndex == false and LoadCommPortSelectList
        /// skips adding it to the droplist.
        /// </summary>
        /// <param name="portType">string for port type from GetCommPortType</param>
        /// <returns>boolean indicating wether or not to display the index</returns>
        private bool DisplayIndex(string portType)
        {

            // Matches substrings case-insensitively, and a port is shown if any enabled category
            // matches. A type containing both SERIAL and USB counts only as USB, so "USB Serial"
            // is shown only with the USB filter. A type matching no keyword is never shown.
            String portTypeS = portType.ToUpper();
            bool bDisplay = false;

            if ((portTypeS.IndexOf("SERIAL", 0) >= 0) && ((int)m_portFilters & (int)SelectCommPortDialog.PortFilters.SerialPorts) > 0
                && (portTypeS.IndexOf("USB", 0) < 0))
            {
                bDisplay = true;
            }

            if ((portTypeS.IndexOf("USB", 0) >= 0) && ((int)m_portFilters & (int)SelectCommPortDialog.PortFilters.USBPorts) > 0)
            {
                bDisplay = true;
            }

            if ((portTypeS.IndexOf("TOOTH", 0) >= 0) && ((int)m_portFilters & (int)SelectCommPortDialog.PortFilters.BlueToothPorts) > 0)
            {
                bDisplay = true;
            }

            if ((portTypeS.IndexOf("UNRECOG", 0) >= 0) && ((int)m_portFilters & (int)SelectCommPortDialog.PortFilters.UnrecognizedPorts) > 0)
            {
                bDisplay = true;
            }

            return bDisplay;
        }

        /// <summary>
        /// Clears all arrays used to store comm port information and lists avaiable comm ports.
        /// </summary>
        private void ReadAvailablePorts()
        {
            try
            {
                // Clear comm port arrays
                if (m_nIndexes != null)
                    m_nIndexes.Initialize();
                if (m_nVisible != null)
                    m_nVisible.Initialize();
                if (m_commPorts != null)
                    m_commPorts.Initialize();

                // On an exception, the label reports failure and m_bListLoaded stays false, so the
                // next activation or reload tries again.
                m_commPorts = portCls.GetAvailableCommPorts(m_portTypes);

                SetAvailableComPorts();
                // Marked loaded only after sorting and listing succeed.
                m_bListLoaded = true;
                ComboBoxLlabel.Text = "Available Comm Ports";
            }
            catch (Exception)
            {
                ComboBoxLlabel.Text = "Unable to read Comm Ports";
            }
        }

        #region DialogEventHandlers
        /// <summary>
        /// Read ports if not loaded already and not running in the designer.
        /// Sets the default port if no port has been chosen yet.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnActivated(object sender, EventArgs e)
        {
            // Ports are read only once per showing and not when the domain is named
            // "DefaultDomain".
            if(m_bListLoaded == false && AppDomain.CurrentDomain.FriendlyName != "DefaultDomain")
            {
                if (AppDomain.CurrentDomain.FriendlyName != "DefaultDomain" &&
                    m_currentPort == eCommPort.IMAGER_DEFAULT)
                {
                    m_currentPort = portCls.DefaultCommPort;
                }

                ReadAvailablePorts();
                LoadCommPortSelectList();
                // Syncs checkboxes to m_portFilters; their handlers are on Click, so setting
                // Checked here does not rebuild the filter.
                SetFilterChecks();
            }
        }

        private void SelectCommPort_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Forces a fresh read the next time the dialog is shown.
            m_bListLoaded = false;
        }

		private void SelectCommPort_VisibleChanged(object sender, EventArgs e)
		{
			// Loads on becoming visible and clears the flag on hiding, so a reused dialog rereads
			// ports each time it is shown.
			if (this.Visible && !m_bListLoaded)
				OnActivated(sender, e);
			else if (!this.Visible && m_bListLoaded)
				m_bListLoaded = false;
		}

        /// <summary>
        /// Sets the chosen COM port if an item is selected from the comboBox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCommPortSelect(object sender, EventArgs e)
        {
            if (m_bInitialized == false)
                return;

            if (CommPortCombo.SelectedIndex >= 0)
            {
                // Combo positions map to port indexes only through m_nVisible, because hidden
                // ports leave gaps.
                m_currentPort = m_commPorts[m_nVisible[CommPortCombo.SelectedIndex]];
                m_currentType = m_portTypes[m_nVisible[CommPortCombo.SelectedIndex]];
            }

        }

        /// <summary>
        /// Changes filter options based on user input to the checkboxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFiltersChanged(object sender, EventArgs e)
        {
            // Starts from zero so that unticked categories are dropped, then ORs in each ticked
            // one.
            m_portFilters = 0;

            if (SerialCheckBox.Checked)
            {
                m_portFilters |= SelectCommPortDialog.PortFilters.SerialPorts;
            }

            if (UsbCheckBox.Checked)
            {
                m_portFilters |= SelectCommPortDialog.PortFilters.USBPorts;
            }

            if (BlueToothCheckBox.Checked)
            {
                m_portFilters |= SelectCommPortDialog.PortFilters.BlueToothPorts;
            }

            if (UnrecognizedCheckBox.Checked)
            {
                m_portFilters |= SelectCommPortDialog.PortFilters.UnrecognizedPorts;
            }

            // update the COM ports list
            LoadCommPortSelectList();
        }

        /// <summary>
        /// Sets default comm port if checked and kills the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnApply(object sender, EventArgs e)
        {
            // The default is saved only when the box is ticked; OK is returned even if nothing was
            // selected, leaving m_currentPort as it was.
            if (m_bSetAsDefault)
                portCls.DefaultCommPort = m_currentPort;

            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion


        /// <summary>
        /// Sets member variable if save as default is checked or not and saves changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxSaveAsDefault_Click(object sender, EventArgs e)
        {
            // Only records the choice; it takes effect in OnApply.
            m_bSetAsDefault = checkBoxSaveAsDefault.Checked;
        }

        /// <summary>
        /// Reloads port list manually
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonReloadPorts_Click(object sender, EventArgs e)
        {
            // Clearing the flag lets OnActivated pass its guard and read the ports again.
            m_bListLoaded = false;
            OnActivated(sender, e);
        }

        #region Properties

        #region WCEOnlyProperties
        [Browsable(false)]
        internal SelectCommPortDialog.PortFilters ActiveFilterList
        {
            get
            {
                return m_portFilters;
            }
            set
            {
                // Refills the list under the new filter; the checkboxes catch up on the next
                // activation through SetFilterChecks.
                m_portFilters = value;
                if (AppDomain.CurrentDomain.FriendlyName != "DefaultDomain")
                    LoadCommPortSelectList();
            }
        }

        [Browsable(false)]
        internal eCommPort CurrentPort
        {
            get
            {
                return m_currentPort;
            }
            set
            {
                // Refills the list so that the combo selects the new port if it is visible.
                m_currentPort = value;
                if (AppDomain.CurrentDomain.FriendlyName != "DefaultDomain")
                    LoadCommPortSelectList();
            }
        }
        #endregion

        [Browsable(false)]
        internal string CurrentPortType
        {
            get
            {
                return m_currentType;
            }
        }
        
        /// <summary>
        /// Unlike CurrentPort, it does not refill the list, so the combo shows the new port only
        /// after the next load.
        /// </summary>
        internal eCommPort CommPort
        {
            get
            {
                return m_currentPort;
            }
            set
            {
                m_currentPort = value;
            }
        }

        /// <summary>
        /// Hides Form.BackColor behind an internal property that forwards to the base value.
        /// </summary>
        internal new Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container before the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls and wires events: the checkboxes use Click, the combo uses
        /// SelectedIndexChanged, and the form uses Activated, VisibleChanged and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.CommPortCombo = new System.Windows.Forms.ComboBox();
            this.ComboBoxLlabel = new System.Windows.Forms.Label();
            this.FiltersGroupBox = new System.Windows.Forms.GroupBox();
            this.UnrecognizedCheckBox = new System.Windows.Forms.CheckBox();
            this.BlueToothCheckBox = new System.Windows.Forms.CheckBox();
            this.UsbCheckBox = new System.Windows.Forms.CheckBox();
            this.SerialCheckBox = new System.Windows.Forms.CheckBox();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.checkBoxSaveAsDefault = new System.Windows.Forms.CheckBox();
            this.buttonReloadPorts = new System.Windows.Forms.Button();
            this.FiltersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommPortCombo
            // 
            this.CommPortCombo.BackColor = System.Drawing.Color.White;
            this.CommPortCombo.DropDownHeight = 130;
            this.CommPortCombo.FormattingEnabled = true;
            this.CommPortCombo.IntegralHeight = false;
            this.CommPortCombo.Location = new System.Drawing.Point(13, 36);
            this.CommPortCombo.Name = "CommPortCombo";
            this.CommPortCombo.Size = new System.Drawing.Size(229, 21);
            this.CommPortCombo.TabIndex = 0;
            this.CommPortCombo.SelectedIndexChanged += new System.EventHandler(this.OnCommPortSelect);
            // 
            // ComboBoxLlabel
            // 
            this.ComboBoxLlabel.AutoSize = true;
            this.ComboBoxLlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ComboBoxLlabel.Location = new System.Drawing.Point(67, 17);
            this.ComboBoxLlabel.Name = "ComboBoxLlabel";
            this.ComboBoxLlabel.Size = new System.Drawing.Size(127, 15);
            this.ComboBoxLlabel.TabIndex = 1;
            this.ComboBoxLlabel.Text = "Available Comm Ports";
            // 
            // FiltersGroupBox
            // 
            this.FiltersGroupBox.BackColor = System.Drawing.Color.Gainsboro;
            this.FiltersGroupBox.Controls.Add(this.UnrecognizedCheckBox);
            this.FiltersGroupBox.Controls.Add(this.BlueToothCheckBox);
            this.FiltersGroupBox.Controls.Add(this.UsbCheckBox);
            this.FiltersGroupBox.Controls.Add(this.SerialCheckBox);
            this.FiltersGroupBox.Location = new System.Drawing.Point(13, 73);
            this.FiltersGroupBox.Name = "FiltersGroupBox";
            this.FiltersGroupBox.Size = new System.Drawing.Size(229, 118);
            this.FiltersGroupBox.TabIndex = 2;
            this.FiltersGroupBox.TabStop = false;
            this.FiltersGroupBox.Text = "Port Type Filters";
            // 
            // UnrecognizedCheckBox
            // 
            this.UnrecognizedCheckBox.AutoSize = true;
            this.UnrecognizedCheckBox.Location = new System.Drawing.Point(7, 92);
            this.UnrecognizedCheckBox.Name = "UnrecognizedCheckBox";
            this.UnrecognizedCheckBox.Size = new System.Drawing.Size(156, 17);
            this.UnrecognizedCheckBox.TabIndex = 3;
            this.UnrecognizedCheckBox.Text = "Display Unrecognized Ports";
            this.UnrecognizedCheckBox.Click += new System.EventHandler(this.OnFiltersChanged);
            // 
            // BlueToothCheckBox
            // 
            this.BlueToothCheckBox.AutoSize = true;
            this.BlueToothCheckBox.Location = new System.Drawing.Point(7, 68);
            this.BlueToothCheckBox.Name = "BlueToothCheckBox";
            this.BlueToothCheckBox.Size = new System.Drawing.Size(135, 17);
            this.BlueToothCheckBox.TabIndex = 2;
            this.BlueToothCheckBox.Text = "Display Bluetooth Ports";
            this.BlueToothCheckBox.Click += new System.EventHandler(this.OnFiltersChanged);
            // 
            // UsbCheckBox
            // 
            this.UsbCheckBox.AutoSize = true;
            this.UsbCheckBox.Location = new System.Drawing.Point(7, 44);
            this.UsbCheckBox.Name = "UsbCheckBox";
            this.UsbCheckBox.Size = new System.Drawing.Size(112, 17);
            this.UsbCheckBox.TabIndex = 1;
            this.UsbCheckBox.Text = "Display USB Ports";
            this.UsbCheckBox.Click += new System.EventHandler(this.OnFiltersChanged);
            // 
            // SerialCheckBox
            // 
            this.SerialCheckBox.AutoSize = true;
            this.SerialCheckBox.Location = new System.Drawing.Point(7, 20);
            this.SerialCheckBox.Name = "SerialCheckBox";
            this.SerialCheckBox.Size = new System.Drawing.Size(116, 17);
            this.SerialCheckBox.TabIndex = 0;
            this.SerialCheckBox.Text = "Display Serial Ports";
            this.SerialCheckBox.Click += new System.EventHandler(this.OnFiltersChanged);
            // 
            // ApplyButton
            // 
            this.ApplyButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ApplyButton.Location = new System.Drawing.Point(134, 238);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(108, 23);
            this.ApplyButton.TabIndex = 3;
            this.ApplyButton.Text = "Apply";
            this.ApplyButton.UseVisualStyleBackColor = false;
            this.ApplyButton.Click += new System.EventHandler(this.OnApply);
            // 
            // checkBoxSaveAsDefault
            // 
            this.checkBoxSaveAsDefault.AutoSize = true;
            this.checkBoxSaveAsDefault.Location = new System.Drawing.Point(50, 205);
            this.checkBoxSaveAsDefault.Name = "checkBoxSaveAsDefault";
            this.checkBoxSaveAsDefault.Size = new System.Drawing.Size(157, 17);
            this.checkBoxSaveAsDefault.TabIndex = 4;
            this.checkBoxSaveAsDefault.Text = "Save As Default Comm Port";
            this.checkBoxSaveAsDefault.UseVisualStyleBackColor = true;
            this.checkBoxSaveAsDefault.Click += new System.EventHandler(this.checkBoxSaveAsDefault_Click);
            // 
            // buttonReloadPorts
            // 
            this.buttonReloadPorts.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.buttonReloadPorts.Location = new System.Drawing.Point(13, 238);
            this.buttonReloadPorts.Name = "buttonReloadPorts";
            this.buttonReloadPorts.Size = new System.Drawing.Size(108, 23);
            this.buttonReloadPorts.TabIndex = 5;
            this.buttonReloadPorts.Text = "Reload Port List";
            this.buttonReloadPorts.UseVisualStyleBackColor = false;
            this.buttonReloadPorts.Click += new System.EventHandler(this.buttonReloadPorts_Click);
            // 
            // SelectCommPort
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(257, 270);
            this.Controls.Add(this.buttonReloadPorts);
            this.Controls.Add(this.checkBoxSaveAsDefault);
            this.Controls.Add(this.ApplyButton);
            this.Controls.Add(this.FiltersGroupBox);
            this.Controls.Add(this.ComboBoxLlabel);
            this.Controls.Add(this.CommPortCombo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectCommPort";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Imager Comm Port";
            this.Activated += new System.EventHandler(this.OnActivated);
            this.VisibleChanged += new System.EventHandler(this.SelectCommPort_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectCommPort_FormClosing);
            this.FiltersGroupBox.ResumeLayout(false);
            this.FiltersGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
