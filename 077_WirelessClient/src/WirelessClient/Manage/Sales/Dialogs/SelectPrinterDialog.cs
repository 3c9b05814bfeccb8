/*
 * Modal dialog shown after a sale that lets the user choose what to do with the result: print the
 * receipt to a standard or POS printer with a copy count, email the receipt and optionally the
 * contract, and upload customer documents. The constructor sets the initial checkbox states from
 * configuration flags and the caller's arguments, and the Load handler restores the last printer
 * choice and copy count from configuration. Every checkbox handler calls AdjustScreen, which keeps
 * OK, the email box and the print options enabled consistently. OK runs its checks in order (POS
 * printer configured, print permission, email format), then copies the choices into fields read
 * through the public properties and may write the email back to the server. Callers use DoSelect,
 * which shows the dialog, persists the printer choice only on OK, and returns the selected printer
 * type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ValnoLia.Localization;
using wscommon;
using wireless.configuration.uip.Terminal;
using ValnoLia.Client.Branding;
using System.Text.RegularExpressions;

 
namespace WirelessClient.Manage.Sales.Dialogs
{
	/// <summary>
	/// The results are only meaningful after the dialog closes with OK; until then doPrintReceipt,
	/// doUploadDocuments, doEmailReceipt, doEmailContract and CustomerEmail keep their defaults
	/// (false or empty).
	/// </summary>
	public class SelectPrinterDialog : ValnoLia.Localization.LocalizationFormBase
	{
        /// <summary>
        /// Undefined is what DoSelect returns on cancel; Default is an alias with the same value as
        /// POSPrinter (2), so comparisons against Default match POS.
        /// </summary>
        public enum SelectedPrinterType
        {
            Undefined = 0,
            StandartPrinter = 1,
            POSPrinter = 2,
            Default = POSPrinter
        }

        private System.Windows.Forms.RadioButton chkDefaultPrinter;
        private System.Windows.Forms.RadioButton chkPOSPrinter;

        private const string ConfigNumberOfCopiesParamName = "DEFAULT_NUMBER_OF_COPIES";
        private const string ConfigPrinterParamName = "DEFAULT_PRINTER";
        /// <summary>
        /// DoSelect writes these strings to Config.DEFAULT_PRINTER and the Load handler compares
        /// against them; any stored value other than StandartPrinter restores the POS option.
        /// </summary>
        private const string StandartPrinter = "STANDART_PRINTER";
        private const string POSPrinter = "POS_PRINTER";

        private bool bYesPrint = false;
        private bool bYesUpload = false;

        //Control fields
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor txtNumberOfCopies;
        private System.Windows.Forms.CheckBox chkUploadFile;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.CheckBox chkEmailReceipt;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edCustomerEmail;
        private Infragistics.Win.Misc.UltraExpandableGroupBox grpOptions;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel pnOptions;
        private System.Windows.Forms.Label lbCustomerEmail;

        public Infragistics.Win.Misc.UltraButton btNo;
        public Infragistics.Win.Misc.UltraButton btYes;

        public const string signature_EditEmail = "M002A001S001F007";

        private bool doemailReceipt = false;
        /// <summary>
        /// Used as the customerID filter when the email is written back to the server; a customerID
        /// of 0 also blanks the email box in the constructor.
        /// </summary>
        private int customerId = -1;
        private string customerEmail = string.Empty;
        /// <summary>
        /// Gates the default ticks for upload, email receipt and email contract, and the
        /// print-permission check on OK.
        /// </summary>
        private bool fromCashRegister;
        private System.Windows.Forms.CheckBox chkEmailContract;
        private System.Windows.Forms.LinkLabel linkLabelPosConfig;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Setting Checked here runs the CheckedChanged handlers wired in InitializeComponent, so
        /// AdjustScreen re-evaluates the controls whenever a value actually differs from its
        /// designer default.
        /// </summary>
        public SelectPrinterDialog (int customerID,
													string customerEmail,
													bool isActivations, bool fromCR, bool bHasContract )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.Text = BrandingManager.BrandModel.ApplicationName + " Message";

            fromCashRegister = fromCR;
			if (isActivations)
			{
				chkUploadFile.Visible = true;
                // Ticked by default only when opened from the cash register and the
                // Customer.PromptToUpload flag is set.
                chkUploadFile.Checked = fromCashRegister
                    && (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.PromptToUpload");
			}
			else
			{
				chkUploadFile.Visible = false;
                chkUploadFile.Checked = false;
			}

			customerId = customerID;
			grpOptions.Expanded = false;
            // Mandatory printing locks the print box on and disables Cancel; CreateParams also
            // removes the window's Close button, leaving OK as the visible way out.
            if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.MandatoryPrintReceipt"))
            {
                chkPrint.Enabled = false;
                chkPrint.Checked = true;
                btNo.Enabled = false;
            }
            else
            {
                chkPrint.Checked = (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.PrintReceipt");
            }
            chkEmailReceipt.Checked = fromCashRegister
                && (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.EmailReceipt");
            chkEmailContract.Visible = bHasContract;

            // The contract box is pre-ticked only from the cash register when the
            // contract-generation service reports CompanyType "online", compared
            // case-insensitively through ToLower.
            chkEmailContract.Checked = fromCashRegister
                && ApplicationClient.Instance.workingWithExternalServices.GetPropertyValue(wscommon.ApplicationProtocol.SERVICE_CONTRACTGENERATION, "CompanyType").ToLower() == "online";

            // Recomputes the same value as the branch above; for non-activation calls it is false
            // because isActivations is false.
            chkUploadFile.Checked = isActivations && fromCashRegister
                && (bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Customer.PromptToUpload");
            // The parameter, not the field, fills the box; the customerEmail field stays empty
            // until OK copies the edited text into it.
            edCustomerEmail.Text = customerEmail;

            if (customerID == 0)
            {
                edCustomerEmail.Text = string.Empty;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Read whenever the window handle is created, so the flag's value at that moment
                // decides whether the Close button is shown.
                if ((bool)MelreVex.Wireless.Client.Config.GetConfigurationParameter("Sales.MandatoryPrintReceipt"))
                {
                    cp.ClassStyle = cp.ClassStyle | 0x200; //disable 'Close' button
                }
                return cp;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.txtNumberOfCopies = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chkPOSPrinter = new System.Windows.Forms.RadioButton();
            this.chkDefaultPrinter = new System.Windows.Forms.RadioButton();
            this.chkUploadFile = new System.Windows.Forms.CheckBox();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.chkEmailReceipt = new System.Windows.Forms.CheckBox();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.btNo = new Infragistics.Win.Misc.UltraButton();
            this.btYes = new Infragistics.Win.Misc.UltraButton();
            this.lbCustomerEmail = new System.Windows.Forms.Label();
            this.edCustomerEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.grpOptions = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.pnOptions = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.linkLabelPosConfig = new System.Windows.Forms.LinkLabel();
            this.chkEmailContract = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edCustomerEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).BeginInit();
            this.grpOptions.SuspendLayout();
            this.pnOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            label1.Location = new System.Drawing.Point(175, 9);
            label1.Name = "lblTransCompleted";
            label1.Size = new System.Drawing.Size(0, 17);
            label1.TabIndex = 0;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(240, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(100, 16);
            label2.TabIndex = 2;
            label2.Text = "Number of Copies:";
            label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtNumberOfCopies
            // 
            this.txtNumberOfCopies.Enabled = false;
            this.txtNumberOfCopies.Location = new System.Drawing.Point(346, 3);
            this.txtNumberOfCopies.MaxValue = 100;
            this.txtNumberOfCopies.MinValue = 0;
            this.txtNumberOfCopies.Name = "txtNumberOfCopies";
            this.txtNumberOfCopies.Size = new System.Drawing.Size(88, 21);
            this.txtNumberOfCopies.TabIndex = 3;
            this.txtNumberOfCopies.Value = 1;
            // 
            // chkPOSPrinter
            // 
            this.chkPOSPrinter.Location = new System.Drawing.Point(122, 5);
            this.chkPOSPrinter.Name = "chkPOSPrinter";
            this.chkPOSPrinter.Size = new System.Drawing.Size(112, 16);
            this.chkPOSPrinter.TabIndex = 1;
            this.chkPOSPrinter.Text = "POS Printer";
            this.chkPOSPrinter.CheckedChanged += new System.EventHandler(this.currentPrinter_CheckedChanged);
            // 
            // chkDefaultPrinter
            // 
            this.chkDefaultPrinter.Checked = true;
            this.chkDefaultPrinter.Location = new System.Drawing.Point(15, 7);
            this.chkDefaultPrinter.Name = "chkDefaultPrinter";
            this.chkDefaultPrinter.Size = new System.Drawing.Size(101, 16);
            this.chkDefaultPrinter.TabIndex = 0;
            this.chkDefaultPrinter.TabStop = true;
            this.chkDefaultPrinter.Text = "Printer";
            this.chkDefaultPrinter.CheckedChanged += new System.EventHandler(this.currentPrinter_CheckedChanged);
            // 
            // chkUploadFile
            // 
            this.chkUploadFile.AutoSize = true;
            this.chkUploadFile.Location = new System.Drawing.Point(12, 116);
            this.chkUploadFile.Name = "chkUploadFile";
            this.chkUploadFile.Size = new System.Drawing.Size(174, 17);
            this.chkUploadFile.TabIndex = 2;
            this.chkUploadFile.Text = "Upload customer\'s documents?";
            this.chkUploadFile.UseVisualStyleBackColor = true;
            this.chkUploadFile.CheckedChanged += new System.EventHandler(this.chkUploadFile_CheckedChanged);
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Checked = true;
            this.chkPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrint.Location = new System.Drawing.Point(12, 21);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(88, 17);
            this.chkPrint.TabIndex = 1;
            this.chkPrint.Text = "Print receipt?";
            this.chkPrint.UseVisualStyleBackColor = true;
            this.chkPrint.CheckedChanged += new System.EventHandler(this.chkPrint_CheckedChanged);
            // 
            // chkEmailReceipt
            // 
            this.chkEmailReceipt.AutoSize = true;
            this.chkEmailReceipt.Checked = true;
            this.chkEmailReceipt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmailReceipt.Location = new System.Drawing.Point(12, 44);
            this.chkEmailReceipt.Name = "chkEmailReceipt";
            this.chkEmailReceipt.Size = new System.Drawing.Size(92, 17);
            this.chkEmailReceipt.TabIndex = 7;
            this.chkEmailReceipt.Text = "Email receipt?";
            this.chkEmailReceipt.UseVisualStyleBackColor = true;
            this.chkEmailReceipt.CheckedChanged += new System.EventHandler(this.chkEmailReceipt_CheckedChanged);
            // 
            // ultraGroupBox1
            // 
            appearance1.BorderColor3DBase = System.Drawing.SystemColors.ButtonHighlight;
            this.ultraGroupBox1.Appearance = appearance1;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBox1.Controls.Add(this.btNo);
            this.ultraGroupBox1.Controls.Add(this.btYes);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 220);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(442, 40);
            this.ultraGroupBox1.TabIndex = 8;
            // 
            // btNo
            // 
            this.btNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btNo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btNo.Location = new System.Drawing.Point(358, 11);
            this.btNo.Name = "btNo";
            this.btNo.Size = new System.Drawing.Size(75, 23);
            this.btNo.TabIndex = 20;
            this.btNo.Text = "&Cancel";
            this.btNo.Click += new System.EventHandler(this.btNo_Click);
            // 
            // btYes
            // 
            this.btYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btYes.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.btYes.Location = new System.Drawing.Point(277, 11);
            this.btYes.Name = "btYes";
            this.btYes.Size = new System.Drawing.Size(75, 23);
            this.btYes.TabIndex = 19;
            this.btYes.Text = "&OK";
            this.btYes.Click += new System.EventHandler(this.btYes_Click);
            // 
            // lbCustomerEmail
            // 
            this.lbCustomerEmail.Location = new System.Drawing.Point(33, 92);
            this.lbCustomerEmail.Name = "lbCustomerEmail";
            this.lbCustomerEmail.Size = new System.Drawing.Size(99, 16);
            this.lbCustomerEmail.TabIndex = 11;
            this.lbCustomerEmail.Text = "Customer Email";
            this.lbCustomerEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // edCustomerEmail
            // 
            this.edCustomerEmail.Location = new System.Drawing.Point(138, 89);
            this.edCustomerEmail.Name = "edCustomerEmail";
            this.edCustomerEmail.Size = new System.Drawing.Size(297, 21);
            this.edCustomerEmail.TabIndex = 12;
            // 
            // grpOptions
            // 
            appearance2.BorderColor3DBase = System.Drawing.SystemColors.ButtonHighlight;
            this.grpOptions.Appearance = appearance2;
            this.grpOptions.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.grpOptions.Controls.Add(this.pnOptions);
            this.grpOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grpOptions.ExpandedSize = new System.Drawing.Size(442, 69);
            this.grpOptions.Location = new System.Drawing.Point(0, 151);
            this.grpOptions.Name = "grpOptions";
            this.grpOptions.Size = new System.Drawing.Size(442, 69);
            this.grpOptions.TabIndex = 13;
            this.grpOptions.Text = "Print options";
            this.grpOptions.Expanded = true;
            // 
            // pnOptions
            // 
            this.pnOptions.Controls.Add(this.linkLabelPosConfig);
            this.pnOptions.Controls.Add(this.chkDefaultPrinter);
            this.pnOptions.Controls.Add(this.txtNumberOfCopies);
            this.pnOptions.Controls.Add(this.chkPOSPrinter);
            this.pnOptions.Controls.Add(label2);
            this.pnOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOptions.Location = new System.Drawing.Point(1, 19);
            this.pnOptions.Name = "pnOptions";
            this.pnOptions.Size = new System.Drawing.Size(440, 49);
            this.pnOptions.TabIndex = 0;
            // 
            // linkLabelPosConfig
            // 
            this.linkLabelPosConfig.AutoSize = true;
            this.linkLabelPosConfig.Location = new System.Drawing.Point(13, 29);
            this.linkLabelPosConfig.Name = "linkLabelPosConfig";
            this.linkLabelPosConfig.Size = new System.Drawing.Size(165, 13);
            this.linkLabelPosConfig.TabIndex = 4;
            this.linkLabelPosConfig.TabStop = true;
            this.linkLabelPosConfig.Text = "How to configure POS printer";
            this.linkLabelPosConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPosConfig_LinkClicked);
            // 
            // chkEmailContract
            // 
            this.chkEmailContract.AutoSize = true;
            this.chkEmailContract.Checked = true;
            this.chkEmailContract.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmailContract.Location = new System.Drawing.Point(12, 67);
            this.chkEmailContract.Name = "chkEmailContract";
            this.chkEmailContract.Size = new System.Drawing.Size(99, 17);
            this.chkEmailContract.TabIndex = 14;
            this.chkEmailContract.Text = "Email contract?";
            this.chkEmailContract.UseVisualStyleBackColor = true;
            this.chkEmailContract.CheckedChanged += new System.EventHandler(this.chkEmailContract_CheckedChanged);
            // 
            // SelectPrinterDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = Color.FromArgb(250, 250, 255);
            this.ClientSize = new System.Drawing.Size(442, 260);
            this.Controls.Add(this.chkEmailContract);
            this.Controls.Add(this.chkPrint);
            this.Controls.Add(this.grpOptions);
            this.Controls.Add(this.edCustomerEmail);
            this.Controls.Add(this.lbCustomerEmail);
            this.Controls.Add(this.chkEmailReceipt);
            this.Controls.Add(this.chkUploadFile);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectPrinterDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.SelectPrinterDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtNumberOfCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.edCustomerEmail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOptions)).EndInit();
            this.grpOptions.ResumeLayout(false);
            this.pnOptions.ResumeLayout(false);
            this.pnOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void linkLabelPosConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only a left click opens the help page.
            if (e.Button == MouseButtons.Left)
                QUAVONIXHardwareHelpCenterPage();
        }

        public void QUAVONIXHardwareHelpCenterPage()
        {
            // Delegated to the action manager by name, with "PrinterConfigPage" as the page
            // argument.
            MelreVex.Wireless.Client.ActionManager.Instance.FireAction("OpenHelpCenter", new object[] { "PrinterConfigPage", null });

        }

        private void currentPrinter_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both radio buttons share this handler, so it runs for the button being unchecked and
            // for the one being checked; either way the copies editor ends enabled only when the
            // POS printer is selected.
            this.txtNumberOfCopies.Enabled = !this.chkDefaultPrinter.Checked;
        }

        private void CheckedChanged(object sender, System.EventArgs e)
        {
            this.btYes.Enabled = (this.chkUploadFile.Visible) ? 
                (this.chkUploadFile.Checked || this.chkPrint.Checked) : this.chkPrint.Checked;
            this.grpOptions.Enabled = this.chkPrint.Checked;
        }

        private Boolean IsFormValid()
        {
            const string EMAIL_REGEX = @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*([,;]\s*\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*)*$";

            Regex oRegex = new Regex(EMAIL_REGEX, RegexOptions.IgnoreCase);

            // The address is validated only when the receipt or the contract is emailed.
            if ((this.chkEmailReceipt.Checked || (this.chkEmailContract.Visible && this.chkEmailContract.Checked)) && !oRegex.Match(this.edCustomerEmail.Text).Success)
            {
                MessageBox.Show(this, MelreVex.Wireless.Client.ResManager.GetString(MelreVex.Wireless.Client.ResourceMessage.NotValideEmailFormat), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void btYes_Click(object sender, System.EventArgs e)
        {
            // Validate printer and how to configure it
            var posPrinter = (POSEquipmentItem)RegisteredPOSEquipments.Create().Printers[0];
            // Printers[0] is treated as the POS printer; with no PortInfo and POS printing
            // requested, the user is warned, sent to the help page, and the dialog stays open.
            if (string.IsNullOrEmpty(posPrinter.PortInfo) && chkPOSPrinter.Checked && chkPrint.Checked)
            {
                MessageBox.Show($"POS printer is not configured.{Environment.NewLine}Select other Printer option OR configure printer under POS/Hardware Setup", "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                QUAVONIXHardwareHelpCenterPage();
                return;
            }

            // if Print Receipt is selected, make sure that the action is not restricted
			if ( this.chkPrint.Checked && this.fromCashRegister && ApplicationClient.ItemPermission( "M010A002S002F109" ) != Accessible.Allow )
			{
				// Returning here keeps the dialog open with nothing recorded.
				MessageBox.Show( this, MelreVex.Wireless.Client.ResManager.GetString( MelreVex.Wireless.Client.ResourceMessage.MI_Cannot_Emailreceipt_1_1 ), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

            // Validate email
            if (!IsFormValid())
                return;

            // load performed operations
            this.bYesUpload = chkUploadFile.Checked;
			// Choices are recorded only after all three checks pass, so a rejected OK leaves the
			// public properties at their previous values.
			this.bYesPrint = chkPrint.Checked;
			this.doemailReceipt = chkEmailReceipt.Checked;
            // A hidden contract box counts as not chosen even if its Checked is true.
            this.doEmailContract = this.chkEmailContract.Visible && this.chkEmailContract.Checked;
            this.customerEmail = edCustomerEmail.Text;


            // Set before the email update so DoSelect still sees OK if that update fails; the
            // email is written back only when the receipt is emailed, not for the contract alone.
            this.DialogResult = DialogResult.OK;

            //try update customer email
            if (this.doemailReceipt)
                UpdateCustomerEmail(edCustomerEmail.Text);

			this.Close();
		}
		
		private void UpdateCustomerEmail(string email)
		{
			try
			{
				// Builds an update of the customers record's Email column filtered by customerID
				// and sends its string form to the server; any exception is caught and ignored, so
				// a failed update never blocks closing.
				UpdateMessage updMessage = new UpdateMessage("customers");
				updMessage.setParameter("Email", email);
				updMessage.Where = "customerID=" + customerId.ToString();
				MelreVex.Wireless.Client.TransportFacade.CallSendToServer(updMessage.ToString(), null);
			}
			catch{}
		}

		/// <summary>
		/// Closes with the designer's DialogResult.Cancel, so DoSelect returns Undefined and saves
		/// nothing.
		/// </summary>
		private void btNo_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        public SelectedPrinterType SelectedPrinter
		{
			get 
			{ 
				// The designer checks chkDefaultPrinter and Load checks one of the two, so
				// Undefined is reached only if neither radio button is checked.
				if (!chkDefaultPrinter.Checked && !chkPOSPrinter.Checked)
					return SelectedPrinterType.Undefined;
				else if (chkDefaultPrinter.Checked)
					return SelectedPrinterType.StandartPrinter;
				else if (chkPOSPrinter.Checked)
					return SelectedPrinterType.POSPrinter;
				else 
					return SelectedPrinterType.Undefined;
			}
		}
		public SelectedPrinterType DoSelect()
		{
            // Modal and owned by the application's main form; blocks until the dialog closes.
            this.ShowDialog(ApplicationClient.ApplicationMainForm);
            if (this.DialogResult != DialogResult.OK)
                return SelectedPrinterType.Undefined;

            // Persisted only on OK, so the Load handler restores this choice and count the next
            // time the dialog opens.
            MelreVex.Wireless.Client.Config.DEFAULT_PRINTER = chkDefaultPrinter.Checked ? StandartPrinter : POSPrinter;
            MelreVex.Wireless.Client.Config.DEFAULT_NUMBER_OF_COPIES = this.NumberOfCopies;
            return SelectedPrinter;		
		}

		private void SelectPrinterDialog_Load(object sender, System.EventArgs e)
		{
            if (MelreVex.Wireless.Client.Config.DEFAULT_PRINTER == StandartPrinter)
            {
                this.chkDefaultPrinter.Checked = true;
                this.txtNumberOfCopies.Enabled = false;
            }
            else
            {
                this.chkPOSPrinter.Checked = true;
                this.txtNumberOfCopies.Enabled = true;
            }
            // The saved count replaces the designer value of 1.
            this.txtNumberOfCopies.Value = MelreVex.Wireless.Client.Config.DEFAULT_NUMBER_OF_COPIES;

            // Focus goes to OK so Enter confirms the pre-filled choices.
            this.btYes.Select();
            this.btYes.Focus();

		}

		public bool doPrintReceipt
		{
			get{ return bYesPrint; }
		}

		public bool doUploadDocuments
		{
			get{ return bYesUpload; }
        }

        /// <summary>
        /// This field is set to true when the user wants to email the receipt to the customer.
        /// </summary>
        public bool doEmailReceipt
        {
            get { return doemailReceipt; }
        }

        /// <summary>
        /// This field is set to true when the user wants to email the contract to the customer.
        /// </summary>
        public bool doEmailContract { get; private set; }

        public string CustomerEmail
        {
            get { return this.customerEmail; }
        }
		
		public int NumberOfCopies
		{
			get 
			{ 
				// An emptied numeric editor holds DBNull, reported as 0 copies; otherwise the
				// value lies in the editor's 0 to 100 range.
				if (this.txtNumberOfCopies.Value.GetType() == typeof(System.DBNull))
					return 0;
					
				return Convert.ToInt32(txtNumberOfCopies.Value); 
			}
				
		}

		private void chkUploadFile_CheckedChanged(object sender,  System.EventArgs e)
		{
            AdjustScreen();
		}

		private void chkEmailReceipt_CheckedChanged(object sender,  System.EventArgs e)
		{
            AdjustScreen();
        }

        private void chkEmailContract_CheckedChanged(object sender,  System.EventArgs e)
        {
            AdjustScreen();
        }

        private void AdjustScreen()
        {
            // OK stays enabled while at least one of the four actions is ticked.
            this.btYes.Enabled = this.chkEmailReceipt.Checked || this.chkEmailContract.Checked || this.chkPrint.Checked || this.chkUploadFile.Checked;
            // The email box is editable only with the signature_EditEmail permission and when a
            // receipt or contract is to be emailed.
            this.edCustomerEmail.Enabled = ApplicationClient.ItemPermission(signature_EditEmail) == Accessible.Allow ? (this.chkEmailReceipt.Checked || this.chkEmailContract.Checked) : false;
            // Printer choice and copy count matter only when printing.
            this.pnOptions.Enabled = this.chkPrint.Checked;
        }

        private void chkPrint_CheckedChanged(object sender, EventArgs e)
        {
            AdjustScreen();
        }

    }
}
