using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelreVex.Wireless.UIP.ServicePlanManagements.Processes.Forms
{
	/// <summary>
	/// A labelled box for the reference number (the carrier's or accounting's code) of a carrier,
	/// market, plan, option, category or department. ReferenceNumber is bindable: each edit raises
	/// ReferenceNumberChanged.
	/// </summary>
	public class ReferenceNumberControl : System.Windows.Forms.UserControl
	{
		#region Members

		private Label lblReferenceNumber;
		private TextBox txtReferenceNumber;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Events

		/// <summary>
		/// Raised when the reference number changes, by the user or through the property.
		/// </summary>
		public event EventHandler ReferenceNumberChanged;

		#endregion

		#region Constructors

		public ReferenceNumberControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// The reference number as typed; never null (null sets an empty text).
		/// </summary>
		[Bindable(true)]
		[DefaultValue("")]
		public string ReferenceNumber
		{
			get { return txtReferenceNumber.Text; }
			set { txtReferenceNumber.Text = value ?? string.Empty; }
		}

		/// <summary>
		/// The longest reference number accepted (0 for no limit).
		/// </summary>
		[DefaultValue(32767)]
		public int MaxLength
		{
			get { return txtReferenceNumber.MaxLength; }
			set { txtReferenceNumber.MaxLength = value; }
		}

		/// <summary>
		/// The caption shown before the box.
		/// </summary>
		public string Caption
		{
			get { return lblReferenceNumber.Text; }
			set { lblReferenceNumber.Text = value; }
		}

		#endregion

		#region Methods

		protected virtual void OnReferenceNumberChanged(EventArgs e)
		{
			EventHandler handler = ReferenceNumberChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		private void txtReferenceNumber_TextChanged(object sender, EventArgs e)
		{
			OnReferenceNumberChanged(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lblReferenceNumber = new System.Windows.Forms.Label();
			this.txtReferenceNumber = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblReferenceNumber
			// 
			this.lblReferenceNumber.Location = new System.Drawing.Point(0, 3);
			this.lblReferenceNumber.Name = "lblReferenceNumber";
			this.lblReferenceNumber.Size = new System.Drawing.Size(100, 17);
			this.lblReferenceNumber.TabIndex = 0;
			this.lblReferenceNumber.Text = "Reference #:";
			// 
			// txtReferenceNumber
			// 
			this.txtReferenceNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtReferenceNumber.Location = new System.Drawing.Point(104, 0);
			this.txtReferenceNumber.Name = "txtReferenceNumber";
			this.txtReferenceNumber.Size = new System.Drawing.Size(136, 20);
			this.txtReferenceNumber.TabIndex = 1;
			this.txtReferenceNumber.TextChanged += new System.EventHandler(this.txtReferenceNumber_TextChanged);
			// 
			// ReferenceNumberControl
			// 
			this.Controls.Add(this.txtReferenceNumber);
			this.Controls.Add(this.lblReferenceNumber);
			this.Name = "ReferenceNumberControl";
			this.Size = new System.Drawing.Size(240, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
