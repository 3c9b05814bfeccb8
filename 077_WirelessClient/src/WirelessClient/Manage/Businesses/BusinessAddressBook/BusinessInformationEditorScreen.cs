using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MelreVex.Wireless.Client;
using WW.Common.Data;

using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.Manage.Businesses.BusinessAddressBook
{
	/// <summary>
	/// Creates a business of the address book, or edits the one selected in the address book
	/// grid: its short name, its address part (the address book's columns of the same names),
	/// whether it is active and, for a new entry, its business type. The address book's dataset is
	/// updated with the saved values.
	/// </summary>
	public class BusinessInformationEditorScreen : WirelessBaseForm
	{
		private readonly WirelessDataSet addressBook;
		private readonly UltraGridRow editedRow;
		private readonly int ban;
		private int businessType;

		private Label lblShortName;
		private TextBox txtShortName;
		private Label lblBusinessType;
		private ComboBox cmbBusinessTypes;
		private CheckBox cbxActive;
		// The address book's columns the address part edits, with their labels.
		private static readonly string[] addressColumns = { "LegalName", "Address", "State", "Zip", "Phone", "Fax", "TaxID", "Notes" };
		private static readonly string[] addressLabels = { "Legal name:", "Address:", "State:", "Zip:", "Phone:", "Fax:", "Tax ID:", "Notes:" };
		private TextBox[] addressBoxes;
		private Button btnSave;
		private Button btnCancel;

		/// <summary>
		/// A new business.
		/// </summary>
		public BusinessInformationEditorScreen(ApplicationClient applicationClient, WirelessDataSet dataset)
		{
			this.applicationClient = applicationClient;
			MdiParent = applicationClient;
			addressBook = dataset;
			InitializeComponent();
			LoadBusinessTypes();
			cbxActive.Checked = true;
			Text = "New Business";
		}

		/// <summary>
		/// The business of the given grid row; businessTypeRow is the type chosen in the address
		/// book (its "ID" column), which decides the screen's permission.
		/// </summary>
		public BusinessInformationEditorScreen(ApplicationClient applicationClient, UltraGridRow row, WirelessDataSet dataset, DataRow businessTypeRow)
			: this(applicationClient, dataset)
		{
			editedRow = row;
			ban = Convert.ToInt32(row.Cells["BAN"].Value);
			txtShortName.Text = Convert.ToString(row.Cells["ShortName"].Value);
			for (int i = 0; i < addressColumns.Length; i++)
				addressBoxes[i].Text = Convert.ToString(row.Cells[addressColumns[i]].Value);
			if (row.Band.Columns.Exists("Active"))
				cbxActive.Checked = Convert.ToString(row.Cells["Active"].Value) != "N";
			if (businessTypeRow != null)
				SetDefaultBusinessType(Convert.ToInt32(businessTypeRow["ID"]));
			cmbBusinessTypes.Enabled = false;
			Text = "Edit Business";
		}

		/// <summary>
		/// Chooses the type of the business and the permission that goes with it (the signatures
		/// of the address book's types).
		/// </summary>
		public void SetDefaultBusinessType(int businessTypeID)
		{
			businessType = businessTypeID;
			if (cmbBusinessTypes.DataSource != null)
				cmbBusinessTypes.SelectedValue = businessTypeID;

			switch ((MelreVex.Wireless.Business.BusinessType)businessTypeID)
			{
				case MelreVex.Wireless.Business.BusinessType.VENDOR:
					Signature = "M003A003";
					break;
				case MelreVex.Wireless.Business.BusinessType.COMPANY:
					Signature = "M003A004";
					break;
				case MelreVex.Wireless.Business.BusinessType.MasterDealer:
					Signature = "M003A005";
					break;
			}
		}

		private void InitializeComponent()
		{
			this.lblShortName = new Label();
			this.txtShortName = new TextBox();
			this.lblBusinessType = new Label();
			this.cmbBusinessTypes = new ComboBox();
			this.cbxActive = new CheckBox();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();

			this.lblShortName.Location = new Point(12, 15);
			this.lblShortName.Size = new Size(100, 16);
			this.lblShortName.Text = "Name:";

			this.txtShortName.Location = new Point(118, 12);
			this.txtShortName.Size = new Size(240, 20);
			this.txtShortName.MaxLength = 100;
			this.txtShortName.TabIndex = 0;

			this.lblBusinessType.Location = new Point(12, 43);
			this.lblBusinessType.Size = new Size(100, 16);
			this.lblBusinessType.Text = "Business type:";

			this.cmbBusinessTypes.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbBusinessTypes.Location = new Point(118, 40);
			this.cmbBusinessTypes.Size = new Size(240, 21);
			this.cmbBusinessTypes.TabIndex = 1;

			this.addressBoxes = new TextBox[addressColumns.Length];
			int top = 68;
			for (int i = 0; i < addressColumns.Length; i++)
			{
				bool multiline = addressColumns[i] == "Address" || addressColumns[i] == "Notes";
				this.Controls.Add(new Label { Location = new Point(12, top + 3), Size = new Size(100, 16), Text = addressLabels[i] });
				this.addressBoxes[i] = new TextBox { Location = new Point(118, top), Size = new Size(240, multiline ? 46 : 20), Multiline = multiline, AcceptsReturn = multiline, TabIndex = 2 + i };
				this.Controls.Add(this.addressBoxes[i]);
				top += multiline ? 52 : 26;
			}

			this.cbxActive.Location = new Point(118, top);
			this.cbxActive.Size = new Size(120, 20);
			this.cbxActive.Text = "Active";
			this.cbxActive.TabIndex = 10;

			this.btnSave.Location = new Point(202, top + 32);
			this.btnSave.Size = new Size(75, 23);
			this.btnSave.Text = "&Save";
			this.btnSave.TabIndex = 11;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);

			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(283, top + 32);
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

			this.AcceptButton = this.btnSave;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(372, top + 67);
			this.Controls.AddRange(new Control[] { lblShortName, txtShortName, lblBusinessType, cmbBusinessTypes, cbxActive, btnSave, btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Name = "BusinessInformationEditorScreen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void LoadBusinessTypes()
		{
			cmbBusinessTypes.DisplayMember = "TypeName";
			cmbBusinessTypes.ValueMember = "ID";
			cmbBusinessTypes.DataSource = ApplicationClient.dataset.BusinessTypes;
		}

		/// <summary>
		/// A new business is inserted (the server gives its BAN) together with its type; an
		/// edited one is updated by its BAN. The address book's row takes the saved values, and the
		/// documents' Vendors dictionary is read again.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			string shortName = txtShortName.Text.Trim();
			if (shortName.Length == 0)
			{
				MessageBox.Show(this, "Enter the name of the business.", ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				txtShortName.Focus();
				return;
			}
			string active = cbxActive.Checked ? "Y" : "N";

			try
			{
				if (editedRow == null)
				{
					if (cmbBusinessTypes.SelectedValue != null)
						businessType = Convert.ToInt32(cmbBusinessTypes.SelectedValue);

					wscommon.InsertMessage insert = new wscommon.InsertMessage("BusinessAddressBook", "BAN");
					insert.PrimaryKeyIncreament = true;
					insert.ReturnType = wscommon.ReturnType.INSERTED;
					insert.addParameter("ShortName", shortName);
					insert.addParameter("Active", active);
					for (int i = 0; i < addressColumns.Length; i++)
						insert.addParameter(addressColumns[i], addressBoxes[i].Text.Trim());
					wscommon.ResponseMessage response = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(insert.ToString()));
					if (response.Status != wscommon.ResponseMessage.OperationSucceeded)
					{
						MessageBox.Show(this, response.StatusDetails, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					int newBan = Convert.ToInt32(response.Data);

					if (businessType != 0)
					{
						wscommon.InsertMessage typeInsert = new wscommon.InsertMessage("BusinessesAndTypes");
						typeInsert.addParameter("BAN", newBan);
						typeInsert.addParameter("TypeID", businessType);
						TransportFacade.CallSendToServer(typeInsert.ToString());
					}

					DataRow row = addressBook.BusinessAddressBook.NewRow();
					row["BAN"] = newBan.ToString();
					row["ShortName"] = shortName;
					row["Active"] = active;
					for (int i = 0; i < addressColumns.Length; i++)
						row[addressColumns[i]] = addressBoxes[i].Text.Trim();
					addressBook.BusinessAddressBook.Rows.Add(row);
					addressBook.BusinessAddressBook.AcceptChanges();
				}
				else
				{
					wscommon.UpdateMessage update = new wscommon.UpdateMessage("BusinessAddressBook");
					update.setParameter("ShortName", shortName);
					update.setParameter("Active", active);
					for (int i = 0; i < addressColumns.Length; i++)
						update.setParameter(addressColumns[i], addressBoxes[i].Text.Trim());
					update.Where = "BAN=" + ban.ToString();
					wscommon.ResponseMessage response = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(update.ToString()));
					if (response.Status != wscommon.ResponseMessage.OperationSucceeded)
					{
						MessageBox.Show(this, response.StatusDetails, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					foreach (DataRow row in addressBook.BusinessAddressBook.Rows)
					{
						if (Convert.ToString(row["BAN"]) == ban.ToString())
						{
							row["ShortName"] = shortName;
							row["Active"] = active;
							for (int i = 0; i < addressColumns.Length; i++)
								row[addressColumns[i]] = addressBoxes[i].Text.Trim();
						}
					}
					addressBook.BusinessAddressBook.AcceptChanges();
				}
				ValnoLia.Documents.UI.Coordinator.Coordinator.UpdateDictionary("Vendors");
			}
			catch (Exception ex)
			{
				ApplicationClient.WriteExceptionToLog(ex);
				MessageBox.Show(this, ex.Message, ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
