/*
 * A multi-select drop-down: a read-only text editor whose drop-down button opens MainPanel, where
 * the upper panel holds one CheckBox per item added with AddItem. Each check change rebuilds a
 * summary ("<None>", a comma list or "<All>"), writes it to the active cell of UltraGrid when that
 * is set and otherwise to TextEditor, and then raises CheckedChanged. The hidden tbBindingControl
 * carries the checked values as a comma-separated string: text set on it checks matching items,
 * and TextEditor changes copy the checked values back. Item values live in each CheckBox's Tag and
 * are compared as strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using ToolTip = System.Windows.Forms.ToolTip;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
	/// <summary>
	/// 多选combox
	/// </summary>
	public partial class MultiComboControl2 : UserControl , IProvidesEmbeddableEditor
	{
        public const string ALL_TEXT = "<All>";
        public const string NO_TEXT = "<None>";

		/// <summary>
		/// MainPanel becomes the drop-down content, and the editor is read-only so its text changes
		/// only through the check boxes.
		/// </summary>
		public MultiComboControl2()
		{
			InitializeComponent();
			btnDropDown = new DropDownEditorButton();
			btnDropDown.Control=MainPanel;
			TextEditor.ReadOnly = true;

			TextEditor.ButtonsRight.Add(btnDropDown);
		}

		public event CheckedChangedDelegate CheckedChanged;
		#region 暴露给外部访问的属性，方法
		public DropDownEditorButton DropDownButton
		{
			get { return btnDropDown; }
		}
		
		/// <summary>
		/// Hides the inherited setter, so assignments made through a MultiComboControl2 reference
		/// have no effect.
		/// </summary>
		public new Color BackColor
		{
			set{}
		}

		public new Point Location
		{
			set{base.Location = value;MainPanel.Location=value;}
		}
		/// <summary>
		/// Only widths are passed on, so MainPanel and TextEditor span the control while keeping
		/// their own heights.
		/// </summary>
		public new Size Size
		{
			set
			{
				base.Size = value;
				MainPanel.Width = value.Width;
				TextEditor.Width = value.Width;
			}
		}

		/// <summary>
		/// Boxes stack at 25 pixels per index, so index 3 gets Top 75. The width is the measured
		/// text plus 50 to leave room for the check glyph. Each box owns a ToolTip with its full
		/// text, which is disposed together with the box.
		/// </summary>
		private CheckBox CreateCheckBox(string text, object value, int i)
		{
			CheckBox cb = new CheckBox();
			cb.Name = "cb" + i;
			cb.Text = text;
			cb.Left = 10;
			cb.Top = i * 25;
			cb.Tag = value;
			SizeF sizef;
			using (Graphics g = cb.CreateGraphics())
			{
				sizef = g.MeasureString(text, cb.Font);
			}
			cb.Width = (int)(sizef.Width) + 50;
			cb.Height = 25;
			ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
			toolTip1.SetToolTip(cb, text);
			cb.Disposed += (s, e) => toolTip1.Dispose();
			return cb;
		}

		/// <summary>
		/// With five items, two checked gives "A, B", all five gives "&lt;All&gt;" and none gives
		/// "&lt;None&gt;"; the count compared is that of the panel's controls. A summary of 100 or
		/// more characters is cut to its first 100 plus "...". The grid path needs a non-null
		/// ActiveCell, and the checked values list is stored in the target's Tag.
		/// </summary>
		public void RefreshSelectedText(bool restoreSelection = true)
		{
			StringBuilder builder = new StringBuilder();
			List<string> texts = this.CheckedTexts;

            if (texts.Count == 0)
            {
                builder.Append(NO_TEXT);
            }
            else if (texts.Count < MainPanel.Panel1.Controls.Count)
            {
                foreach (string s in texts)
                {
                    if (builder.Length > 0)
                        builder.Append(", ");
                    builder.Append(s);
                }
            }
            else
            {
                builder.Append(ALL_TEXT);
            }

            if (UltraGrid != null)
            {
                var text = builder.ToString();
                if (text.Length < 100)
                {
                    UltraGrid.ActiveCell.Value = text;
                    UltraGrid.ActiveCell.ToolTipText = text;
                }
                else
                {
                    UltraGrid.ActiveCell.Value = text.Substring(0, 100) + "...";
                    UltraGrid.ActiveCell.ToolTipText = text;
                }
                UltraGrid.ActiveCell.Tag = CheckedValues;
            }
            else
            {
                var text = builder.ToString();
                if (text.Length < 100)
                {
                    TextEditor.Text = text;
                }
                else
                {
                    TextEditor.Text = text.Substring(0, 100) + "...";
                    TextEditor_TextChanged(null, null);
                }
                TextEditor.Tag = CheckedValues;
            }

		}

		/// <summary>
		/// 某一cb的checked值改变时
		/// </summary>
		private void cb_CheckedChanged(object sender, EventArgs e)
		{
			// The summary is refreshed before CheckedChanged is raised, so handlers already see
			// the new text.
			this.RefreshSelectedText(false);
			if (CheckedChanged != null)
				CheckedChanged(sender, e);
		}

		private void btnSelectAll_Click(object sender, EventArgs e)
		{
			this.CheckValues(true);
		}

		private void btnUnselectAll_Click(object sender, EventArgs e)
		{
			this.CheckValues(false);
		}

		/// <summary>
		/// Each box whose state actually changes raises cb_CheckedChanged, so the summary is
		/// rebuilt and CheckedChanged raised once per changed item.
		/// </summary>
		private void CheckValues(bool value)
		{
			foreach (CheckBox cb in this.MainPanel.Panel1.Controls)
			{
				cb.Checked = value;
			}
		}

        public delegate void HideLoadingLabelDelegate();
        public delegate void CheckedChangedDelegate(object sender, EventArgs e);
        public delegate void AddItemDelegate(string name, object value, bool isChecked, object tag = null);

        /// <summary>
        /// A call from another thread is marshalled with Invoke and waits until the box is added.
        /// The index is the current count, so the new box goes below the last one. The Tag is the
        /// tag when one is given and the value otherwise, and it is what CheckedValues reports and
        /// matches. Checked is set before the handler is attached, so the initial state neither
        /// refreshes the text nor raises CheckedChanged.
        /// </summary>
        public void AddItem(string name, object value, bool isChecked = false, object tag = null)
		{
			if (this.MainPanel.Panel1.InvokeRequired)
            {
                MainPanel.Panel1.Invoke(new AddItemDelegate(this.AddItem), new object[] { name, value, isChecked, tag });
                return;
            }
			CheckBox cb = CreateCheckBox(name, value, MainPanel.Panel1.Controls.Count);
			cb.Checked = isChecked;
            if (tag != null)
            {
                cb.Tag = tag;
            }
            else
            {
                cb.Tag = value;
            
            }
			cb.CheckedChanged += cb_CheckedChanged;
			this.MainPanel.Panel1.Controls.Add(cb);
			this.btnCheckAll.Enabled = true;
			this.btnUncheckAll.Enabled = true;
		}

		/// <summary>
		/// The getter returns the Tag strings of checked boxes with a non-null Tag, in panel order.
		/// The setter checks a box exactly when its Tag string is in the list and unchecks all
		/// others, and each change goes through cb_CheckedChanged.
		/// </summary>
		public List<string> CheckedValues
		{
			get
			{
				List<string> qs = new List<string>();
				foreach (CheckBox cb in this.MainPanel.Panel1.Controls)
				{
					if (cb.Checked && cb.Tag != null)
						qs.Add(cb.Tag.ToString());
				}
				return qs;
			}
			set
			{
				foreach (CheckBox cb in this.MainPanel.Panel1.Controls)
				{
					cb.Checked = cb.Tag != null && value.IndexOf(cb.Tag.ToString()) >= 0;
				}
			}
		}

		/// <summary>
		/// Reports the display texts of checked boxes, including those with no Tag.
		/// </summary>
		public List<string> CheckedTexts
		{
			get
			{
				List<string> qs = new List<string>();
				foreach (CheckBox cb in this.MainPanel.Panel1.Controls)
				{
					if (cb.Checked)
						qs.Add(cb.Text);
				}
				return qs;
			}
		}

		/// <summary>
		/// Reads only TextEditor, so while UltraGrid is set it reflects the last text written to
		/// the editor, not to the cell.
		/// </summary>
		public bool IsEmpty
		{
            get { return TextEditor.Text == NO_TEXT; }
		}
		/// <summary>
		/// 总项数
		/// </summary>
		public int Count
		{
			get { return this.MainPanel.Panel1.Controls.Count; }
		}
		/// <summary>
		/// The controls are copied before clearing because Controls.Clear removes them without
		/// disposing them; disposing each box also disposes its tooltip. The summary is then reset
		/// to "&lt;None&gt;".
		/// </summary>
		public void Clear()
		{
			List<Control> removed = this.MainPanel.Panel1.Controls.Cast<Control>().ToList();
			this.MainPanel.Panel1.Controls.Clear();
			foreach (Control c in removed)
				c.Dispose();
			this.btnCheckAll.Enabled = false;
			this.btnUncheckAll.Enabled = false;
			this.RefreshSelectedText(true);
		}

        /// <summary>
        /// The label is added after Clear, so it is the only child of the upper panel until
        /// HideLoadingLabel clears it.
        /// </summary>
        public void ShowLoadingLabel()
        {
            Label label = new System.Windows.Forms.Label();
            label.Text = "Loading ...";
            this.Clear();
            this.MainPanel.Panel1.Controls.Add(label);
            this.Refresh();
        }
        /// <summary>
        /// Marshals to the UI thread like AddItem, and Clear removes the label together with any
        /// items.
        /// </summary>
        public void HideLoadingLabel()
        {
            if (this.MainPanel.Panel1.InvokeRequired)
            {
                this.MainPanel.Panel1.Invoke(new HideLoadingLabelDelegate(this.HideLoadingLabel));
                return;
            }

            this.Clear();
            this.Refresh();
        }
		#endregion

		#region IProvidesEmbeddableEditor 成员
        /// <summary>
        /// Exposes the editor of TextEditor so an embedding host can draw and edit with it.
        /// </summary>
        public Infragistics.Win.EmbeddableEditorBase Editor
        {
            get 
            {
                return TextEditor.Editor;
            }
        }

        #endregion

        #region 用于绑定数据库字段

        public UltraTextEditor BindingControl
        {
            get { return tbBindingControl; }
        }

        /// <summary>
        /// "a,,b" gives ["a","b"] because empty entries are dropped. Entries are not trimmed, so
        /// spaces count as part of a value.
        /// </summary>
        private void tbBindingControl_TextChanged(object sender, EventArgs e)
        {
            this.CheckedValues = tbBindingControl.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }


        /// <summary>
        /// Values are joined with "," and no spaces. Writing tbBindingControl.Text makes
        /// tbBindingControl_TextChanged apply the same set again, so no check state changes.
        /// </summary>
        private void TextEditor_TextChanged(object sender, EventArgs e)
        {
            if (this.Count > 0)
            {
                var builder = new StringBuilder();

                foreach (string s in CheckedValues)
                {
                    if (builder.Length != 0)
                        builder.Append(",");
                    builder.Append(s);
                }

                tbBindingControl.Text = builder.ToString();
            }
        }
        #endregion
	}
}
