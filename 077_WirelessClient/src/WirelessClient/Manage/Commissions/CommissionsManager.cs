#region Using directives

using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using wscommon;
using wscommon.UserAccessControl;
using MelreVex.Wireless.Client;

#endregion

namespace WirelessClient.Manage.Commissions
{
	/// <summary>
	/// The activations' carrier commissions of a store over a period, as the server lists them
	/// (spacActivationCommissions). Commission Express (which sets the amount for many of them at
	/// once) searches again through BeginSearch when it has been applied.
	/// </summary>
	public class CommissionsManager : WirelessBaseForm
	{
		private const string ScreenSignature = "M014A001S001";
		private const string CommissionsTable = "vw_acActivationCommissions";

		private Label lblStore;
		private ComboBox cbxUserStores;
		private Label lblDates;
		private DateTimePicker dtpFrom;
		private Label lblDatesAnd;
		private DateTimePicker dtpTo;
		private Button btnSearch;
		private Button btnClose;
		private DataGridView dgCommissions;

		/// <summary>
		/// Creates the screen for the given client, as an MDI child of the main window; the stores
		/// and the first search are loaded when it is shown and access is allowed.
		/// </summary>
		public CommissionsManager(ApplicationClient applicationClient)
			: base(applicationClient)
		{
			Signature = ScreenSignature;
			InitializeComponent();
			this.MdiParent = ApplicationClient.ApplicationMainForm;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Shown without the task manager's check (e.g. from the Commission Items action), a
			// denied user is told so and the screen closes.
			if (isAccessAllowed() != Accessible.AccessAllowed)
			{
				BeginInvoke(new Action(Close));
				return;
			}

			cbxUserStores.DataSource = applicationClient.MyPermissionManager.GetAllowedStoresForItemDataTable(
				new ItemSignature(ScreenSignature), false, true);
			cbxUserStores.DisplayMember = "NickName";
			cbxUserStores.ValueMember = "ID";

			BeginSearch();
		}

		/// <summary>
		/// Asks the server for the commissions of the chosen store (all allowed stores for the
		/// "all" row) between the two dates, whole days included; the list is refilled when the
		/// answer arrives.
		/// </summary>
		public void BeginSearch()
		{
			if (dtpFrom.Value.Date > dtpTo.Value.Date)
			{
				MessageBox.Show(this, "The start date must not be later than the end date.", ResManager.DefaultMessageCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			RequestMessage message = new RequestMessage("sp_execute", "spacActivationCommissions");
			message.addParameter("pDateFrom", dtpFrom.Value.Date);
			message.addParameter("pDateTo", dtpTo.Value.Date.AddDays(1.0).AddSeconds(-1.0));
			message.addParameter("UserName", applicationClient.UserName);
			message.addParameter("Signature", Signature);
			if (cbxUserStores.SelectedValue != null && Convert.ToInt32(cbxUserStores.SelectedValue) != wscommon.UserAccessControl.Location.ALL_LOCATIONS)
			{
				message.addParameter("pStoreID", Convert.ToInt64(cbxUserStores.SelectedValue));
			}
			message.addParameter("pShowZero", 1L);
			message.addReturnTable(CommissionsTable);

			Cursor = Cursors.WaitCursor;
			btnSearch.Enabled = false;
			if (!SendRequest(new onResponseFunctionPointer(onSearchResponse), message.ToString()))
			{
				Cursor = Cursors.Default;
				btnSearch.Enabled = true;
			}
		}

		private void onSearchResponse(string response)
		{
			Cursor = Cursors.Default;
			btnSearch.Enabled = true;
			if (IsDisposed || !TryResponse(response))
			{
				return;
			}

			DataSet result = new DataSet();
			result.ReadXml(new StringReader(ResponseMessage.RestoreObject(response).Data));
			dgCommissions.DataSource = result.Tables.Contains(CommissionsTable) ? result.Tables[CommissionsTable] : null;
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			BeginSearch();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblStore = new Label();
			this.cbxUserStores = new ComboBox();
			this.lblDates = new Label();
			this.dtpFrom = new DateTimePicker();
			this.lblDatesAnd = new Label();
			this.dtpTo = new DateTimePicker();
			this.btnSearch = new Button();
			this.btnClose = new Button();
			this.dgCommissions = new DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgCommissions)).BeginInit();
			this.SuspendLayout();
			// 
			// lblStore
			// 
			this.lblStore.Location = new System.Drawing.Point(12, 15);
			this.lblStore.Name = "lblStore";
			this.lblStore.Size = new System.Drawing.Size(40, 16);
			this.lblStore.Text = "Store:";
			// 
			// cbxUserStores
			// 
			this.cbxUserStores.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbxUserStores.Location = new System.Drawing.Point(56, 12);
			this.cbxUserStores.Name = "cbxUserStores";
			this.cbxUserStores.Size = new System.Drawing.Size(160, 21);
			this.cbxUserStores.TabIndex = 0;
			// 
			// lblDates
			// 
			this.lblDates.Location = new System.Drawing.Point(228, 15);
			this.lblDates.Name = "lblDates";
			this.lblDates.Size = new System.Drawing.Size(82, 16);
			this.lblDates.Text = "Dates between:";
			// 
			// dtpFrom
			// 
			this.dtpFrom.Format = DateTimePickerFormat.Short;
			this.dtpFrom.Location = new System.Drawing.Point(312, 12);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(96, 20);
			this.dtpFrom.TabIndex = 1;
			this.dtpFrom.Value = DateTime.Today.AddMonths(-1);
			// 
			// lblDatesAnd
			// 
			this.lblDatesAnd.Location = new System.Drawing.Point(412, 15);
			this.lblDatesAnd.Name = "lblDatesAnd";
			this.lblDatesAnd.Size = new System.Drawing.Size(28, 16);
			this.lblDatesAnd.Text = "and";
			// 
			// dtpTo
			// 
			this.dtpTo.Format = DateTimePickerFormat.Short;
			this.dtpTo.Location = new System.Drawing.Point(442, 12);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(96, 20);
			this.dtpTo.TabIndex = 2;
			this.dtpTo.Value = DateTime.Today;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(550, 11);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 23);
			this.btnSearch.TabIndex = 3;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			// 
			// dgCommissions
			// 
			this.dgCommissions.AllowUserToAddRows = false;
			this.dgCommissions.AllowUserToDeleteRows = false;
			this.dgCommissions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dgCommissions.Location = new System.Drawing.Point(12, 44);
			this.dgCommissions.Name = "dgCommissions";
			this.dgCommissions.ReadOnly = true;
			this.dgCommissions.Size = new System.Drawing.Size(776, 360);
			this.dgCommissions.TabIndex = 4;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.Location = new System.Drawing.Point(713, 414);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// CommissionsManager
			// 
			this.ClientSize = new System.Drawing.Size(800, 449);
			this.Controls.Add(this.lblStore);
			this.Controls.Add(this.cbxUserStores);
			this.Controls.Add(this.lblDates);
			this.Controls.Add(this.dtpFrom);
			this.Controls.Add(this.lblDatesAnd);
			this.Controls.Add(this.dtpTo);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.dgCommissions);
			this.Controls.Add(this.btnClose);
			this.Name = "CommissionsManager";
			this.Text = "Activation Commissions";
			((System.ComponentModel.ISupportInitialize)(this.dgCommissions)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
