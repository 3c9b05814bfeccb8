using System;
using System.Drawing;
using System.Windows.Forms;
using cfg.core;

namespace MelreVex.Configuration.UIP.Common
{
	/// <summary>
	/// Asks how a setting changed at a location is passed on to the locations below it. OK returns
	/// the choice in SelectedPropagatorType; Cancel leaves it at WasNotChosed.
	/// </summary>
	public class SelectPropagatorTypeForm : System.Windows.Forms.Form
	{
		private RadioButton rbOnlyWhenSet;
		private RadioButton rbAllSubLocation;
		private RadioButton rbAllSubLocationWhereNotExplicitlyDefined;
		private RadioButton rbOnlyWhenSetWithClearInChild;
		private Button btnOK;
		private Button btnCancel;
		private System.ComponentModel.Container components = null;
		private PropagatorType _selectedPropagatorType = PropagatorType.WasNotChosed;

		public SelectPropagatorTypeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The choice made with OK; WasNotChosed until then.
		/// </summary>
		public PropagatorType SelectedPropagatorType
		{
			get { return _selectedPropagatorType; }
		}

		private PropagatorType GetCheckedPropagatorType()
		{
			if (rbAllSubLocation.Checked)
				return PropagatorType.AllSubLocation;
			if (rbAllSubLocationWhereNotExplicitlyDefined.Checked)
				return PropagatorType.AllSubLocationWhereNotExplicitlyDefined;
			if (rbOnlyWhenSetWithClearInChild.Checked)
				return PropagatorType.OnlyWhenSetWithClearInChild;
			return PropagatorType.OnlyWhenSet;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			_selectedPropagatorType = GetCheckedPropagatorType();
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			_selectedPropagatorType = PropagatorType.WasNotChosed;
			DialogResult = DialogResult.Cancel;
			Close();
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

		private void InitializeComponent()
		{
			this.rbOnlyWhenSet = new System.Windows.Forms.RadioButton();
			this.rbAllSubLocation = new System.Windows.Forms.RadioButton();
			this.rbAllSubLocationWhereNotExplicitlyDefined = new System.Windows.Forms.RadioButton();
			this.rbOnlyWhenSetWithClearInChild = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// rbOnlyWhenSet
			// 
			this.rbOnlyWhenSet.Checked = true;
			this.rbOnlyWhenSet.Location = new System.Drawing.Point(12, 12);
			this.rbOnlyWhenSet.Name = "rbOnlyWhenSet";
			this.rbOnlyWhenSet.Size = new System.Drawing.Size(360, 20);
			this.rbOnlyWhenSet.TabIndex = 0;
			this.rbOnlyWhenSet.TabStop = true;
			this.rbOnlyWhenSet.Text = "Only the selected location";
			// 
			// rbAllSubLocation
			// 
			this.rbAllSubLocation.Location = new System.Drawing.Point(12, 36);
			this.rbAllSubLocation.Name = "rbAllSubLocation";
			this.rbAllSubLocation.Size = new System.Drawing.Size(360, 20);
			this.rbAllSubLocation.TabIndex = 1;
			this.rbAllSubLocation.Text = "The selected location and all locations below it";
			// 
			// rbAllSubLocationWhereNotExplicitlyDefined
			// 
			this.rbAllSubLocationWhereNotExplicitlyDefined.Location = new System.Drawing.Point(12, 60);
			this.rbAllSubLocationWhereNotExplicitlyDefined.Name = "rbAllSubLocationWhereNotExplicitlyDefined";
			this.rbAllSubLocationWhereNotExplicitlyDefined.Size = new System.Drawing.Size(360, 20);
			this.rbAllSubLocationWhereNotExplicitlyDefined.TabIndex = 2;
			this.rbAllSubLocationWhereNotExplicitlyDefined.Text = "Locations below it that do not set their own value";
			// 
			// rbOnlyWhenSetWithClearInChild
			// 
			this.rbOnlyWhenSetWithClearInChild.Location = new System.Drawing.Point(12, 84);
			this.rbOnlyWhenSetWithClearInChild.Name = "rbOnlyWhenSetWithClearInChild";
			this.rbOnlyWhenSetWithClearInChild.Size = new System.Drawing.Size(360, 20);
			this.rbOnlyWhenSetWithClearInChild.TabIndex = 3;
			this.rbOnlyWhenSetWithClearInChild.Text = "The selected location, clearing the values set below it";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(216, 116);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(297, 116);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// SelectPropagatorTypeForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 151);
			this.Controls.Add(this.rbOnlyWhenSet);
			this.Controls.Add(this.rbAllSubLocation);
			this.Controls.Add(this.rbAllSubLocationWhereNotExplicitlyDefined);
			this.Controls.Add(this.rbOnlyWhenSetWithClearInChild);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectPropagatorTypeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Apply the change to";
			this.ResumeLayout(false);
		}
	}
}
