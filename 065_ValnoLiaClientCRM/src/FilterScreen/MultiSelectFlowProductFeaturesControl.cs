/*
 * Builds a scrollable list of product feature checkboxes, grouped under category separators, from
 * a filter table, and keeps three levels of ticks in step: each feature box, its category
 * separator and one "All" box. Feature boxes are data-bound to each row's Selected column, so
 * ticks reach the filter document. OnInitialize creates the boxes and wires button_CheckedChanged
 * and label_CheckedChanged, while the designer code wires checkEditorSelectAll_CheckedChanged. A
 * shared _holdProcessing flag stops these handlers from re-entering each other while one of them
 * sets Checked values in code. OnValidate fails while the All box is left unchecked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.UI;

namespace ValnoLia.Client.CRM.FilterScreen
{
    public class MultiSelectFlowProductFeaturesControl : FilterControlBase
    {
        /// <summary>
        /// Set while a handler changes boxes in code, so the CheckedChanged events raised meanwhile
        /// return at once instead of recomputing or recursing.
        /// </summary>
        private bool _holdProcessing;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelControls;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorSelectAll;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidation;

        public override void OnInitialize(FilterDocument document, string table)
        {
            base.OnInitialize(document, table);

            try
            {
                // Hidden during the rebuild and shown again in finally, even when building throws.
                panelControls.Visible = false;

                Control[] oldControls = new Control[panelControls.Controls.Count];
                panelControls.Controls.CopyTo(oldControls, 0);

                // Bindings are removed first so the old boxes are detached from their DataRows
                // before they are disposed.
                foreach (Control item in panelControls.Controls)
                {
                    item.DataBindings.Clear();
                }

                panelControls.Controls.Clear();

                foreach (Control item in oldControls)
                {
                    item.Dispose();
                }

                List<Control> items = new List<Control>();

                // The -1 start makes the first row open a separator, assuming no category uses -1.
                // A separator is added only when CategoryID differs from the previous row, so rows
                // must arrive grouped by category or a category gets several separators.
                int categoryID = -1;

                foreach (DataRow row in document.Tables[table].Rows)
                {
                    int currentCategoryID = (int)row["CategoryID"];

                    if (categoryID != currentCategoryID)
                    {
                        // With no matching category, GetValue(0) throws and HandleException takes
                        // it, so AddRange is never reached and the panel is left empty.
                        DataRow[] categoryRows = Document.FilterProductFeatureCategories.Select(String.Format("ID={0}", currentCategoryID));

                        CheckedSeparatorControl labelSeparator = new CheckedSeparatorControl();
                        labelSeparator.Location = new Point(0, 0);
                        labelSeparator.Name = Convert.ToString(((DataRow)categoryRows.GetValue(0))["Name"]);
                        labelSeparator.Size = new Size(170, 21);
                        // Doubling & makes the label show a literal ampersand rather than an
                        // access-key underline.
                        labelSeparator.Text = labelSeparator.Name.Replace("&", "&&");
                        // Both handlers use this category ID to match a separator to its feature
                        // rows.
                        labelSeparator.Tag = currentCategoryID;
                        labelSeparator.Dock = DockStyle.Top;
                        items.Add(labelSeparator);
                        labelSeparator.CheckedChanged += new EventHandler(label_CheckedChanged);

                        categoryID = currentCategoryID;
                    }

                    CheckTreeControl comboElementControl = new CheckTreeControl();
                    comboElementControl.Location = new Point(0, 0);
                    comboElementControl.Name = row["Name"].ToString();
                    comboElementControl.Size = new Size(170, 16);
                    comboElementControl.Text = row["Name"].ToString();
                    // The DataRow in Tag lets button_CheckedChanged find this feature's category.
                    comboElementControl.Tag = row;
                    comboElementControl.TabStop = true;
                    comboElementControl.Dock = DockStyle.Top;
                    comboElementControl.LeftPadding = 1;
                    comboElementControl.IsCheck = true;

                    // Two-way binding of Checked to the row's Selected column, pushed back as soon
                    // as the property changes.
                    comboElementControl.DataBindings.Add("Checked", row, "Selected", false, DataSourceUpdateMode.OnPropertyChanged);
                    comboElementControl.CheckedChanged += new EventHandler(button_CheckedChanged);

                    items.Add(comboElementControl);
                }

                // With Dock Top, the control added last is docked highest, so reversing keeps
                // table order from top to bottom, each separator above its features.
                items.Reverse();

                panelControls.Controls.AddRange(items.ToArray());
            }
            catch (Exception exception)
            {
                WorkspaceCore.HandleException(exception);
            }
            finally
            {
                panelControls.Visible = true;
            }

            // Sets the All box from the freshly bound values. Because the control itself is the
            // sender, the per-category branch runs only if this control's own Tag is set.
            button_CheckedChanged(this, EventArgs.Empty);
        }

        public override void OnClear()
        {
            try
            {
                // Assigning true when the box is already checked may raise no event, so the
                // handler is also called directly to reset every box and separator.
                checkEditorSelectAll.Checked = true;
                checkEditorSelectAll_CheckedChanged(checkEditorSelectAll, EventArgs.Empty);
            }
            catch (Exception exception)
            {
                WorkspaceCore.HandleException(exception);
            }
        }

        public override Boolean OnValidate()
        {
            // button_CheckedChanged sets Unchecked when no visible feature box is ticked, and the
            // user can also clear All directly.
            if (checkEditorSelectAll.CheckState == CheckState.Unchecked)
            {
                pictureBoxValidation.Visible = true;
                checkEditorSelectAll.Focus();
                // The tooltip carries the "choose at least one item" text and is shown at the
                // picture's screen position.
                toolTipManager.ShowToolTip(pictureBoxValidation, pictureBoxValidation.PointToScreen(Point.Empty));

                return false;
            }

            return true;
        }

        private void button_CheckedChanged(object sender, EventArgs e)
        {
            if (_holdProcessing)
            {
                return;
            }

            try
            {
                _holdProcessing = true;

                // Only visible feature boxes count. With none visible, both flags stay true and
                // the All box ends up checked.
                bool isAll = true, isEmpty = true;

                foreach (Control control in panelControls.Controls)
                {

                    if (control is CheckTreeControl && control.Visible)
                    {

                        if ((control as CheckTreeControl).Checked == true)
                        {
                            isEmpty = false;
                        }
                        else
                        {
                            isAll = false;
                        }
                    }

                }

                // Setting the All box raises its handler, which returns under _holdProcessing, so
                // the feature boxes are not overwritten.
                if (isAll)
                {
                    checkEditorSelectAll.Checked = true;
                }
                else if (isEmpty)
                {
                    checkEditorSelectAll.Checked = false;
                }
                else
                {
                    // Indeterminate means some but not all visible features are ticked; OnValidate
                    // accepts it, as only the unchecked state fails.
                    checkEditorSelectAll.CheckState = CheckState.Indeterminate;
                }

                // Feature boxes carry a DataRow in Tag. Separators' own events go to
                // label_CheckedChanged instead.
                if ((sender as Control).Tag != null)
                {
                    (sender as Control).DataBindings[0].WriteValue();

                    // WriteValue has already pushed the tick into Selected, so the Select queries
                    // below count it.
                    int categoryID = (int)((sender as Control).Tag as DataRow)["CategoryID"];
                    // The separator is ticked when at least one feature in its category is
                    // selected. With three features and one ticked, the count is 1 and it stays
                    // checked; with none ticked it is cleared.
                    isAll = Document.FilterProductFeatures.Select(String.Format("CategoryID={0} AND Selected=true", categoryID)).GetLength(0) > 0;
                    isEmpty = Document.FilterProductFeatures.Select(String.Format("CategoryID={0} AND Selected=false", categoryID)).GetLength(0) > 0;

                    foreach (Control control in panelControls.Controls)
                    {
                        // Setting a separator raises label_CheckedChanged, which returns under
                        // _holdProcessing and so leaves the other rows of the category untouched.
                        if (control is CheckedSeparatorControl && (int)(control as CheckedSeparatorControl).Tag == categoryID)
                        {
                            if (!isAll)
                            {
                                (control as CheckedSeparatorControl).Checked = false;
                            }
                            else
                            {
                                (control as CheckedSeparatorControl).Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                WorkspaceCore.HandleException(exception);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

        private void label_CheckedChanged(object sender, EventArgs e)
        {
            if (_holdProcessing)
            {
                return;
            }

            // Sets Selected on every feature row of the separator's category, including rows whose
            // boxes are hidden.
            foreach (DataRow dataRow in Document.FilterProductFeatures.Rows)
            {
                if (((int)(sender as CheckedSeparatorControl).Tag).Equals((int)dataRow["CategoryID"]))
                {
                    dataRow["Selected"] = (sender as CheckedSeparatorControl).Checked;
                }
            }

            // Only visible boxes re-read their row, so hidden boxes keep the value they last
            // showed.
            foreach (Control control in panelControls.Controls)
            {

                if (control is CheckTreeControl && control.Visible)
                {
                    (control as CheckTreeControl).DataBindings[0].ReadValue();
                }
            }
        }

        private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_holdProcessing)
            {
                return;
            }

            try
            {
                _holdProcessing = true;

                bool check = checkEditorSelectAll.Checked;

                // Unlike the counting in button_CheckedChanged, this loop also reaches hidden
                // boxes. The separator and feature handlers return under _holdProcessing, so this
                // loop alone sets every value.
                foreach (Control control in panelControls.Controls)
                {
                    if (control is CheckTreeControl)
                    {
                        (control as CheckTreeControl).Checked = check;
                    }

                    if (control is CheckedSeparatorControl)
                    {
                        (control as CheckedSeparatorControl).Checked = check;
                    }
                }
            }
            catch (Exception exception)
            {
                WorkspaceCore.HandleException(exception);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

        public MultiSelectFlowProductFeaturesControl()
        {
            InitializeComponent();

            // The error icon is set after InitializeComponent has created the picture box.
            pictureBoxValidation.Image = ValnoLia.Documents.UI.Core.ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip manager, so disposing the container releases it as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo5 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("You need to choose at \r\nleast one item from the list.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.panelControls = new System.Windows.Forms.Panel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.pictureBoxValidation = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.SuspendLayout();
            // 
            // panelControls
            // 
            this.panelControls.AutoScroll = true;
            this.panelControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControls.Location = new System.Drawing.Point(0, 23);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new System.Drawing.Size(182, 144);
            this.panelControls.TabIndex = 10;
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(182, 2);
            this.labelLine.TabIndex = 9;
            // 
            // checkEditorSelectAll
            // 
            appearance8.FontData.BoldAsString = "True";
            appearance8.FontData.Name = "Tahoma";
            this.checkEditorSelectAll.Appearance = appearance8;
            this.checkEditorSelectAll.Checked = true;
            this.checkEditorSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEditorSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkEditorSelectAll.Location = new System.Drawing.Point(0, 0);
            this.checkEditorSelectAll.Name = "checkEditorSelectAll";
            this.checkEditorSelectAll.Size = new System.Drawing.Size(182, 21);
            this.checkEditorSelectAll.TabIndex = 8;
            this.checkEditorSelectAll.Text = "All";
            this.checkEditorSelectAll.CheckedChanged += new System.EventHandler(this.checkEditorSelectAll_CheckedChanged);
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // pictureBoxValidation
            // 
            this.pictureBoxValidation.BorderShadowColor = Color.Empty;
            this.pictureBoxValidation.Location = new System.Drawing.Point(37, 1);
            this.pictureBoxValidation.Name = "pictureBoxValidation";
            this.pictureBoxValidation.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxValidation.TabIndex = 16;
            ultraToolTipInfo5.ToolTipText = "You need to choose at \r\nleast one item from the list.";
            this.toolTipManager.SetUltraToolTip(this.pictureBoxValidation, ultraToolTipInfo5);
            this.pictureBoxValidation.Visible = false;
            // 
            // MultiSelectFlowProductFeaturesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxValidation);
            this.Controls.Add(this.panelControls);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.checkEditorSelectAll);
            this.Name = "MultiSelectFlowProductFeaturesControl";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
