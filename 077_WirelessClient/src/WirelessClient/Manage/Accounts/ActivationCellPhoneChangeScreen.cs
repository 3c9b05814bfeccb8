using System;
using System.Drawing;
using System.Windows.Forms;

using MelreVex.DataValidation.Interfaces;
using wscommon;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// Changes the mobile phone number of an activation line. The activation screen opens it with
	/// the line and a validator of its phone field (or null); on Change the new number, its date,
	/// note and store go back through OnCellPhoneExchangeCompleletedEvent and the form closes. It
	/// keeps no history of its own, so the record id it hands back is 0 and
	/// OnCellPhoneHistocialRecordUpdatedEvent has nothing to report.
	/// </summary>
	public class ActivationCellPhoneChangeScreen : WirelessBaseForm
	{
		private readonly long lineNumber;
		private readonly IDataValidator phoneValidator;

		private Label lblPhoneNumber;
		private TextBox txtPhoneNumber;
		private Label lblDate;
		private DateTimePicker txtDate;
		private Label lblStore;
		private ComboBox cbxUserStores;
		private Label lblNote;
		private TextBox txtNote;
		private Button btnChange;
		private Button btnCancel;
		private ErrorProvider errorProvider;

		/// <summary>
		/// Returns before the controls are built when access to the screen (M002A001S008, the
		/// signature of the activation screen's mobile-change button) is not granted; callers
		/// check isAccessAllowed before showing it.
		/// </summary>
		public ActivationCellPhoneChangeScreen(ActivationScreen activationScreen, long lineNumber, IDataValidator phoneVldt)
		{
			this.applicationClient = activationScreen.applicationClient;
			this.MdiParent = activationScreen.applicationClient;
			this.Signature = "M002A001S008";
			this.lineNumber = lineNumber;
			if (this.isAccessAllowed() != Accessible.Allowed)
			{
				return;
			}
			InitializeComponent();

			cbxUserStores.DataSource = applicationClient.MyPermissionManager.AllUserAvailableStores();
			cbxUserStores.DisplayMember = "NickName";
			cbxUserStores.ValueMember = "ID";
			cbxUserStores.SelectedValue = applicationClient.MyPermissionManager.DEFAULT_STORE;

			if (phoneVldt != null)
			{
				phoneValidator = phoneVldt;
				phoneValidator.OnAfterValidation += new AfterValidationEventHandler(phone_OnAfterValidation);
			}
		}

		public event OnCellPhoneExchangeCompleletedDelegate OnCellPhoneExchangeCompleletedEvent;

		public event OnCellPhoneHistocialRecordUpdatedDelegate OnCellPhoneHistocialRecordUpdatedEvent;

		private void InitializeComponent()
		{
			lblPhoneNumber = new Label { Text = "New Mobile #:", Location = new Point(12, 15), AutoSize = true };
			txtPhoneNumber = new TextBox { Location = new Point(110, 12), Width = 200 };
			lblDate = new Label { Text = "Change Date:", Location = new Point(12, 45), AutoSize = true };
			txtDate = new DateTimePicker { Location = new Point(110, 42), Width = 200, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
			lblStore = new Label { Text = "Store:", Location = new Point(12, 75), AutoSize = true };
			cbxUserStores = new ComboBox { Location = new Point(110, 72), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
			lblNote = new Label { Text = "Note:", Location = new Point(12, 105), AutoSize = true };
			txtNote = new TextBox { Location = new Point(110, 102), Width = 200, Height = 60, Multiline = true };
			btnChange = new Button { Text = "Change", Location = new Point(154, 175), Width = 75 };
			btnCancel = new Button { Text = "Cancel", Location = new Point(235, 175), Width = 75, DialogResult = DialogResult.Cancel };
			errorProvider = new ErrorProvider();

			btnChange.Click += new EventHandler(btnChange_Click);
			btnCancel.Click += new EventHandler(btnCancel_Click);
			txtPhoneNumber.TextChanged += new EventHandler(txtPhoneNumber_TextChanged);

			Controls.AddRange(new Control[] { lblPhoneNumber, txtPhoneNumber, lblDate, txtDate, lblStore, cbxUserStores, lblNote, txtNote, btnChange, btnCancel });
			AcceptButton = btnChange;
			CancelButton = btnCancel;
			ClientSize = new Size(325, 210);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Mobile Phone Change";
		}

		/// <summary>
		/// A blank number, or one its validator refuses, stays on the form. Otherwise the change
		/// is handed to the subscribers and the form closes.
		/// </summary>
		private void btnChange_Click(object sender, EventArgs e)
		{
			string phoneNumber = txtPhoneNumber.Text.Trim();
			if (phoneNumber.Length == 0)
			{
				txtPhoneNumber.Focus();
				return;
			}
			if (phoneValidator != null)
			{
				phoneValidator.Data = phoneNumber;
				if (!phoneValidator.Validate())
				{
					txtPhoneNumber.Focus();
					return;
				}
			}

			int storeID = cbxUserStores.SelectedValue != null
				? Convert.ToInt32(cbxUserStores.SelectedValue)
				: applicationClient.MyPermissionManager.DEFAULT_STORE;

			if (OnCellPhoneExchangeCompleletedEvent != null)
			{
				OnCellPhoneExchangeCompleletedEvent(lineNumber, 0, phoneNumber, txtDate.Value.Date, txtNote.Text, storeID);
			}
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void txtPhoneNumber_TextChanged(object sender, EventArgs e)
		{
			if (phoneValidator != null)
			{
				phoneValidator.Data = txtPhoneNumber.Text;
			}
		}

		private void phone_OnAfterValidation(IDataValidator validator)
		{
			errorProvider.SetError(txtPhoneNumber, validator.ErrorMessage);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (phoneValidator != null)
			{
				phoneValidator.OnAfterValidation -= new AfterValidationEventHandler(phone_OnAfterValidation);
			}
			base.OnFormClosed(e);
		}
	}
}
