using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using WW.Controls;
using MelreVex.Wireless.Client;

namespace WirelessClient.Manage.Sales
{
	/// <summary>
	/// The register's Drop Cash (TaskManager's CashRegisterDropMoney, opened by the cash register's
	/// DropMoney with the drawer open): cash put into the open drawer is recorded in its batch as a
	/// DROP of a positive amount (a pay-in, as DropNotification tells it), beside the pickup screen's PICKUP.
	/// </summary>
	public class DropCashRegisterScreen : WirelessBaseForm
	{
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private TextBox txtRegister;
		private TextBox txtNote;
		private TextBox textBoxTotalCash;
		public CurrencyBox txtAmount;
		private UltraPanel panelOkCancel;
		private UltraLabel labelLine;
		public UltraButton btnCancel;
		public UltraButton btnSave;

		public DropCashRegisterScreen()
		{
			applicationClient = ApplicationClient.Instance;
			InitializeComponent();
			txtRegister.Text = Config.CRRN;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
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
			((System.ComponentModel.ISupportInitialize)(this.txtAmount)).BeginInit();
			this.panelOkCancel.ClientArea.SuspendLayout();
			this.panelOkCancel.SuspendLayout();
			this.SuspendLayout();
			this.btnAccept.Location = new System.Drawing.Point(-14, 365);
			this.label2.Location = new System.Drawing.Point(22, 10);
			this.label2.Size = new System.Drawing.Size(52, 24);
			this.label2.Text = "Register:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtRegister.Location = new System.Drawing.Point(80, 12);
			this.txtRegister.ReadOnly = true;
			this.txtRegister.Size = new System.Drawing.Size(134, 21);
			this.txtRegister.TabStop = false;
			this.label3.Location = new System.Drawing.Point(254, 12);
			this.label3.Size = new System.Drawing.Size(82, 22);
			this.label3.Text = "Amount:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtAmount.Location = new System.Drawing.Point(342, 12);
			this.txtAmount.MaskInput = "$ nnn,nnn,nnn.nn";
			this.txtAmount.MaxValue = new decimal(999999999);
			this.txtAmount.MinValue = new decimal(new int[] { 1, 0, 0, 131072 });
			this.txtAmount.Size = new System.Drawing.Size(120, 22);
			this.txtAmount.TabIndex = 1;
			this.label5.Location = new System.Drawing.Point(230, 37);
			this.label5.Size = new System.Drawing.Size(106, 24);
			this.label5.Text = "Cash in the drawer:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.textBoxTotalCash.Enabled = false;
			this.textBoxTotalCash.Location = new System.Drawing.Point(342, 39);
			this.textBoxTotalCash.ReadOnly = true;
			this.textBoxTotalCash.Size = new System.Drawing.Size(120, 21);
			this.textBoxTotalCash.TabStop = false;
			this.textBoxTotalCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.label4.Location = new System.Drawing.Point(30, 69);
			this.label4.Size = new System.Drawing.Size(44, 14);
			this.label4.Text = "Note:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtNote.Location = new System.Drawing.Point(80, 69);
			this.txtNote.MaxLength = 300;
			this.txtNote.Multiline = true;
			this.txtNote.Size = new System.Drawing.Size(382, 46);
			this.txtNote.TabIndex = 2;
			this.panelOkCancel.ClientArea.Controls.Add(this.labelLine);
			this.panelOkCancel.ClientArea.Controls.Add(this.btnCancel);
			this.panelOkCancel.ClientArea.Controls.Add(this.btnSave);
			this.panelOkCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOkCancel.Size = new System.Drawing.Size(468, 42);
			appearance1.BorderColor3DBase = System.Drawing.SystemColors.AppWorkspace;
			this.labelLine.Appearance = appearance1;
			this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
			this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelLine.Size = new System.Drawing.Size(468, 1);
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(381, 10);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnSave.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
			this.btnSave.Location = new System.Drawing.Point(276, 10);
			this.btnSave.Size = new System.Drawing.Size(103, 23);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "&OK";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.AcceptButton = this.btnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.Color.FromArgb(250, 250, 255);
			this.ClientSize = new System.Drawing.Size(468, 165);
			this.Controls.AddRange(new Control[] { this.panelOkCancel, this.label5, this.textBoxTotalCash, this.label4, this.txtNote, this.label3, this.txtAmount, this.label2, this.txtRegister });
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DropCashRegisterScreen";
			this.ShowInTaskbar = false;
			this.Text = "Cash Drop";
			this.Load += new System.EventHandler(this.DropCashRegisterScreen_Load);
			((System.ComponentModel.ISupportInitialize)(this.txtAmount)).EndInit();
			this.panelOkCancel.ClientArea.ResumeLayout(false);
			this.panelOkCancel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// A drop is recorded as a positive CashAmount, formatted with en-US like the pickup's.
				wscommon.RequestMessage reqmsg = new wscommon.RequestMessage("sp_execute", "spCashRegisterRecordLog");
				reqmsg.addParameter("StoreID", (long)(applicationClient.MyPermissionManager.DEFAULT_STORE));
				reqmsg.addParameter("Register", Config.CRRN);
				reqmsg.addParameter("ActionType", "DROP");
				reqmsg.addParameter("CashAmount", Convert.ToString(txtAmount.Value, new System.Globalization.CultureInfo("en-US")));
				reqmsg.addParameter("CCAmount", 0L);
				reqmsg.addParameter("CheckAmount", 0L);
				reqmsg.addParameter("StoreCreditAmount", 0L);
				reqmsg.addParameter("User", applicationClient.UserName);
				reqmsg.addParameter("Notes", txtNote.Text);
				reqmsg.addParameter("RETURN_TABLE", "ww_ErrorMessage");
				btnSave.Enabled = false;
				if (!SendRequest(new onResponseFunctionPointer(onResponse), reqmsg.ToString()))
					btnSave.Enabled = true;
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
			}
		}

