using System;
using System.Windows.Forms;
using wscommon;

namespace WirelessClient.Manage.Accounts
{
	/// <summary>
	/// The step before a new customer account: the identity check of the customer. Skipping it
	/// goes straight on to the customer screen in new mode; the screen's creation and its closing
	/// are passed on to whoever opened this step (the accounts manager).
	/// </summary>
	public class CheckSSN : WirelessBaseForm
	{
		private Button btnSkip;
		private readonly AccountsManager _accountsManager;

		/// <summary>Raised when the customer screen opened from here created the customer.</summary>
		public event EventHandler CustomerCreated;

		/// <summary>Raised when the customer screen opened from here is closed.</summary>
		public event EventHandler CustomerScreenClosed;

		/// <summary>
		/// Used by the form manager; the new customer screen then has no accounts manager.
		/// </summary>
		public CheckSSN() : this(null)
		{
		}

		public CheckSSN(AccountsManager accountsManager)
		{
			_accountsManager = accountsManager;
			InitializeComponent();
			// Creating an account is what this step leads to, so its permission is the screen's.
			this.Signature = CustomerScreen.signatureCreateAccount;
		}

		/// <summary>
		/// Skips the identity check: opens the customer screen for a new customer and closes this
		/// step.
		/// </summary>
		public void btnSkip_Click(object sender, EventArgs e)
		{
			CustomerScreen customerScreen = _accountsManager != null ? new CustomerScreen(_accountsManager) : new CustomerScreen();
			if (customerScreen.isAccessAllowed() != Accessible.Yes)
			{
				customerScreen.Dispose();
				return;
			}
			customerScreen.CustomerCreated += new EventHandler(this.customerScreen_CustomerCreated);
			customerScreen.Closed += new EventHandler(this.customerScreen_Closed);
			if (this.MdiParent != null)
			{
				customerScreen.MdiParent = this.MdiParent;
			}
			customerScreen.Show();
			this.Close();
		}

		private void customerScreen_CustomerCreated(object sender, EventArgs e)
		{
			if (CustomerCreated != null)
			{
				CustomerCreated(this, e);
			}
		}

		private void customerScreen_Closed(object sender, EventArgs e)
		{
			if (CustomerScreenClosed != null)
			{
				CustomerScreenClosed(this, e);
			}
		}

		private void InitializeComponent()
		{
			this.btnSkip = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSkip
			// 
			this.btnSkip.Location = new System.Drawing.Point(12, 12);
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.Size = new System.Drawing.Size(75, 23);
			this.btnSkip.TabIndex = 0;
			this.btnSkip.Text = "Skip";
			this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
			// 
			// CheckSSN
			// 
			this.ClientSize = new System.Drawing.Size(300, 50);
			this.Controls.Add(this.btnSkip);
			this.Name = "CheckSSN";
			this.Text = "New Customer";
			this.ResumeLayout(false);
		}
	}
}
