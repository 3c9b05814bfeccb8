using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.CommissionReconciliationManager
{
	/// <summary>
	/// Lists the errors found in an editor. The user may pick one (double click or "Go to") and
	/// the caller then highlights that error only; closing without a pick leaves SelectedError
	/// null and the caller marks them all.
	/// </summary>
	internal class TemplateErrorListForm : FormBase
	{
		private ErrorsCollectionBase _errors;
		private ErrorInfo _selectederror;
		private UltraGrid gridErrors;
		private Infragistics.Win.Misc.UltraButton buttonGoTo;
		private Infragistics.Win.Misc.UltraButton buttonClose;

		/// <summary>
		/// The grid shows this collection as bound at load.
		/// </summary>
		public TemplateErrorListForm(ErrorsCollectionBase errors)
		{
			InitializeComponent();
			_errors = errors;
		}

		/// <summary>
		/// The error the user picked, or null when the list was closed without a pick.
		/// </summary>
		public ErrorInfo SelectedError
		{
			get { return _selectederror; }
		}

		private void TemplateErrorListForm_Load(object sender, EventArgs e)
		{
			gridErrors.DataSource = _errors;
			gridErrors.Focus();
			if (gridErrors.Rows.Count > 0)
			{
				gridErrors.Rows[0].Selected = true;
				gridErrors.Rows[0].Activated = true;
			}
		}

		private void SelectActiveError()
		{
			if (gridErrors.ActiveRow != null)
			{
				_selectederror = gridErrors.ActiveRow.ListObject as ErrorInfo;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void gridErrors_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			SelectActiveError();
		}

		private void buttonGoTo_Click(object sender, EventArgs e)
		{
			SelectActiveError();
		}

		private void buttonClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.gridErrors = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.buttonGoTo = new Infragistics.Win.Misc.UltraButton();
			this.buttonClose = new Infragistics.Win.Misc.UltraButton();
			((System.ComponentModel.ISupportInitialize)(this.gridErrors)).BeginInit();
			this.SuspendLayout();
			// 
			// gridErrors
			// 
			this.gridErrors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.gridErrors.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.gridErrors.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.gridErrors.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.gridErrors.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.gridErrors.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.gridErrors.Location = new System.Drawing.Point(2, 2);
			this.gridErrors.Name = "gridErrors";
			this.gridErrors.Size = new System.Drawing.Size(541, 228);
			this.gridErrors.TabIndex = 0;
			this.gridErrors.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridErrors_DoubleClickRow);
			// 
			// buttonGoTo
			// 
			this.buttonGoTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonGoTo.Location = new System.Drawing.Point(399, 240);
			this.buttonGoTo.Name = "buttonGoTo";
			this.buttonGoTo.Size = new System.Drawing.Size(69, 23);
			this.buttonGoTo.TabIndex = 1;
			this.buttonGoTo.Text = "&Go to";
			this.buttonGoTo.Click += new System.EventHandler(this.buttonGoTo_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(474, 240);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(69, 23);
			this.buttonClose.TabIndex = 2;
			this.buttonClose.Text = "&Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// TemplateErrorListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(552, 273);
			this.Controls.Add(this.gridErrors);
			this.Controls.Add(this.buttonGoTo);
			this.Controls.Add(this.buttonClose);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(552, 273);
			this.Name = "TemplateErrorListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Errors found:";
			this.Load += new System.EventHandler(this.TemplateErrorListForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridErrors)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
