/*
 * Lets the user turn three system tray options on or off. Each checkbox is bound to a key under
 * "Additional." in the configuration context. Init binds the checkboxes and refreshes the context,
 * then sets each box from Config, reloads the environment data and refreshes again. OnSave sends
 * only the show-icon choice to the main form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using WirelessClient;
using wireless.exchange.Configuration;
using cfg.uip.common;

namespace wireless.configuration.uip.Terminal
{
    /// <summary>
    ///	Additional settings configuration page.
    /// </summary>
    public class AdditionalPage : ConfigurationPropertyPage
    {
        private IContainer components;
        private CheckBox chkCloseToTray;
        private CheckBox chkMinimizeToTray;
        private CheckBox chkShowInTray;

        /// <summary>
        /// Constructor.
        /// </summary>
        public AdditionalPage()
        {
            InitializeComponent();
        }

        /// <summary>
        ///	Load configuration data from the provided environment
        /// </summary>
        public override void Init(ConfigurationEnvironment environment)
        {
            base.Init(environment);

            // Each binding ties a checkbox's Checked property to the named configuration key, so
            // the refresh that follows reads the stored values through these bindings.
            ConfigurationContext.AddBinding(chkShowInTray, "Checked", "Additional.ShowIconInTray");
            ConfigurationContext.AddBinding(chkMinimizeToTray, "Checked", "Additional.MinimizeToTray");
            ConfigurationContext.AddBinding(chkCloseToTray, "Checked", "Additional.CloseToTray");
            ConfigurationContext.Refresh();

            // The unboxing casts throw InvalidCastException if a stored value is not a bool, and
            // NullReferenceException if the value is null.
            chkShowInTray.Checked = (bool) Config.GetConfigurationParameter("Additional.ShowIconInTray");
            chkMinimizeToTray.Checked = (bool) Config.GetConfigurationParameter("Additional.MinimizeToTray");
            chkCloseToTray.Checked = (bool) Config.GetConfigurationParameter("Additional.CloseToTray");
            ConfigurationEnvironment.Instance.ReloadData();
            ConfigurationContext.Refresh();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the main form does not implement INotifyManager.
        /// </summary>
        protected override void OnSave()
        {
            ((INotifyManager) ApplicationClient.ApplicationMainForm).SetShowIcon(chkShowInTray.Checked);
        }

        /// <summary>
        ///	Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkCloseToTray = new System.Windows.Forms.CheckBox();
            this.chkMinimizeToTray = new System.Windows.Forms.CheckBox();
            this.chkShowInTray = new System.Windows.Forms.CheckBox();
            Infragistics.Win.Misc.UltraGroupBox grpTray = new Infragistics.Win.Misc.UltraGroupBox();
            ((System.ComponentModel.ISupportInitialize)(grpTray)).BeginInit();
            grpTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTray
            // 
            grpTray.Anchor = ((AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            grpTray.Controls.Add(this.chkCloseToTray);
            grpTray.Controls.Add(this.chkMinimizeToTray);
            grpTray.Controls.Add(this.chkShowInTray);
            grpTray.Location = new System.Drawing.Point(5, 5);
            grpTray.Name = "grpTray";
            grpTray.Size = new System.Drawing.Size(532, 108);
            grpTray.TabIndex = 3;
            grpTray.Text = "System Tray Settings";
            // 
            // chkCloseToTray
            // 
            this.chkCloseToTray.AutoSize = true;
            this.chkCloseToTray.Location = new System.Drawing.Point(48, 76);
            this.chkCloseToTray.Name = "chkCloseToTray";
            this.chkCloseToTray.Size = new System.Drawing.Size(129, 17);
            this.chkCloseToTray.TabIndex = 5;
            this.chkCloseToTray.Text = "Close To System Tray";
            this.chkCloseToTray.UseVisualStyleBackColor = true;
            // 
            // chkMinimizeToTray
            // 
            this.chkMinimizeToTray.AutoSize = true;
            this.chkMinimizeToTray.Location = new System.Drawing.Point(48, 52);
            this.chkMinimizeToTray.Name = "chkMinimizeToTray";
            this.chkMinimizeToTray.Size = new System.Drawing.Size(143, 17);
            this.chkMinimizeToTray.TabIndex = 4;
            this.chkMinimizeToTray.Text = "Minimize To System Tray";
            this.chkMinimizeToTray.UseVisualStyleBackColor = true;
            // 
            // chkShowInTray
            // 
            this.chkShowInTray.AutoSize = true;
            this.chkShowInTray.Location = new System.Drawing.Point(48, 28);
            this.chkShowInTray.Name = "chkShowInTray";
            this.chkShowInTray.Size = new System.Drawing.Size(185, 17);
            this.chkShowInTray.TabIndex = 3;
            this.chkShowInTray.Text = "Always Show Icon in System Tray";
            this.chkShowInTray.UseVisualStyleBackColor = true;
            // 
            // AdditionalPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(grpTray);
            this.Name = "AdditionalPage";
            this.Size = new System.Drawing.Size(542, 246);
            ((System.ComponentModel.ISupportInitialize)(grpTray)).EndInit();
            grpTray.ResumeLayout(false);
            grpTray.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
