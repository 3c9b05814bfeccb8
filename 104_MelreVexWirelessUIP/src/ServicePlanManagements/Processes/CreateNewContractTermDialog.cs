using System;
using System.Windows.Forms;
using MelreVex.Wireless.Business2.ServicePlanManagements;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes
{
	/// <summary>
	/// Asks for a new contract term of a carrier: its length in months and reference number. A term
	/// the carrier's dictionary already holds is refused, so OK is enabled only for a new length.
	/// </summary>
	public class CreateNewContractTermDialog : System.Windows.Forms.Form
	{
		#region Members

		private Label lblTerm;
		private NumericUpDown numTerm;
		private MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl referenceNumberControl1;
		private Button btnAction;
		private Button btnCancel;
		private CarrierContractTermDictionary _dictionary;

		#endregion

		#region Constructors

		public CreateNewContractTermDialog()
		{
			InitializeComponent();
			UpdateActionButton();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The carrier's contract terms; the new term must not be one of them.
		/// </summary>
		public CarrierContractTermDictionary Dictionary
		{
			get { return _dictionary; }
			set
			{
				_dictionary = value;
				UpdateActionButton();
			}
		}

		/// <summary>
		/// The term chosen, in months.
		/// </summary>
		public int Term
		{
			get { return (int)numTerm.Value; }
			set { numTerm.Value = Math.Max(numTerm.Minimum, Math.Min(numTerm.Maximum, value)); }
		}

		public string ReferenceNumber
		{
			get { return referenceNumberControl1.ReferenceNumber; }
			set { referenceNumberControl1.ReferenceNumber = value; }
		}

		#endregion

		#region Methods

		private bool TermExists(int term)
		{
			if (_dictionary == null || _dictionary.ContractTerms == null)
			{
				return false;
			}
			foreach (CarrierContractTerm contractTerm in _dictionary.ContractTerms)
			{
				if (contractTerm.Term == term)
				{
					return true;
				}
			}
			return false;
		}

		private void UpdateActionButton()
		{
			btnAction.Enabled = Term > 0 && !TermExists(Term);
		}

		private void numTerm_ValueChanged(object sender, EventArgs e)
		{
			UpdateActionButton();
		}

		private void btnAction_Click(object sender, EventArgs e)
		{
			if (!btnAction.Enabled)
			{
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblTerm = new System.Windows.Forms.Label();
			this.numTerm = new System.Windows.Forms.NumericUpDown();
			this.referenceNumberControl1 = new MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms.ReferenceNumberControl();
			this.btnAction = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numTerm)).BeginInit();
			this.SuspendLayout();
			// 
			// lblTerm
			// 
			this.lblTerm.Location = new System.Drawing.Point(12, 15);
			this.lblTerm.Name = "lblTerm";
			this.lblTerm.Size = new System.Drawing.Size(100, 17);
			this.lblTerm.TabIndex = 0;
			this.lblTerm.Text = "Term (months):";
			// 
			// numTerm
			// 
			this.numTerm.Location = new System.Drawing.Point(116, 12);
			this.numTerm.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
			this.numTerm.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numTerm.Name = "numTerm";
			this.numTerm.Size = new System.Drawing.Size(80, 20);
			this.numTerm.TabIndex = 1;
			this.numTerm.Value = new decimal(new int[] { 12, 0, 0, 0 });
			this.numTerm.ValueChanged += new System.EventHandler(this.numTerm_ValueChanged);
			// 
			// referenceNumberControl1
			// 
			this.referenceNumberControl1.Location = new System.Drawing.Point(12, 40);
			this.referenceNumberControl1.Name = "referenceNumberControl1";
			this.referenceNumberControl1.Size = new System.Drawing.Size(344, 22);
			this.referenceNumberControl1.TabIndex = 2;
			// 
			// btnAction
			// 
			this.btnAction.Location = new System.Drawing.Point(200, 76);
			this.btnAction.Name = "btnAction";
			this.btnAction.Size = new System.Drawing.Size(75, 23);
			this.btnAction.TabIndex = 3;
			this.btnAction.Text = "Create";
			this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(281, 76);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// CreateNewContractTermDialog
			// 
			this.AcceptButton = this.btnAction;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(368, 111);
			this.Controls.Add(this.lblTerm);
			this.Controls.Add(this.numTerm);
			this.Controls.Add(this.referenceNumberControl1);
			this.Controls.Add(this.btnAction);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreateNewContractTermDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Create New Contract Term ...";
			((System.ComponentModel.ISupportInitialize)(this.numTerm)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
