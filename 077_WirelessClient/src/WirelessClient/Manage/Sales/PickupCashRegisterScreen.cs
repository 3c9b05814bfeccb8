/*
 * A Windows Forms dialog that records a cash pickup from the current register. When the form
 * loads, users with full access to item M07701 get an asynchronous request for the drawer's cash
 * total; other users see a masked value. On OK it checks that a pickup type is chosen, tracks the
 * event through the service facade and sends a stored-procedure request that records the amount as
 * negative cash. The response handler shows the server's message. On success it publishes RabbitMQ
 * notifications for activated services, optionally prints a receipt, opens the drawer and closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using WirelessClient.Manage.CashRegisterReceipt;
using QUAVIRA.OPOS;
using WW.Controls;
using MelreVex.Wireless.Client;
using ValnoLia.Service.Contract;
using ValnoLia.Contract.RabbitMQ;
using DaldeNo.Api;
using MelreVex.Wireless.Service.Facade.Interfaces;


namespace WirelessClient.Manage.Sales
{
	public class PickupCashRegisterScreen : WirelessBaseForm
	{
		private Label label2;
		private Label label3;
		private TextBox txtNote;
		private Label label4;
		private TextBox txtRegister;
		public CurrencyBox txtAmount;
		private System.ComponentModel.IContainer components;
		private Label label5;
		private TextBox textBoxTotalCash;
		private UltraPanel panelOkCancel;
		private UltraLabel labelLine;
		public UltraButton btnCancel;
		public UltraButton btnSave;
		private GroupBox gbPrintOptions;
		private RadioButton rbPosPrinter;
		private RadioButton rbPrinter;
		private Label label1;
		/// <summary>
		/// Bound to the list of type names from LoadCashPickUpTypes, so SelectedValue is read as a
		/// string throughout the form.
		/// </summary>
		private DropDownBox _drpType;
		/// <summary>
		/// Flags label1 when OK is pressed with no type selected; drpType_SelectedIndexChanged
		/// clears it.
		/// </summary>
		private ErrorProvider _errorProviderValidate;

		public PickupCashRegisterScreen() 
		{
			applicationClient = ApplicationClient.Instance;
			InitializeComponent();
			txtRegister.Text = Config.CRRN;
			// Unboxing cast: this throws if the configuration parameter is not stored as a bool.
			gbPrintOptions.Visible = (bool)Config.GetConfigurationParameter("Sales.PrintCashPickupReceipt");

			// Must run after InitializeComponent, because it binds and resets _drpType.
			LoadCashPickUpTypes();
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one sets the MDI parent.
		/// </summary>
		public PickupCashRegisterScreen( ApplicationClient applicationClient )
		{
			this.applicationClient = applicationClient;
			this.MdiParent = applicationClient;
			InitializeComponent();
			txtRegister.Text =  Config.CRRN;
			gbPrintOptions.Visible = (bool)Config.GetConfigurationParameter("Sales.PrintCashPickupReceipt");

			LoadCashPickUpTypes();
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
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.txtRegister = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtAmount = new WW.Controls.CurrencyBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.textBoxTotalCash = new System.Windows.Forms.TextBox();
			this.panelOkCancel = new Infragistics.Win.Misc.UltraPanel();
			this.labelLine = new Infragistics.Win.Misc.UltraLabel();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnSave = new Infragistics.Win.Misc.UltraButton();
			this.gbPrintOptions = new System.Windows.Forms.GroupBox();
			this.rbPosPrinter = new System.Windows.Forms.RadioButton();
			this.rbPrinter = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this._drpType = new WW.Controls.DropDownBox();
			this._errorProviderValidate = new System.Windows.Forms.ErrorProvider(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal.spOLRCashRegisterZReport_Tax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
			this.panelOkCancel.ClientArea.SuspendLayout();
			this.panelOkCancel.SuspendLayout();
			this.gbPrintOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProviderValidate)).BeginInit();
			this.SuspendLayout();
			// 
			// dataset_internal.spOLRCashRegisterZReport_Tax
			// 
			this.dataset_internal.spOLRCashRegisterZReport_Tax.TableName = "spOLRCashRegisterZReport_Tax";
			// 
			// btnAccept
			// 
			this.btnAccept.Location = new System.Drawing.Point(-14, 365);
			// 
			// txtRegister
			// 
			this.txtRegister.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
			this.txtRegister.Location = new System.Drawing.Point(80, 12);
			this.txtRegister.Name = "txtRegister";
			this.txtRegister.ReadOnly = true;
			this.txtRegister.Size = new System.Drawing.Size(134, 21);
			this.txtRegister.TabIndex = 1;
			this.txtRegister.TabStop = false;
			this.txtRegister.Text = "TR1";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(22, 10);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(52, 24);
			this.label2.TabIndex = 2;
			this.label2.Text = "Register:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtAmount
			// 
			this.txtAmount.Location = new System.Drawing.Point(342, 12);
			this.txtAmount.MaskInput = "$ nnn,nnn,nnn.nn";
			this.txtAmount.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.txtAmount.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(120, 22);
			this.txtAmount.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(254, 12);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(82, 22);
			this.label3.TabIndex = 4;
            this.label3.Text = "Amount:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNote
			// 
			this.txtNote.Location = new System.Drawing.Point(80, 69);
			this.txtNote.MaxLength = 300;
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(382, 46);
			this.txtNote.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(30, 69);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 14);
			this.label4.TabIndex = 6;
			this.label4.Text = "Note:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(230, 37);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(106, 24);
			this.label5.TabIndex = 15;
            this.label5.Text = "Cash in the drawer:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBoxTotalCash
			// 
			this.textBoxTotalCash.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
			this.textBoxTotalCash.Enabled = false;
			this.textBoxTotalCash.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxTotalCash.Location = new System.Drawing.Point(342, 39);
			this.textBoxTotalCash.Name = "textBoxTotalCash";
			this.textBoxTotalCash.ReadOnly = true;
			this.textBoxTotalCash.Size = new System.Drawing.Size(120, 21);
			this.textBoxTotalCash.TabIndex = 14;
			this.textBoxTotalCash.TabStop = false;
			this.textBoxTotalCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// panelOkCancel
			// 
			// 
			// panelOkCancel.ClientArea
			// 
			this.panelOkCancel.ClientArea.Controls.Add(this.labelLine);
			this.panelOkCancel.ClientArea.Controls.Add(this.btnCancel);
			this.panelOkCancel.ClientArea.Controls.Add(this.btnSave);
			this.panelOkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOkCancel.Location = new System.Drawing.Point(0, 177);
			this.panelOkCancel.Margin = new System.Windows.Forms.Padding(0);
			this.panelOkCancel.Name = "panelOkCancel";
			this.panelOkCancel.Size = new System.Drawing.Size(468, 42);
			this.panelOkCancel.TabIndex = 65;
			// 
			// labelLine
			// 
			appearance1.BorderColor3DBase = System.Drawing.SystemColors.AppWorkspace;
			this.labelLine.Appearance = appearance1;
			this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelLine.Location = new System.Drawing.Point(0, 0);
			this.labelLine.Name = "labelLine";
			this.labelLine.Size = new System.Drawing.Size(468, 1);
			this.labelLine.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(381, 10);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.btnSave.Location = new System.Drawing.Point(276, 10);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(103, 23);
			this.btnSave.TabIndex = 17;
			this.btnSave.Text = "&OK";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// gbPrintOptions
			// 
			this.gbPrintOptions.Controls.Add(this.rbPosPrinter);
			this.gbPrintOptions.Controls.Add(this.rbPrinter);
			this.gbPrintOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gbPrintOptions.Location = new System.Drawing.Point(0, 123);
			this.gbPrintOptions.Name = "gbPrintOptions";
			this.gbPrintOptions.Size = new System.Drawing.Size(468, 54);
			this.gbPrintOptions.TabIndex = 66;
			this.gbPrintOptions.TabStop = false;
			this.gbPrintOptions.Text = "Print Options";
			// 
			// rbPosPrinter
			// 
			this.rbPosPrinter.AutoSize = true;
			this.rbPosPrinter.Location = new System.Drawing.Point(80, 21);
			this.rbPosPrinter.Name = "rbPosPrinter";
			this.rbPosPrinter.Size = new System.Drawing.Size(80, 17);
			this.rbPosPrinter.TabIndex = 1;
			this.rbPosPrinter.Text = "POS Printer";
			this.rbPosPrinter.UseVisualStyleBackColor = true;
			// 
			// rbPrinter
			// 
			this.rbPrinter.AutoSize = true;
			this.rbPrinter.Checked = true;
			this.rbPrinter.Location = new System.Drawing.Point(10, 21);
			this.rbPrinter.Name = "rbPrinter";
			this.rbPrinter.Size = new System.Drawing.Size(57, 17);
			this.rbPrinter.TabIndex = 0;
			this.rbPrinter.TabStop = true;
			this.rbPrinter.Text = "Printer";
			this.rbPrinter.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(33, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 24);
			this.label1.TabIndex = 68;
			this.label1.Text = "Type:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// _drpType
			// 
			this._drpType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
			this._drpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._drpType.FormattingEnabled = true;
			this._drpType.Location = new System.Drawing.Point(80, 39);
			this._drpType.Name = "_drpType";
			this._drpType.SelectedKey = 0;
			this._drpType.Size = new System.Drawing.Size(134, 21);
			this._drpType.TabIndex = 69;
			this._drpType.SelectedIndexChanged += new System.EventHandler(this.drpType_SelectedIndexChanged);
			// 
			// _errorProviderValidate
			// 
			this._errorProviderValidate.ContainerControl = this;
			this._errorProviderValidate.RightToLeft = true;
			// 
			// PickupCashRegisterScreen
			// 
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
			this.ClientSize = new System.Drawing.Size(468, 219);
			this.Controls.Add(this._drpType);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.gbPrintOptions);
			this.Controls.Add(this.panelOkCancel);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.textBoxTotalCash);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtNote);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.txtAmount);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtRegister);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
            this.Name = "PickupCashRegisterScreen";
			this.ShowInTaskbar = false;
			this.Text = "Cash Pickup";
			this.Load += new System.EventHandler(this.PickupCashRegisterScreen_Load);
			this.Controls.SetChildIndex(this.txtRegister, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.txtAmount, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtNote, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.btnAccept, 0);
			this.Controls.SetChildIndex(this.textBoxTotalCash, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.panelOkCancel, 0);
			this.Controls.SetChildIndex(this.gbPrintOptions, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this._drpType, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal.spOLRCashRegisterZReport_Tax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
			this.panelOkCancel.ClientArea.ResumeLayout(false);
			this.panelOkCancel.ResumeLayout(false);
			this.gbPrintOptions.ResumeLayout(false);
			this.gbPrintOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._errorProviderValidate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Validates the type, then sends the record request asynchronously; onResponse continues
		/// the flow.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (this._drpType.SelectedIndex < 0)
			{
				this._errorProviderValidate.SetError(label1, "Should be selected");
				return;
			}
			// Runs before the try block and before the record request, so an exception here leaves
			// the click handler without being logged.
			WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IServiceFacade>().ServiceOperation(o =>
				o.TrackCashPickUpEvent((string)this._drpType.SelectedValue, txtAmount.Value));
			try
			{

				// Pickup will be recorded as a negative CashAmount
				wscommon.RequestMessage reqmsg = new wscommon.RequestMessage("sp_execute", "spCashRegisterRecordLog");
				reqmsg.addParameter("StoreID", (long)(applicationClient.MyPermissionManager.DEFAULT_STORE));
				reqmsg.addParameter("Register", Config.CRRN);
				reqmsg.addParameter("ActionType", "PICKUP");
				// Fixed en-US culture keeps a period as the decimal separator whatever the machine
				// culture is, e.g. 125.50 is sent as "-125.50".
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-US");
				reqmsg.addParameter("CashAmount", Convert.ToString( txtAmount.Value * -1, ci) );
				// A pickup moves only cash, so the other tender amounts are sent as zero.
				reqmsg.addParameter("CCAmount", 0L);
				reqmsg.addParameter("CheckAmount", 0L);
				reqmsg.addParameter("StoreCreditAmount", 0L);
				reqmsg.addParameter("User", applicationClient.UserName);
				reqmsg.addParameter("Notes", txtNote.Text);
				reqmsg.addParameter("CashPickupType", this._drpType.SelectedValue);
				reqmsg.addParameter("RETURN_TABLE", "ww_ErrorMessage");
				// Disabled while the request is outstanding to stop double submission. It is
				// re-enabled here if sending fails, or at the start of onResponse.
				btnSave.Enabled = false;
				if (!SendRequest(new onResponseFunctionPointer(onResponse), reqmsg.ToString()))
					btnSave.Enabled = true;
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		/// <summary>
		/// Callback for the record request. It parses the XML payload into a DataSet and acts on
		/// the first row of ww_ErrorMessage.
		/// </summary>
		public void onResponse( string response )
		{
			// Re-enabled before any checks, so a failed or rejected response still leaves OK
			// usable.
			btnSave.Enabled = true;
			if (!TryResponse(response)) return; // Exception or non-authorized. Error handled.
			try
			{
				wscommon.ResponseMessage respmsg = wscommon.ResponseMessage.RestoreObject(response);
				System.Data.DataSet ds = new System.Data.DataSet();
				System.IO.StringReader r = new System.IO.StringReader( respmsg.Data );
				ds.ReadXml(r);
				// The server's message is shown whether or not the operation succeeded.
				MessageBox.Show( Convert.ToString( ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorMessage"] ), MelreVex.Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information );
				// ErrorCode 0 means success. Any other code leaves the form open so the user can
				// retry.
				if( Convert.ToInt32( ds.Tables["ww_ErrorMessage"].Rows[0]["ErrorCode"] ) == 0 )
				{
					var receiptInfo = new ReceiptInfo
					{
						Id = (int)ds.Tables["ww_ErrorMessage"].Rows[0]["ID"],
						Amount = txtAmount.Value,
						DateTime = DateTime.Now,
						Employee = applicationClient.UserName,
						Register = Config.CRRN,
						Store = applicationClient.MyPermissionManager.DefaultStoreName,
						Notes = txtNote.Text,
						CashPickupType = (string)_drpType.SelectedValue
					};
					try
					{
						var rabbitMqProxy = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IRabbitMqService>();
						var clientDataConnectConfiguration = this.GetRebbitMqConnectConfiguration();
						// The alerting notification carries the positive pickup amount and goes
						// out only when that external service is installed and activated.
						if (applicationClient.workingWithExternalServices.isServiceInstalledAndActivated("ALERTINGSERVICE"))
						{
							rabbitMqProxy.ServiceOperation(o =>
							{
								o.SendNotification(clientDataConnectConfiguration, new RabbitMqNotification
								{
									ExchangeSettingKey = "RabbitWirelessPosExchangeName",
									RoutingKey = "CASHPICKUPDONE." + WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
									MessageBody = new PickUpNotification
									{
										StoreId = applicationClient.MyPermissionManager.DEFAULT_STORE,
										StoreName = receiptInfo.Store,
										Register = receiptInfo.Register,
										User = receiptInfo.Employee,
										Date = DateTimeOffset.Now,
										PickupAmount = receiptInfo.Amount,
										Notes = receiptInfo.Notes
									}
								});
							});
						}
						// The OSMS message negates the amount again and formats it invariantly,
						// e.g. 125.5 becomes "-125.50". The date uses a fixed MM-dd-yyyy HH:mm:ss
						// pattern.
						if (applicationClient.workingWithExternalServices.isServiceInstalledAndActivated("RMQ_OSMS"))
						{
							rabbitMqProxy.ServiceOperation(o =>
							{
								o.SendNotification(clientDataConnectConfiguration, new RabbitMqNotification
								{
									ExchangeSettingKey = "RabbitWirelessPosExchangeName",
									RoutingKey = ValnoLia.Client.Common.Properties.GlobalProperties.Environment + ".OSMS.PICKUP." + WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
									MessageBody = new OSMSNotification
									{
										storeId = applicationClient.MyPermissionManager.DEFAULT_STORE.ToString(),
										registerId = receiptInfo.Register,
										batchId = ((int)ds.Tables["ww_ErrorMessage"].Rows[0]["BatchId"]).ToString(),
										eventType = "PICKUP",
										transactionId = string.Empty,
										userId = receiptInfo.Employee,
										datetime = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
										amount = (receiptInfo.Amount * -1).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
									}
								});
							});
						}
					}
					catch
					{
						// Any failure in either notification is swallowed and the pickup details
						// are written to the event log instead, so printing and the drawer still
						// proceed. If the first send throws, the second is skipped.
						ApplicationClient.WriteToEventLog(string.Format("StoreId = {0}, StoreName = {1}, Register = {2}, User = {3}, ", applicationClient.MyPermissionManager.DEFAULT_STORE, receiptInfo.Store, receiptInfo.Register, receiptInfo.Employee) +
														  string.Format("DateTime = {0}, PickupAmount = {1}, Notes = {2}", receiptInfo.DateTime, receiptInfo.Amount, receiptInfo.Notes));
					}

					// Re-reads the configuration flag rather than relying on the visibility of the
					// print options.
					if ((bool)Config.GetConfigurationParameter("Sales.PrintCashPickupReceipt"))
					{
						var receiptScreen = new CashPickUpReceiptScreen(receiptInfo);
						receiptScreen.Text = "Cash Pickup";
						receiptScreen.MaximizeBox = receiptScreen.MinimizeBox = false;
						// POS printing needs both the radio choice and a configured receipt
						// printer. If Print returns false or throws, the on-screen receipt is
						// shown instead.
						if (rbPosPrinter.Checked && Config.ReceiptPrinter != "None")
						{
							try
							{
								var posprinter = new POSPrinterInfo(Config.ReceiptPrinter);
								var posReceipt = new CashPickUpPOSPrinter(receiptInfo, posprinter.PortInfo);
								if (!posReceipt.Print())
								{
									receiptScreen.ShowDialog(this);
								}
							}
							catch
							{
								receiptScreen.ShowDialog(this);
							}
						}
						else
						{
							receiptScreen.ShowDialog(this);
						}
						receiptScreen.Dispose();
					}
					// The drawer opens only after any receipt has been handled, and only on
					// success.
					CashDrawerHelper.OpenDrawer();
					this.Close();
				}

			}
			catch ( Exception e )
			{
				ApplicationClient.WriteExceptionToLog(e);
			}
		}

        /// <summary>
        /// Returns the names of settings, not the connection values themselves; the RabbitMQ
        /// service resolves them.
        /// </summary>
        public RebbitMqConnectConfiguration GetRebbitMqConnectConfiguration()
        {
            return new RebbitMqConnectConfiguration
            {
                HostSettingKey = "RabbitHost",
                UserSettingKey = "RabbitWirelessUser",
                PasswordSettingKey = "RabbitWirelessPassword",
                VirtualHostSettingKey = "RabbitWirelessVirtualHost"
            };
        }

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void PickupCashRegisterScreen_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void PickupCashRegisterScreen_Load(object sender, EventArgs e)
		{
			// Subscribed on Load, so invalid amounts are reset silently by HandleValidationError.
			txtAmount.ValidationError += HandleValidationError;
			if (!IsPermissionGranted())
			{
				// Without full permission the drawer total is masked and no totals request is
				// sent.
				this.textBoxTotalCash.Text = @"******.**";
				return;
			}
			

			try
			{
				wscommon.RequestMessage reqmsg = new wscommon.RequestMessage("sp_execute", "spCashRegister_GetClosingInfo");
				reqmsg.addParameter("StoreID", (long)(applicationClient.MyPermissionManager.DEFAULT_STORE));
				reqmsg.addParameter("Register", Config.CRRN);
				reqmsg.addParameter("RETURN_TABLE", "ww_ErrorMessage");
				// The return value is ignored; onResponseTotals fills the total when the reply
				// arrives.
				SendRequest(new onResponseFunctionPointer(onResponseTotals), reqmsg.ToString());
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		public void onResponseTotals(string response)
		{
			if (!TryResponse(response)) return; // Exception or non-authorized. Error handled.
			wscommon.ResponseMessage respmsg = wscommon.ResponseMessage.RestoreObject(response);
			System.Data.DataSet results = new System.Data.DataSet();
			System.IO.StringReader r = new System.IO.StringReader(respmsg.Data);
			results.ReadXml(r);

			// Assumes at least one row in the first table. A null Cash value is shown as zero,
			// formatted as currency in the current culture.
			System.Data.DataRow row = results.Tables[0].Rows[0];
			decimal cash = Convert.ToDecimal((row["Cash"] is DBNull) ? 0 : row["Cash"]);

			this.textBoxTotalCash.Text = String.Format("{0:c}", cash);

		}

		private bool IsPermissionGranted()
		{
			return ApplicationClient.ItemPermission("M07701") == wscommon.Accessible.Full;
		}

		#region Control's Events Handlings
		/// <summary>
		/// Event handler for ValidationError event triggered by the amount field.
		/// This event handler resets the editor value and cancels validation error message.
		/// </summary>
		private void HandleValidationError(object sender, ValidationErrorEventArgs e)
		{
			// Clears the invalid input instead of keeping it. Turning off Beep and RetainFocus
			// lets the user leave the field without an error prompt.
			if (sender != null && sender is CurrencyBox)
				(sender as CurrencyBox).ResetValue();
			e.Beep = false;
			e.RetainFocus = false;
		}
		#endregion
		private void LoadCashPickUpTypes()
		{
			List<string> types = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICompanyProfileService>().
				ServiceOperation(o => o.GetStoreExpensesTypes());
			
			_drpType.DataSource = types;
			// No type is preselected, so the user must make an explicit choice before
			// btnSave_Click accepts the pickup.
			this._drpType.SelectedIndex = -1;
		}

		private void drpType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Removes the "Should be selected" error as soon as a type is chosen.
			this._errorProviderValidate.Clear();
		}

	}
}
