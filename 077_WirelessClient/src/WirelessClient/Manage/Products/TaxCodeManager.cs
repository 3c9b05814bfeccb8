using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BusinessBase;
using MelreVex.Business;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Service;

namespace WirelessClient.Manage.Products
{
	/// <summary>
	/// The list of the tax codes (ps_TaxCodes): their short names and whether they are active.
	/// Codes are added and edited in the grid and saved together; after a save the client's
	/// copy of the tax codes (ApplicationClient.dataset.ps_TaxCodes) is reloaded.
	/// </summary>
	public class TaxCodeManager : WirelessBaseForm
	{
		/// <summary>
		/// The screen's permission signature. No caller of the code fixes it; it is the tax
		/// screens' group (TaxByLocationManager is M008A011).
		/// </summary>
		public const string signatureTaxCodeManager = "M008A010";

		private DataGridView dgTaxCodes;
		private DataGridViewTextBoxColumn colTaxShortName;
		private DataGridViewCheckBoxColumn colActive;
		private Button btnNew;
		private Button btnSave;
		private Button btnClose;
		private Panel pnlButtons;

		private FLCollection taxCodes;

		/// <summary>
		/// The Active box. Mono's check box cell ticks only a bool, so the column's TrueValue and
		/// FalseValue ("Y"/"N") are read and written as one.
		/// </summary>
		private sealed class YesNoCheckBoxCell : DataGridViewCheckBoxCell
		{
			protected override object GetValue(int rowIndex)
			{
				object value = base.GetValue(rowIndex);
				return Equals(value, TrueValue) ? true : Equals(value, FalseValue) ? (object)false : value;
			}

			protected override bool SetValue(int rowIndex, object value)
			{
				return base.SetValue(rowIndex, value is bool ? ((bool)value ? TrueValue : FalseValue) : value);
			}
		}

		public TaxCodeManager(ApplicationClient applicationClient)
			: this(applicationClient, true)
		{
		}

		/// <summary>
		/// asMdiChild false leaves MdiParent unset, for callers that show the screen as a dialog.
		/// </summary>
		public TaxCodeManager(ApplicationClient applicationClient, bool asMdiChild)
		{
			this.applicationClient = applicationClient;
			if (asMdiChild)
				MdiParent = applicationClient;
			this.Signature = signatureTaxCodeManager;

			InitializeComponent();
			LoadTaxCodes();
		}

