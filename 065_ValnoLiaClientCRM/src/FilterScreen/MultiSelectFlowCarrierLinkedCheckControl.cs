/*
 * Builds a scrolling list of check boxes, one per row of a filter table, grouped under a header
 * for each run of rows that share a CarrierID. It also keeps an "All" check box in step with those
 * check boxes. Each check box is bound to its row's Selected column, so ticking it writes straight
 * to the data. OnInitialize must run first, because it builds the controls that
 * OnCarrierListChanged collapses or restores per carrier and that both check-change handlers scan.
 * The two handlers share _holdProcessing, so one handler setting check states does not set off the
 * other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolTip;
using static ValnoLia.CRM.Contract.CRMFilters;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// Filter control that allows to select multiple items grouped by Carrier
    /// </summary>
    public partial class MultiSelectFlowCarrierLinkedCheckControl : FilterControlBase
    {
        /// <summary>
        /// Set while either handler is changing check states; the other handler sees it and
        /// returns, which stops the two from feeding each other.
        /// </summary>
        private bool _holdProcessing;
        /// <summary>
        /// Kept from OnInitialize so that OnCarrierListChanged can read the carrier table.
        /// </summary>
        private FilterDocument _document;

        public MultiSelectFlowCarrierLinkedCheckControl()
        {
            InitializeComponent();
            pictureBoxValidation.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
        }

        public override void OnInitialize(FilterDocument document, string table)
        {
            base.OnInitialize(document, table);
            _document = document;

            try
            {
                // The panel stays hidden while the controls are rebuilt and is shown again in
                // finally, even if building fails part way.
                this.panelControls.Visible = false;

                // clear existing controls
                Control[] oldControls = new Control[this.panelControls.Controls.Count];
                // Bindings are dropped before the old controls are removed and disposed, so
                // calling OnInitialize again starts from an empty panel.
                this.panelControls.Controls.CopyTo(oldControls, 0);
                foreach (var control in oldControls)
                {
                    control.DataBindings.Clear();
                }
                this.panelControls.Controls.Clear();
                foreach (Control control in oldControls)
                {
                    control.Dispose();
                }

                List<Control> list = new List<Control>();
                int lastCarrierId = -1;

                // A new header is made each time CarrierID differs from the previous row, so rows
                // must arrive grouped by carrier; a carrier whose rows are split by another
                // carrier gets two headers.
                foreach (System.Data.DataRow row in document.Tables[table].Rows)
                {
                    // create new separator if carrier is differ from the previous one
                    int carrierId = (int)row["CarrierID"];
                    if (lastCarrierId != carrierId)
                    {
                        // find carrier in parent table
                        System.Data.DataRow[] carrier = Document.FilterCarriers.Select($"ID={carrierId}");

                        SeparatorControl separator = new SeparatorControl();
                        separator.Location = new System.Drawing.Point(0, 0);
                        separator.Name = Convert.ToString(carrier[0]["Name"]);
                        separator.Size = new System.Drawing.Size(170, 22);
                        separator.Text = separator.Name.Replace("&", "&&");
                        // ShowCarrier finds a carrier's group by this tag.
                        separator.Tag = carrierId;
                        separator.Dock = DockStyle.Top;
                        list.Add(separator);

                        lastCarrierId = carrierId;
                    }

                    // create check box
                    Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditor =
                        new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
                    checkEditor.Location = new System.Drawing.Point(0, 0);
                    checkEditor.Name = row["Name"].ToString();
                    checkEditor.Size = new System.Drawing.Size(170, 15);
                    checkEditor.Text = row["Name"].ToString();
                    checkEditor.Tag = row;
                    checkEditor.TabStop = true;
                    checkEditor.Dock = DockStyle.Top;
                    // OnPropertyChanged pushes each tick into the row's Selected field at once,
                    // rather than on validation.
                    checkEditor.DataBindings.Add("Checked", row, "Selected", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
                    checkEditor.CheckedChanged += button_CheckedChanged;
                    list.Add(checkEditor);
                }

                // Controls docked to Top are laid out in reverse of their collection order, so
                // reversing puts the first row at the top. It also means the collection runs from
                // the bottom of the panel upward, which ShowCarrier relies on by scanning from the
                // last index.
                list.Reverse(); // Revers due to sorting magic

                this.panelControls.Controls.AddRange(list.ToArray());
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
            finally
            {
                this.panelControls.Visible = true;
            }

            // Syncs the All box with the Selected values just loaded; this runs even after a
            // failure in the block above.
            button_CheckedChanged(this, EventArgs.Empty);
        }

        public override bool OnValidate()
        {
            // Validation fails only when the All box reports Checked as false; the warning icon
            // and its tooltip appear at the icon's screen position and stay until the All box
            // changes.
            if (!checkEditorSelectAll.Checked)
            {
                pictureBoxValidation.Visible = true;
                checkEditorSelectAll.Focus();
                toolTipManager.ShowToolTip(pictureBoxValidation, pictureBoxValidation.PointToScreen(System.Drawing.Point.Empty));
                return false;
            }

            return true;
        }

        public void OnCarrierListChanged(List<int> carriers)
        {
            try
            {
                this.DisableControlPaint(this.panelControls);

                // Every carrier row whose ID is not in the given list is collected for hiding.
                List<int> hideCarriers = new List<int>(_document.FilterCarriers.Rows.Count);
                // find carriers for hide
                foreach (FilterCarriersRow carrierRow in _document.FilterCarriers.Rows)
                {
                    if (!carriers.Contains(carrierRow.ID))
                    {
                        hideCarriers.Add(carrierRow.ID);
                    }
                }

                // Listed carriers are restored before the others are collapsed; painting is held
                // off for the whole pass and is always resumed in finally.
                foreach (int id in carriers)
                {
                    this.ShowCarrier(id, true);
                }

                foreach (int id in hideCarriers)
                {
                    this.ShowCarrier(id, false);
                }
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
            finally
            {
                this.EnableControlPaint(this.panelControls);
            }
        }

        public override void OnClear()
        {
            try
            {
                // The handler is also called directly, so every visible item is ticked even when
                // the All box was already checked and setting it raises no change.
                checkEditorSelectAll.Checked = true;
                checkEditorSelectAll_CheckedChanged(checkEditorSelectAll, EventArgs.Empty);
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }

        #region Private methods

        /// <summary>
        /// Show\Collapse carrier
        /// </summary>
        /// <param name="carrier_id"></param>
        /// <param name="isShow"></param>
        private void ShowCarrier(int carrier_id, bool isShow)
        {
            // Becomes true at the header of the wanted carrier; after that, each check box the
            // scan meets is treated as part of that group.
            bool Coincided = false;

            // Scanning from the last index walks the panel top to bottom (see the reverse in
            // OnInitialize), so a group's header is met before its check boxes.
            for (int i = this.panelControls.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = this.panelControls.Controls[i];
                if (ctrl is SeparatorControl)
                {
                    SeparatorControl separator = ctrl as SeparatorControl;

                    // The first different header after the match ends the group, so only the first
                    // run for this carrier, counted from the top, is changed.
                    if (Coincided && ((int)separator.Tag != carrier_id))
                    {
                        break;
                    }

                    if ((int)separator.Tag == carrier_id)
                    {
                        // Collapsing uses a height of 0 rather than Visible, and Name is set to
                        // empty or null, so the name given at creation is overwritten either way.
                        ctrl.Height = isShow ? 22 : 0;
                        ctrl.Name = isShow ? string.Empty : null;
                        Coincided = true;
                    }
                }
                else if (Coincided && ctrl is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                {
                    // When showing, any check box whose Visible is false is ticked.
                    if (isShow)
                        if (!(ctrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Visible)
                            (ctrl as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked = isShow;
                    ctrl.Height = isShow ? 15 : 0;
                    ctrl.Name = isShow ? string.Empty : null;
                }
            }
        }

        #endregion

        #region Control events

        private void button_CheckedChanged(object sender, EventArgs e)
        {
            // Returns at once while either handler is already changing states, for example for
            // each item that the All handler ticks.
            if (_holdProcessing)
                return;
            try
            {
                _holdProcessing = true;
                bool bAllChecked = true; // found checked
                bool bAllUnchecked = true; // found unchecked

                // Only visible check boxes count, and ShowCarrier changes just height and name, so
                // items of collapsed carriers are still counted. With no visible items both flags
                // stay true and All ends up checked. For example, with three visible items and two
                // ticked, both flags are cleared and All becomes Indeterminate.
                foreach (Control control in this.panelControls.Controls)
                {
                    if (control is Infragistics.Win.UltraWinEditors.UltraCheckEditor && control.Visible)
                    {
                        if ((control as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked == true)
                        {
                            bAllUnchecked = false;
                        }
                        else
                        {
                            bAllChecked = false;
                        }
                    }
                }

                if (bAllChecked)
                {
                    // all checked
                    checkEditorSelectAll.Checked = true;
                }
                else if (bAllUnchecked)
                {
                    // all unchecked
                    checkEditorSelectAll.Checked = false;
                }
                else
                {
                    // there are checked and unchecked items
                    checkEditorSelectAll.CheckState = CheckState.Indeterminate;
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

        private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // The warning from OnValidate is cleared on every change, even when the change comes
            // from button_CheckedChanged.
            pictureBoxValidation.Visible = false;
            toolTipManager.HideToolTip();

            // I need flag _holdProcessing because button_CheckedChanged may be run due to user actions
            if (_holdProcessing)
                return;
            try
            {
                _holdProcessing = true;
                // Each item set below raises button_CheckedChanged, which returns early because
                // the flag is set; the bound rows' Selected values update through the binding.
                bool value = checkEditorSelectAll.Checked;
                foreach (Control control in this.panelControls.Controls)
                {
                    // to be sure that edit box not contains "Intedeterminated state"
                    if (control.Visible && control is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                    {
                        (control as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked = value;
                    }
                }
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
            finally
            {
                _holdProcessing = false;
            }
        } 
        #endregion
    }
}
