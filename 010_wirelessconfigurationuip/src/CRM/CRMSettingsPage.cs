/*
 * A configuration page that connects its editors to settings under the "CRM." prefix: address,
 * port, an authentication flag, user name and password. Init must run after construction. It calls
 * base.Init, registers the bindings, refreshes the configuration context, and then syncs the
 * credential boxes with the check box. The user name and password boxes are enabled only while the
 * authentication box is checked.
 */
using System;
using System.Windows.Forms;
using cfg.uip.common;

namespace wireless.configuration.uip.CRM
{
    public class CRMSettingsPage : ConfigurationPropertyPage
    {
        /// <summary>
        /// Инициализация страницы отображения
        /// </summary>
        /// <param name="environment">окружение</param>
        public override void Init(wireless.exchange.Configuration.ConfigurationEnvironment environment)
        {
            base.Init(environment);
            base.ConfigurationContext.AddBinding(textEditorAddress, "Text", "CRM.Address");
            base.ConfigurationContext.AddBinding(numericEditorPort, "Value", "CRM.Port");
            base.ConfigurationContext.AddBinding(checkEditorReqAuth, "Checked", "CRM.IsRequireAuthentication");
            base.ConfigurationContext.AddBinding(textEditorUsername, "Text", "CRM.UserName");
            base.ConfigurationContext.AddBinding(textEditorPwd, "Text", "CRM.Password");
            // Refresh runs after all bindings are registered and before the sync below, so the
            // sync reads the check box state the refresh produced.
            base.ConfigurationContext.Refresh();
            try
            {
                // The handler is called directly because the designer starts both credential boxes
                // disabled, and a refresh may not raise CheckedChanged. Any exception from it is
                // swallowed, so Init still completes.
                checkEditorReqAuth_CheckedChanged(this, EventArgs.Empty);
            }
            catch { }


        }

        /// <summary>
        /// конструктор
        /// </summary>
        public CRMSettingsPage()
        {
            InitializeComponent();

        }


