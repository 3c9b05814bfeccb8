using System;
using System.Windows.Forms;

namespace ValnoLia.Localization
{
	/// <summary>
	/// Lets the user pick which container (the form itself or one of its user controls) the
	/// resource helper works on. The list is shown in the order given, the first entry selected.
	/// </summary>
	internal class ContainerChooserScreen : System.Windows.Forms.Form
	{
		#region Fields

		/// <summary>
		/// Containers offered, in the order the caller collected them.
		/// </summary>
		private Control[] _containers;

		private System.Windows.Forms.ListBox lstContainers;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		#endregion

		#region Constructors

		/// <summary>
		/// The list is required and must hold at least one container.
		/// </summary>
		public ContainerChooserScreen(Control[] containers)
		{
			if (containers == null)
				throw new System.ArgumentNullException("containers", "containers is null.");
			if (containers.Length == 0)
				throw new System.ArgumentException("containers is empty.", "containers");

			InitializeComponent();

			this._containers = containers;

			foreach (Control container in containers)
				this.lstContainers.Items.Add(DescribeContainer(container));

			this.lstContainers.SelectedIndex = 0;
		}

		#endregion

		#region Methods

		/// <summary>
		/// The container whose row is selected, or null when no row is.
		/// </summary>
		public Control GetSelectedControl()
		{
			int index = this.lstContainers.SelectedIndex;
			if (index < 0 || index >= this._containers.Length)
				return null;

			return this._containers[index];
		}

		/// <summary>
		/// Shows the control's name with its type, so two user controls of one type can be told apart.
		/// </summary>
		private static string DescribeContainer(Control container)
		{
			if (string.IsNullOrEmpty(container.Name))
				return container.GetType().FullName;

			return container.Name + " (" + container.GetType().FullName + ")";
		}

		private void lstContainers_SelectedIndexChanged(object sender, EventArgs e)
		{
			// OK only makes sense with a container chosen.
			this.btnOK.Enabled = this.lstContainers.SelectedIndex >= 0;
		}

		private void lstContainers_DoubleClick(object sender, EventArgs e)
		{
			// A double click on a row accepts it, as OK would.
			if (this.lstContainers.SelectedIndex < 0)
				return;

			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lstContainers = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstContainers
			// 
			this.lstContainers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lstContainers.IntegralHeight = false;
			this.lstContainers.Location = new System.Drawing.Point(12, 12);
			this.lstContainers.Name = "lstContainers";
			this.lstContainers.Size = new System.Drawing.Size(360, 200);
			this.lstContainers.TabIndex = 0;
			this.lstContainers.SelectedIndexChanged += new System.EventHandler(this.lstContainers_SelectedIndexChanged);
			this.lstContainers.DoubleClick += new System.EventHandler(this.lstContainers_DoubleClick);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(216, 222);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(297, 222);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// ContainerChooserScreen
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 257);
			this.Controls.Add(this.lstContainers);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "ContainerChooserScreen";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select the container";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