		private void InitializeComponent()
		{
			this.dgTaxCodes = new DataGridView();
			this.colTaxShortName = new DataGridViewTextBoxColumn();
			this.colActive = new DataGridViewCheckBoxColumn();
			this.pnlButtons = new Panel();
			this.btnNew = new Button();
			this.btnSave = new Button();
			this.btnClose = new Button();
			((System.ComponentModel.ISupportInitialize)(this.dgTaxCodes)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// colTaxShortName
			// 
			this.colTaxShortName.DataPropertyName = "TaxShortName";
			this.colTaxShortName.HeaderText = "Tax Code";
			this.colTaxShortName.Name = "TaxShortName";
			this.colTaxShortName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			// 
			// colActive
			// 
			this.colActive.DataPropertyName = "Active";
			this.colActive.HeaderText = "Active";
			this.colActive.Name = "Active";
			this.colActive.CellTemplate = new YesNoCheckBoxCell();
			this.colActive.TrueValue = "Y";
			this.colActive.FalseValue = "N";
			this.colActive.Width = 60;
			// 
			// dgTaxCodes
			// 
			this.dgTaxCodes.AllowUserToAddRows = false;
			this.dgTaxCodes.AllowUserToDeleteRows = false;
			this.dgTaxCodes.AutoGenerateColumns = false;
			this.dgTaxCodes.Columns.AddRange(new DataGridViewColumn[] { this.colTaxShortName, this.colActive });
			this.dgTaxCodes.Dock = DockStyle.Fill;
			this.dgTaxCodes.Name = "dgTaxCodes";
			this.dgTaxCodes.RowHeadersVisible = false;
			this.dgTaxCodes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgTaxCodes.TabIndex = 0;
			// 
			// btnNew
			// 
			this.btnNew.Location = new Point(8, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new Size(75, 23);
			this.btnNew.TabIndex = 1;
			this.btnNew.Text = "&New";
			this.btnNew.Click += new EventHandler(this.btnNew_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new Point(89, 8);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(75, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.Location = new Point(297, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnNew);
			this.pnlButtons.Controls.Add(this.btnSave);
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new Size(380, 40);
			// 
			// TaxCodeManager
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new Size(380, 320);
			this.Controls.Add(this.dgTaxCodes);
			this.Controls.Add(this.pnlButtons);
			this.Name = "TaxCodeManager";
			this.Text = "Tax Codes";
			((System.ComponentModel.ISupportInitialize)(this.dgTaxCodes)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Reads every tax code (active or not) from the server into the grid.
		/// </summary>
		private void LoadTaxCodes()
		{
			taxCodes = new FLCollection(typeof(Ps_TaxCodesItem));
			try
			{
				ServiceMessage request = new ServiceMessage();
				request.AddQuery("TaxCodes", new Ps_TaxCodesItem());
				ServiceMessage response = TransportFacade.GetItems(request);
				FLCollection result = response == null ? null : response.GetValue("TaxCodes") as FLCollection;
				if (result != null)
					taxCodes.Merge(result);
				taxCodes.AcceptChanges();
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			dgTaxCodes.DataSource = taxCodes;
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			Ps_TaxCodesItem item = new Ps_TaxCodesItem();
			item.Active = "Y";
			item.TaxShortName = string.Empty;
			taxCodes.Add(item);
			dgTaxCodes.CurrentCell = dgTaxCodes.Rows[dgTaxCodes.Rows.Count - 1].Cells[colTaxShortName.Index];
			dgTaxCodes.BeginEdit(true);
		}

		/// <summary>
		/// Sends the new and changed codes; a code needs a short name. The client's copy of the
		/// tax codes is reloaded after a save.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			dgTaxCodes.EndEdit();
			foreach (Ps_TaxCodesItem item in taxCodes)
			{
				if (item.TaxShortName == null || item.TaxShortName.Trim().Length == 0)
				{
					MessageBox.Show(this, "Enter the tax code.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}

			FLCollection changes = taxCodes.GetChanges();
			if (changes == null)
				return;

			try
			{
				foreach (Ps_TaxCodesItem item in changes)
					item.CurrentUserName = ApplicationClient.Instance.UserName;

				ServiceMessage request = new ServiceMessage();
				request.AddQuery("FLCollection", changes);
				TransportFacade.Save(request);
				taxCodes.AcceptChanges();
				RefreshTaxCode(null);
				LoadTaxCodes();
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Replaces the client's copy of the tax codes (ApplicationClient.dataset.ps_TaxCodes)
		/// with the given table, or, when it is null, with the ps_TaxCodes rows read from the
		/// server.
		/// </summary>
		public static void RefreshTaxCode(DataTable taxCodes)
		{
			DataTable source = taxCodes;
			if (source == null)
			{
				wscommon.SelectMessage request = new wscommon.SelectMessage("ps_TaxCodes");
				string answer = TransportFacade.CallSendToServer(request.ToString());
				wscommon.ResponseMessage response = wscommon.ResponseMessage.RestoreObject(answer);
				if (response.Status != wscommon.ResponseMessage.OperationSucceeded)
					return;
				// CallSendToServer gives a DataSet's answer as its XML text (no longer marked as one).
				DataSet data = new DataSet();
				data.ReadXml(new System.IO.StringReader(response.Data));
				source = data.Tables.Contains("ps_TaxCodes") ? data.Tables["ps_TaxCodes"] : (data.Tables.Count > 0 ? data.Tables[0] : null);
				if (source == null)
					return;
			}

			DataTable target = ApplicationClient.dataset.ps_TaxCodes;
			target.Clear();
			target.Merge(source, false, MissingSchemaAction.Add);
			target.AcceptChanges();
		}
	}
}
