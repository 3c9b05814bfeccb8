/*
 * Shows one check box per row of a FilterDocument table, each bound to the row's Selected column,
 * under an "All" box that both summarizes and drives them. OnCarrierListChanged shows and checks
 * the rows of the given carriers, unchecks and collapses the rest, and collapses repeated names so
 * each name is seen once. Items with an empty Name count as shown: button_CheckedChanged derives
 * the All state from them and copies one box's state to every box with the same text, while
 * checkEditorSelectAll_CheckedChanged pushes All down to them. The shared _holdProcessing flag
 * keeps these handlers from re-entering each other.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static ValnoLia.CRM.Contract.CRMFilters;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    ///Flow control filtering by using check box controls. 
    /// </summary>
    public partial class MultiSelectFlowFilteredCheckControl : FilterControlBase
    {
        /// <summary>
        /// Re-entrancy guard: while it is true, both check handlers return at once, so Checked
        /// changes made in code do not set off further syncing.
        /// </summary>
        private bool _holdProcessing;
        /// <summary>
        /// Name given to items of hidden carriers. Shown items have an empty Name, and only those
        /// take part in the All logic.
        /// </summary>
        private const string _NullString = "n";
        /// <summary>
        /// CTor.
        /// </summary>
        public MultiSelectFlowFilteredCheckControl()
        {
            InitializeComponent();
            this.pictureBoxValidation.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
        }

        #region FilterControlBase
        public override void OnInitialize(FilterDocument document, string table)
        {
            base.OnInitialize(document, table);
            try
            {
                panelControls.Visible = false;
                
                // The old editors are copied out before Clear so they can still be disposed
                // afterwards. Their bindings are dropped first so they stop writing to rows of the
                // previous table.
                Control[] oldControls = new Control[panelControls.Controls.Count];
                panelControls.Controls.CopyTo(oldControls, 0);
                foreach (Control c in panelControls.Controls)
                    c.DataBindings.Clear();
                panelControls.Controls.Clear();
                foreach (Control c in oldControls)
                    c.Dispose();

                var controlsForAdd = new List<Control>();
                foreach (DataRow row in document.Tables[table].Rows)
                {
                    UltraCheckEditor item = new UltraCheckEditor();
                    item.Location = new Point(0, 0);
                    item.Name = row["Name"].ToString();
                    item.Size = new System.Drawing.Size(170, 17);
                    item.Text = row["Name"].ToString();
                    // Tag keeps the CarrierID, which ShowCarrier unboxes and matches against.
                    item.Tag = row["CarrierID"];
                    item.TabStop = true;
                    item.Dock = DockStyle.Top;
                    // Checked is written back to the row's Selected column as soon as it changes.
                    item.DataBindings.Add("Checked", row, "Selected", false, DataSourceUpdateMode.OnPropertyChanged);
                    item.CheckedChanged += new EventHandler(button_CheckedChanged);
                    item.Visible = true;
                    // An empty Name marks the new item as shown, so the All logic counts it before
                    // any carrier list is applied.
                    item.Name = item.Visible ? string.Empty : null;
                    controlsForAdd.Add(item);
                }

                #region [ Wrong order of plans in Report Builder Screen ]
                /* In SqlClient XAction, dataset table containes values in ascended order, 
                 * but SqlDataReader::Read() returns data in descended order(maybe).
                 * Therefore controls will be in ascended order if we do reverce of controlsForAdd
                 */
                controlsForAdd.Reverse();
                #endregion

                // With DockStyle.Top, the last control in the collection is placed topmost, so
                // after the reverse the table's first row appears first.
                panelControls.Controls.AddRange(controlsForAdd.ToArray());
            }
            catch (Exception x)
            {
                WorkspaceCore.HandleException(x);
            }
            finally
            {
                // Runs even if building failed, so a failed rebuild still leaves the panel
                // visible, possibly empty.
                panelControls.Visible = true;
            }

            // The sender is not an editor and the args are EventArgs.Empty, so this only sets All.
            // For example, 3 rows with 2 Selected gives Indeterminate, and an empty table leaves
            // All checked.
            button_CheckedChanged(this, EventArgs.Empty);
        }

        public override bool OnValidate()
        {
            // Fails while All reports unchecked, which button_CheckedChanged sets when no shown
            // item is checked. The icon and tooltip shown here are hidden again by the next change
            // to All.
            if (!checkEditorSelectAll.Checked)
            {
                pictureBoxValidation.Visible = true;
                checkEditorSelectAll.Focus();
                toolTipManager.ShowToolTip(pictureBoxValidation, pictureBoxValidation.PointToScreen(Point.Empty));
                return false;
            }
            
            return true;
        }
        #endregion

        #region Events
        public void OnCarrierListChanged(List<int> carriers)
        {
            #region [ List of the HIDE CarrierID ]
            // Every carrier in FilterCarriers that is not in the given list gets hidden. A listed
            // ID that is missing from that table is still shown if an editor carries it as Tag.
            List<int> hideCarriersID = new List<int>(Document.FilterCarriers.Rows.Count);
            foreach (FilterCarriersRow row in Document.FilterCarriers.Rows)
            {
                if (!carriers.Contains(row.ID))
                    hideCarriersID.Add(row.ID);
            }

            #endregion

            DisableControlPaint(panelControls);
            // Holding processing keeps ShowCarrier's Checked changes from triggering an All sync
            // for each item; one sync follows after the loops.
            _holdProcessing = true;
            try
            {
                #region [ Hide checkControl by CarrierID ]
                foreach (int id in carriers)
                {
                    ShowCarrier(id, true);
                }
                foreach (int id in hideCarriersID)
                {
                    ShowCarrier(id, false);
                }
                #endregion

                #region [ Hide the same Ultra Controls ]
                // Example: A (carrier 1, "X"), B (carrier 2, "X") and C (carrier 3, "Y") with
                // carriers [1, 2]. C has Name "n" and collapses, A records "X", and B collapses as
                // a repeat. Only A is seen, yet B still has an empty Name and counts for All.
                List<string> tmp = new List<string>(panelControls.Controls.Count);
                foreach (Control c in panelControls.Controls)
                {
                    if (c is UltraCheckEditor)
                    {
                        UltraCheckEditor item = c as UltraCheckEditor;
                        if (item.Name.Length > 0)
                        {
                            // Height 0 and no tab stop hide the item from view without touching
                            // Visible, so it stays in the collection and in every loop over it.
                            item.Size = new Size(170, 0);
                            c.TabStop = false;
                        }
                        else if (AlreadyHas(tmp, item.Text))
                        {                 
                            item.Size = new Size(170, 0);
                            c.TabStop = false;
                        }
                        else
                        {
                            tmp.Add(item.Text);                                   
                        }                        
                    }
                }
                #endregion
            }
            catch (Exception x)
            {
                WorkspaceCore.HandleException(x);
            }
            finally
            {
                EnableControlPaint(panelControls);
                _holdProcessing = false;
            }

            // Skipped if the panel has no controls. Passing a real check box also copies that
            // item's state to every item sharing its text.
            if (panelControls.Controls.Count > 0)
                button_CheckedChanged(panelControls.Controls[0], new EventArgs());
        }

        /// <summary>
        /// Clear data.
        /// </summary>
        public override void OnClear()
        {
            try
            {
                checkEditorSelectAll.Checked = true;
                // Called directly because setting Checked raises no CheckedChanged when All was
                // already checked; either way, every shown item ends checked.
                checkEditorSelectAll_CheckedChanged(checkEditorSelectAll, EventArgs.Empty);               
            }
            catch (Exception x)
            {
                WorkspaceCore.HandleException(x);
            }
        }
        #endregion

        #region Protected  Functions
        private void ShowCarrier(int carrier_id, bool isShow)
        {
            foreach (Control c in panelControls.Controls)
            {
                if (c is UltraCheckEditor)
                {
                    UltraCheckEditor item = c as UltraCheckEditor;

                    // Unboxes the Tag set in OnInitialize. A matching item is restored to full
                    // size before the repeat pass may collapse it again, and its Checked follows
                    // isShow.
                    if ((int)c.Tag == carrier_id)
                    {
                        c.Visible = true;
                        c.Size = new Size(170, 17);
                        c.TabStop = true;
                        c.Name = isShow ? string.Empty : _NullString;
                        item.Checked = isShow;                      
                    }
                }
            }
        }

        /// <summary>
        /// Uses an ordinal, case-sensitive comparison, so "x" and "X" count as different names.
        /// </summary>
        private bool AlreadyHas(List<string> collection, string text)
        {
            foreach (string i in collection)
            {
                if (i.Equals(text))
                    return true;
            }
            return false;
        }
        #endregion

        #region Private functions
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            if (_holdProcessing)
                return;
            try
            {
                _holdProcessing = true;


                // Looks at shown items only: checkedAll ends false if any is unchecked, checkEmpty
                // ends false if any is checked, and checkedEmpty records whether any exist. With
                // none shown, All ends checked for EventArgs.Empty and unchecked for any other
                // args, because that comparison is by reference.
                bool checkedAll = true;
                bool checkEmpty = true;
                bool checkedEmpty = false;//controls with name string.Empty.
                foreach (Control c in panelControls.Controls)
                {
                    if (c is UltraCheckEditor && c.Name == string.Empty)
                    {
                        if ((c as UltraCheckEditor).Checked)
                            checkEmpty = false;
                        else checkedAll = false;
                        checkedEmpty = true;
                    }
                }

                if (!checkedEmpty && e != EventArgs.Empty)
                    checkedAll = false;

                // Example: 3 shown items with 2 checked leaves both flags false, so All goes
                // Indeterminate. Setting All here runs its handler, which only hides the warning
                // because processing is held.
                if (checkedAll)
                    checkEditorSelectAll.Checked = true;
                else if (checkEmpty)
                    checkEditorSelectAll.Checked = false;
                else
                    checkEditorSelectAll.CheckState = CheckState.Indeterminate;

                UltraCheckEditor control;
                if ((control = sender as UltraCheckEditor) != null)
                {
                    foreach (Control c in (panelControls.Controls))
                    {
                        if ((c is UltraCheckEditor) && c.Text.Equals(control.Text))
                        {
                            (c as UltraCheckEditor).Checked = control.Checked;
                        }
                    }
                }
            }
            catch (Exception x)
            {
                WorkspaceCore.HandleException(x);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

        private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // The warning is cleared before the guard, so even changes to All made by
            // button_CheckedChanged hide it.
            pictureBoxValidation.Visible = false;
            toolTipManager.HideToolTip();

            if (_holdProcessing)
                return;

            try
            {
                _holdProcessing = true;

                bool isChecked = checkEditorSelectAll.Checked;

                // Items of hidden carriers (Name "n") keep their state. Collapsed repeats still
                // have an empty Name and follow All.
                foreach (Control c in panelControls.Controls)
                {
                    if (c is UltraCheckEditor && c.Name == string.Empty)
                        (c as UltraCheckEditor).Checked = isChecked;
                }

            }
            catch (Exception x)
            {
                WorkspaceCore.HandleException(x);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

        private void checkEditorSelectAll_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F11)
            {
                _holdProcessing = true;
                _holdProcessing = false;
            }
        }

        private bool HasTheSameName(Control.ControlCollection controls, string name)
        {
            foreach (Control c in controls)
            {
                if (c.Name == name)
                    return true;
            }
            return false;
        }
        #endregion
    }
}
