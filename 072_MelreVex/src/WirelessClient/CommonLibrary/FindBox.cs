/*
 * Lets the user search the rows of an Infragistics UltraGrid, assigned from outside through the
 * public dataGrid field, for text in any cell, and selects and activates the first matching row.
 * Find, Enter in the text box and Cancel reset the stored row position startIndex to 0, while Find
 * Next continues from it, so repeated Find Next presses walk through successive matches. Escape on
 * any control only hides the dialog, whereas Cancel also drops the grid.
 */
using MelreVex.Wireless.Client;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.CommonLibrary
{
	/// <summary>
	/// Summary description for FinderBox.
	/// </summary>
	public class FindBox : WirelessBaseForm
	{
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtSeach;
		public Infragistics.Win.UltraWinGrid.UltraGrid dataGrid;
		private System.Windows.Forms.Button btnFindNext;
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.GroupBox groupBox;
		private System.Windows.Forms.RadioButton radioButtonDown;
		private System.Windows.Forms.RadioButton radioButtonUp;
		private System.Windows.Forms.CheckBox cbxMatchCase;
		private System.Windows.Forms.CheckBox cbxWholeWord;
	
		/// <summary>
		/// Row index where the next downward search begins; after a downward match at row i it
		/// holds i + 1.
		/// </summary>
		int startIndex = 0;
	
		public FindBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtSeach = new System.Windows.Forms.TextBox();
			this.btnFindNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnFind = new System.Windows.Forms.Button();
			this.groupBox = new System.Windows.Forms.GroupBox();
			this.radioButtonUp = new System.Windows.Forms.RadioButton();
			this.radioButtonDown = new System.Windows.Forms.RadioButton();
			this.cbxMatchCase = new System.Windows.Forms.CheckBox();
			this.cbxWholeWord = new System.Windows.Forms.CheckBox();
			this.groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Find what:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtSeach
			// 
			this.txtSeach.Location = new System.Drawing.Point(72, 16);
			this.txtSeach.Name = "txtSeach";
			this.txtSeach.Size = new System.Drawing.Size(240, 20);
			this.txtSeach.TabIndex = 0;
			this.txtSeach.Text = "";
			this.txtSeach.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSeach_KeyUp);
			// 
			// btnFindNext
			// 
			this.btnFindNext.Location = new System.Drawing.Point(320, 43);
			this.btnFindNext.Name = "btnFindNext";
			this.btnFindNext.Size = new System.Drawing.Size(88, 23);
			this.btnFindNext.TabIndex = 2;
			this.btnFindNext.Text = "Find &Next";
			this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
			this.btnFindNext.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnFindNext_KeyUp);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(320, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(88, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnCancel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnCancel_KeyUp);
			// 
			// btnFind
			// 
			this.btnFind.Location = new System.Drawing.Point(320, 16);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(88, 23);
			this.btnFind.TabIndex = 1;
			this.btnFind.Text = "&Find";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			this.btnFind.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnFind_KeyUp);
			// 
			// groupBox
			// 
			this.groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.radioButtonUp,
																				   this.radioButtonDown});
			this.groupBox.Location = new System.Drawing.Point(8, 48);
			this.groupBox.Name = "groupBox";
			this.groupBox.Size = new System.Drawing.Size(136, 48);
			this.groupBox.TabIndex = 4;
			this.groupBox.TabStop = false;
			this.groupBox.Text = "Direction";
			// 
			// radioButtonUp
			// 
			this.radioButtonUp.Location = new System.Drawing.Point(80, 16);
			this.radioButtonUp.Name = "radioButtonUp";
			this.radioButtonUp.Size = new System.Drawing.Size(48, 24);
			this.radioButtonUp.TabIndex = 1;
			this.radioButtonUp.Text = "Up";
			this.radioButtonUp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radioButtonUp_KeyUp);
			// 
			// radioButtonDown
			// 
			this.radioButtonDown.Checked = true;
			this.radioButtonDown.Location = new System.Drawing.Point(16, 16);
			this.radioButtonDown.Name = "radioButtonDown";
			this.radioButtonDown.Size = new System.Drawing.Size(56, 24);
			this.radioButtonDown.TabIndex = 0;
			this.radioButtonDown.TabStop = true;
			this.radioButtonDown.Text = "Down";
			this.radioButtonDown.KeyUp += new System.Windows.Forms.KeyEventHandler(this.radioButtonDown_KeyUp);
			// 
			// cbxMatchCase
			// 
			this.cbxMatchCase.Location = new System.Drawing.Point(168, 56);
			this.cbxMatchCase.Name = "cbxMatchCase";
			this.cbxMatchCase.Size = new System.Drawing.Size(120, 16);
			this.cbxMatchCase.TabIndex = 5;
			this.cbxMatchCase.Text = "Match Case";
			// 
			// cbxWholeWord
			// 
			this.cbxWholeWord.Location = new System.Drawing.Point(168, 80);
			this.cbxWholeWord.Name = "cbxWholeWord";
			this.cbxWholeWord.Size = new System.Drawing.Size(120, 16);
			this.cbxWholeWord.TabIndex = 6;
			this.cbxWholeWord.Text = "Match Whole Field";
			// 
			// FindBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(418, 103);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cbxWholeWord,
																		  this.cbxMatchCase,
																		  this.groupBox,
																		  this.btnFind,
																		  this.btnCancel,
																		  this.btnFindNext,
																		  this.txtSeach,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FindBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find in Table";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Find_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FindBox_KeyUp);
			this.Activated += new System.EventHandler(this.FindBox_Activated);
			this.groupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The dialog hides itself as soon as it loads, so it stays invisible until a caller sets
		/// Visible back to true.
		/// </summary>
		private void Find_Load(object sender, System.EventArgs e)
		{
			this.Visible = false;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			startIndex = 0;
			// With no grid, onStartSearch returns at once, so searches do nothing until dataGrid
			// is assigned again.
			dataGrid = null;
			this.Visible = false;
		}

		private void FindBox_Activated(object sender, System.EventArgs e)
		{
			this.txtSeach.Focus();
		}

		private void btnFindNext_Click(object sender, System.EventArgs e)
		{
			onStartSearch();
		}

		private void btnFind_Click(object sender, System.EventArgs e)
		{
			startIndex = 0;
			onStartSearch();
		}

		private void txtSeach_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Return))
			{
				startIndex = 0;
				onStartSearch();
			}
			if (e.KeyCode == Keys.Escape)
			{
				escape();
			}
		}

		private void onStartSearch()
		{
			if (dataGrid == null)
			{
				return;
			}

			Cursor oldCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;

			// After a downward match on the last row of a 10-row grid startIndex is 10, so the
			// loop makes no pass and the not-found message shows; the clamp matters only if rows
			// were removed since the last search.
			if (startIndex > dataGrid.Rows.Count)
			{
				startIndex = dataGrid.Rows.Count;
			}

			if (radioButtonDown.Checked)
			{
				for (int i = startIndex; i < dataGrid.Rows.Count; i++)
				{
					// An exception while testing a row is swallowed and the search moves on to the
					// next row.
					try
					{
						if (searchInRecord(dataGrid.Rows[i]))
						{
							startIndex = i + 1;

							this.Cursor = oldCursor;
							return;
						}
					}
					catch{}
				}
			}
			else
			{
				// An upward search starts just above the first selected row, or from the last
				// row when none is selected, not from the stored position.
				if (dataGrid.Selected.Rows.Count > 0)
				{
					// With the first row selected this gives -1, so the loop below makes no pass
					// and the not-found message appears.
					startIndex = dataGrid.Selected.Rows[0].Index - 1;
				}
				else
				{
					startIndex = dataGrid.Rows.Count - 1;
				}

				for (int i = startIndex; i >= 0; i--)
				{
					try
					{
						if (searchInRecord(dataGrid.Rows[i]))
						{
							// The next upward search recomputes its start from the selection, so
							// this value only affects a following downward search.
							startIndex = i - 1;

							this.Cursor = oldCursor;
							return;
						}
					}
					catch{}
				}
			}

			// Reached when no row between the start and the end in the chosen direction matched;
			// the search does not wrap around.
			MessageBox.Show(this, ResManager.GetString(ResourceMessage.FNDB_NO_ENTRIES) ,"Find in Table", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			this.Cursor = oldCursor;
		}

		/// <summary>
		/// Each cell value goes through Convert.ToString, and both it and the search text are
		/// lowercased unless Match Case is checked. Match Whole Field then needs equal strings,
		/// otherwise a substring is enough: "Ann" matches cell "Joanna" without Match Case but not
		/// with Match Whole Field. Empty search text matches any row with a cell in substring mode,
		/// since IndexOf of an empty string is 0.
		/// </summary>
		private bool searchInRecord(UltraGridRow theRow)
		{
			string searchText = cbxMatchCase.Checked ? txtSeach.Text : txtSeach.Text.ToLower();

			for (int j = 0; j < theRow.Cells.Count; j++)
			{
				try
				{
					string str = Convert.ToString(theRow.Cells[j].Value);
					if (! cbxMatchCase.Checked)
					{
						str = str.ToLower();
					}

					if (cbxWholeWord.Checked)
					{
						if (str.Equals(searchText))
						{
							theRow.Selected = true;
							theRow.Activate();

							return true;
						}
					}
					else
					{
						if (str.IndexOf(searchText) != -1)
						{
							theRow.Selected = true;
							theRow.Activate();

							return true;
						}
					}
				}
				catch{}
			}

			return false;
		}

		private void FindBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				escape();
			}
		}

		private void btnFind_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				escape();
			}
		}

		/// <summary>
		/// Only hides the dialog; unlike Cancel it keeps startIndex and dataGrid, so a later Find
		/// Next resumes where it stopped.
		/// </summary>
		private void escape()
		{
			this.Visible = false;
		}

		private void btnFindNext_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				escape();
			}
		}

		private void btnCancel_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				escape();
			}
		}

		private void radioButtonDown_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				escape();
			}		
		}

		private void radioButtonUp_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				escape();
			}
		}


	}
}