		public void onResponse(string response)
		{
			btnSave.Enabled = true;
			if (!TryResponse(response)) return; // Exception or non-authorized. Error handled.
			try
			{
				System.Data.DataSet ds = new System.Data.DataSet();
				ds.ReadXml(new System.IO.StringReader(wscommon.ResponseMessage.RestoreObject(response).Data));
				System.Data.DataRow row = ds.Tables["ww_ErrorMessage"].Rows[0];
				MessageBox.Show(Convert.ToString(row["ErrorMessage"]), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
				if (Convert.ToInt32(row["ErrorCode"]) != 0)
					return;
				this.Close();
			}
			catch (Exception e)
			{
				ApplicationClient.WriteExceptionToLog(e);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void DropCashRegisterScreen_Load(object sender, EventArgs e)
		{
			// As on the pickup screen: without full access to M07701 the drawer total is masked.
			if (ApplicationClient.ItemPermission("M07701") != wscommon.Accessible.Full)
			{
				this.textBoxTotalCash.Text = @"******.**";
				return;
			}
			wscommon.RequestMessage reqmsg = new wscommon.RequestMessage("sp_execute", "spCashRegister_GetClosingInfo");
			reqmsg.addParameter("StoreID", (long)(applicationClient.MyPermissionManager.DEFAULT_STORE));
			reqmsg.addParameter("Register", Config.CRRN);
			reqmsg.addParameter("RETURN_TABLE", "ww_ErrorMessage");
			SendRequest(new onResponseFunctionPointer(onResponseTotals), reqmsg.ToString());
		}

		public void onResponseTotals(string response)
		{
			if (!TryResponse(response)) return;
			System.Data.DataSet results = new System.Data.DataSet();
			results.ReadXml(new System.IO.StringReader(wscommon.ResponseMessage.RestoreObject(response).Data));
			object cash = results.Tables[0].Rows[0]["Cash"];
			this.textBoxTotalCash.Text = String.Format("{0:c}", Convert.ToDecimal(cash is DBNull ? 0 : cash));
		}
	}
}