        /// <summary>
        /// Unchecking disables both credential boxes but leaves their text and bound values
        /// untouched.
        /// </summary>
        private void checkEditorReqAuth_CheckedChanged(object sender, System.EventArgs e)
        {
            this.textEditorUsername.Enabled = this.checkEditorReqAuth.Checked;
            this.textEditorPwd.Enabled = this.checkEditorReqAuth.Checked;
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// очистка ресурсов
        /// </summary>
        /// <param name="disposing">Нужно ли очищать?</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkEditorReqAuth = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.groupBoxSMTP = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelPwd = new Infragistics.Win.Misc.UltraLabel();
            this.labelUsername = new Infragistics.Win.Misc.UltraLabel();
            this.numericEditorPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelPort = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorAddress = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelAddress = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorPwd = new System.Windows.Forms.TextBox();
            this.textEditorUsername = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSMTP)).BeginInit();
            this.groupBoxSMTP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEditorReqAuth
            // 
            this.checkEditorReqAuth.Location = new System.Drawing.Point(23, 89);
            this.checkEditorReqAuth.Name = "checkEditorReqAuth";
            this.checkEditorReqAuth.Size = new System.Drawing.Size(200, 20);
            this.checkEditorReqAuth.TabIndex = 0;
            this.checkEditorReqAuth.Text = "Server requires authentication";
            this.checkEditorReqAuth.CheckedChanged += new System.EventHandler(this.checkEditorReqAuth_CheckedChanged);
            // 
            // groupBoxSMTP
            // 
            this.groupBoxSMTP.Controls.Add(this.textEditorUsername);
            this.groupBoxSMTP.Controls.Add(this.textEditorPwd);
            this.groupBoxSMTP.Controls.Add(this.labelPwd);
            this.groupBoxSMTP.Controls.Add(this.labelUsername);
            this.groupBoxSMTP.Controls.Add(this.numericEditorPort);
            this.groupBoxSMTP.Controls.Add(this.checkEditorReqAuth);
            this.groupBoxSMTP.Controls.Add(this.labelPort);
            this.groupBoxSMTP.Controls.Add(this.textEditorAddress);
            this.groupBoxSMTP.Controls.Add(this.labelAddress);
            this.groupBoxSMTP.Location = new System.Drawing.Point(20, 22);
            this.groupBoxSMTP.Name = "groupBoxSMTP";
            this.groupBoxSMTP.Size = new System.Drawing.Size(385, 178);
            this.groupBoxSMTP.SupportThemes = false;
            this.groupBoxSMTP.TabIndex = 1;
            this.groupBoxSMTP.Text = "SMTP Settings";
            // 
            // labelPwd
            // 
            this.labelPwd.Location = new System.Drawing.Point(23, 145);
            this.labelPwd.Name = "labelPwd";
            this.labelPwd.Size = new System.Drawing.Size(60, 14);
            this.labelPwd.TabIndex = 6;
            this.labelPwd.Text = "Password:";
            // 
            // labelUsername
            // 
            this.labelUsername.Location = new System.Drawing.Point(23, 118);
            this.labelUsername.Name = "labelUsername";
            this.labelUsername.Size = new System.Drawing.Size(60, 14);
            this.labelUsername.TabIndex = 4;
            this.labelUsername.Text = "Username:";
            // 
            // numericEditorPort
            // 
            this.numericEditorPort.Location = new System.Drawing.Point(89, 62);
            this.numericEditorPort.Name = "numericEditorPort";
            this.numericEditorPort.Size = new System.Drawing.Size(73, 21);
            this.numericEditorPort.TabIndex = 3;
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(23, 66);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(28, 14);
            this.labelPort.TabIndex = 2;
            this.labelPort.Text = "Port:";
            // 
            // textEditorAddress
            // 
            this.textEditorAddress.Location = new System.Drawing.Point(89, 34);
            this.textEditorAddress.Name = "textEditorAddress";
            this.textEditorAddress.Size = new System.Drawing.Size(196, 21);
            this.textEditorAddress.TabIndex = 1;
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(23, 37);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Size = new System.Drawing.Size(49, 14);
            this.labelAddress.TabIndex = 0;
            this.labelAddress.Text = "Address:";
            // 
            // textEditorPwd
            // 
            this.textEditorPwd.Enabled = false;
            this.textEditorPwd.Location = new System.Drawing.Point(89, 145);
            this.textEditorPwd.Name = "textEditorPwd";
            this.textEditorPwd.Size = new System.Drawing.Size(196, 20);
            this.textEditorPwd.TabIndex = 7;
            this.textEditorPwd.UseSystemPasswordChar = true;
            // 
            // textEditorUsername
            // 
            this.textEditorUsername.Enabled = false;
            this.textEditorUsername.Location = new System.Drawing.Point(89, 118);
            this.textEditorUsername.Name = "textEditorUsername";
            this.textEditorUsername.Size = new System.Drawing.Size(195, 20);
            this.textEditorUsername.TabIndex = 8;
            // 
            // CRMSettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSMTP);
            this.Name = "CRMSettingsPage";
            this.Size = new System.Drawing.Size(666, 333);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSMTP)).EndInit();
            this.groupBoxSMTP.ResumeLayout(false);
            this.groupBoxSMTP.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditorPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorAddress)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Fields
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorReqAuth;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxSMTP;
        private Infragistics.Win.Misc.UltraLabel labelAddress;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorAddress;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericEditorPort;
        private Infragistics.Win.Misc.UltraLabel labelPort;
        private Infragistics.Win.Misc.UltraLabel labelPwd;
        private Infragistics.Win.Misc.UltraLabel labelUsername;
        /// <summary>
        /// The credential boxes are plain WinForms TextBox controls, and the password box masks
        /// input with the system password character.
        /// </summary>
        private TextBox textEditorPwd;
        private TextBox textEditorUsername;
        #endregion

    }
}
