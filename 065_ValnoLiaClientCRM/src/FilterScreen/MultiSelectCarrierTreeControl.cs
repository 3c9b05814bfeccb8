/*
 * Shows carriers and their carrier plans as a two-level grid with a checkbox column, with an "All"
 * check box above it. OnInitialize binds the grid to a document table and keeps only the carrier
 * and plan bands visible. A click first commits pending edits in MouseDown. CellChange then passes
 * the new state down to a carrier's plans or up from a plan to its carrier, raises
 * CarrierListChanged with the selected carrier IDs, and resyncs the "All" box. The shared
 * _holdProcessing flag stops these handlers from reacting to values they set themselves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

#pragma warning disable 1591

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// MultiSelectCarrierTreeControl is a user control used for multi-selecting carriers
    /// in a tree-like structure, where carriers can have carrier plans ordinating with them.
    /// 
    /// The user has the option to select or deselect all carriers and carrier plans.
    /// 
    /// When a carrier is selected/deselected, all its carrier plans are selected/deselected.
    /// If all carrier plans of a carrier are selected/deselected, the carrier is selected/deselected,
    /// otherwise the carrier is selected when at least one of its carrier plans is selected.
    /// </summary>
    public class MultiSelectCarrierTreeControl : FilterControlBase
    {
        /// <summary>
        /// Re-entry guard used by every handler and by CheckAllButton. It is set inside try and
        /// cleared in finally, so an exception cannot leave the control stuck ignoring input.
        /// </summary>
        private bool _holdProcessing;

        private IContainer components;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorSelectAll;
        private UltraGrid gridCarriers;
        private System.Windows.Forms.Timer timer1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidation;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager toolTipManager;

        /// <summary>
        /// Delegate type for a carrier list changed event.
        /// </summary>
        /// <param name="carriers"></param>
        public delegate void CarrierListChangedDelegate(List<int> carriers);

        /// <summary>
        /// Carrier list changed event.
        /// </summary>
        public event CarrierListChangedDelegate CarrierListChanged;


        /// <summary>
        /// Called when the FliterScreen gets initialized.
        /// </summary>
        /// <param name="document">FilterDocument object</param>
        /// <param name="table">Table name</param>
        public override void OnInitialize(FilterDocument document, string table)
        {
            base.OnInitialize(document, table);

            // The grid builds its bands from the table and its relations. "FilterCarriers" is the
            // root band and "Carriers_CarrierPlans" its child band, and every handler looks rows
            // up by these two keys.
            gridCarriers.DataSource = document.Tables[table];
            for (int i = 0; i < gridCarriers.DisplayLayout.Bands.Count; i++)
            {
                UltraGridBand band = gridCarriers.DisplayLayout.Bands[i];
                switch (band.Key)
                {
                    case "FilterCarriers":
                    case "Carriers_CarrierPlans":
                        FormatBand(band);
                        break;

                    default:
                        band.Hidden = true;
                        break;
                }
            }

            // With this handler attached, CarrierListChanged is non-null, so
            // FireCarrierListChanged always builds the ID list after initialization.
            CarrierListChanged += MultiSelectCarrierTreeControl_CarrierListChanged;
        }

        private void MultiSelectCarrierTreeControl_CarrierListChanged(List<int> carriers)
        {
            foreach (var carrierId in carriers)
            {
            }
        }

        /// <summary>
        /// Informs the subscribers.
        /// </summary>
        public void InformSubscribers()
        {
            // Lets outside code push the current selection without any user action.
            FireCarrierListChanged();
        }

        #region Validate/Clear

        /// <summary>
        /// Called when the FliterScreen gets validated.
        /// </summary>
        public override bool OnValidate()
        {
            // Validation passes only while the "All" box reports Checked. On failure the warning
            // icon and its tooltip are shown next to the box.
            if (!checkEditorSelectAll.Checked)
            {
                pictureBoxValidation.Visible = true;
                checkEditorSelectAll.Focus();
                toolTipManager.ShowToolTip(pictureBoxValidation, pictureBoxValidation.PointToScreen(Point.Empty));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Called when the FliterScreen gets cleared.
        /// </summary>
        public override void OnClear()
        {
            try
            {
                // Setting Checked raises CheckedChanged only if the value actually changes. The
                // direct call below makes sure every row is reselected even when the box was
                // already checked.
                checkEditorSelectAll.Checked = true;
                checkEditorSelectAll_CheckedChanged(checkEditorSelectAll, EventArgs.Empty);
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }


        #endregion Validate/Clear

        #region Events

        private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the guard, so any change to the box hides the validation warning,
            // including the changes CheckAllButton makes.
            pictureBoxValidation.Visible = false;
            toolTipManager.HideToolTip();

            // When CheckAllButton sets Checked or CheckState, this handler fires but stops here,
            // so syncing the box does not overwrite the user's row choices.
            if(_holdProcessing)
                return;

            try
            {
                _holdProcessing = true;
                bool _select = checkEditorSelectAll.Checked;

                foreach (UltraGridRow r in gridCarriers.Rows)
                {
                    r.Cells["Selected"].Value = _select;
                    foreach (UltraGridRow r2 in r.ChildBands["Carriers_CarrierPlans"].Rows)
                    {
                        r2.Cells["Selected"].Value = _select;
                    }
                }
                // Raised once, after every carrier and plan row has been set.
                FireCarrierListChanged();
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

        /// <summary>
        /// The code treats e.Cell.Value as the value before the click, so the new state is always
        /// taken as its negation.
        /// </summary>
        private void gridCarriers_CellChange(object sender, CellEventArgs e)
        {
            if (_holdProcessing)
                return;

            try
            {
                _holdProcessing = true;
                Application.DoEvents();
                switch (e.Cell.Row.Band.Key)
                {
                    case "FilterCarriers":
                        // A carrier row was toggled, so each of its plans takes the carrier's new
                        // state. For example, if the carrier was true and is clicked, every plan
                        // becomes false.
                        foreach (UltraGridRow r2 in e.Cell.Row.ChildBands["Carriers_CarrierPlans"].Rows)
                        {
                            r2.Cells["Selected"].Value = !((bool)e.Cell.Value);
                        }
                        FireCarrierListChanged();
                        break;

                    case "Carriers_CarrierPlans":
                        bool _allSelected = true;
                        bool _allDeselected = true;
                        bool _foundSelected = false;
                        // A plan row was toggled. The loop walks all plans of the same carrier
                        // from the first one, using the clicked row's new state in place of its
                        // stored value.
                        UltraGridRow r = e.Cell.Row.GetSibling(SiblingRow.First);
                        while (r != null)
                        {
                            bool _selectedChild;

                            if (r == e.Cell.Row)
                            {
                                _selectedChild = !((bool)e.Cell.Value);
                            }
                            else
                            {
                                _selectedChild = ((bool)r.Cells["Selected"].Value);
                            }

                            if (_selectedChild)
                            {
                                _foundSelected = true;
                            }

                            if (_selectedChild)
                            {
                                _allDeselected = false;
                            }
                            else
                            {
                                _allSelected = false;
                            }
                            r = r.GetSibling(SiblingRow.Next);
                        }

                        // True when all plans end in the same state, and then the carrier takes
                        // that state. Example: plans true, true, false; the user selects the
                        // third, all are now true, so the carrier becomes true. In a mixed result
                        // at least one plan is selected, so the branch below sets the carrier to
                        // true. Example: true, false, false stays mixed, so the carrier is true.
                        if ((_allSelected && !_allDeselected) || (!_allSelected && _allDeselected))
                        {
                            e.Cell.Row.ParentRow.Cells["Selected"].Value = !((bool)e.Cell.Value);
                        }
                        else if (_foundSelected)
                        {
                            e.Cell.Row.ParentRow.Cells["Selected"].Value = true;
                        }
                        FireCarrierListChanged();
                        break;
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
            // Called after finally has cleared the guard, because CheckAllButton returns at once
            // while the guard is set.
            CheckAllButton();
        }

        /// <summary>
        /// Leaves edit mode and commits the row before the click is handled. This way the values
        /// read later from other rows include earlier edits.
        /// </summary>
        private void gridCarriers_MouseDown(object sender, MouseEventArgs e)
        {
            Application.DoEvents();
            gridCarriers.PerformAction(UltraGridAction.ExitEditMode);
            gridCarriers.UpdateData();
            gridCarriers.PerformAction(UltraGridAction.CommitRow);
            Application.DoEvents();
        }

        #endregion Events

        #region Helpers

        /// <summary>
        /// Scans every carrier and plan row. The "All" box becomes checked if all are selected,
        /// unchecked if none are, and indeterminate otherwise. On an empty grid both flags stay
        /// true, so the box ends checked.
        /// </summary>
        private void CheckAllButton()
        {
            if (_holdProcessing)
                return;

            // The grid writes to its source only on row change or lost focus, so pending cell
            // edits are pushed explicitly before they are read.
            gridCarriers.UpdateData();

            try
            {
                // The assignments below raise CheckedChanged. The guard makes that handler return
                // early instead of applying the new state to every row.
                _holdProcessing = true;
                bool _selectAll = true;
                bool _deselectAll = true;

                foreach (UltraGridRow r in gridCarriers.Rows)
                {
                    if ((bool)r.Cells["Selected"].Value)
                    {
                        _deselectAll = false;
                    }
                    else
                    {
                        _selectAll = false;
                    }

                    foreach (UltraGridRow r2 in r.ChildBands["Carriers_CarrierPlans"].Rows)
                    {
                        if ((bool)r2.Cells["Selected"].Value)
                        {
                            _deselectAll = false;
                        }
                        else
                        {
                            _selectAll = false;
                        }
                    }
                }
                if (_selectAll)
                {
                    checkEditorSelectAll.Checked = true;
                }
                else if (_deselectAll)
                {
                    checkEditorSelectAll.Checked = false;
                }
                else
                {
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

        /// <summary>
        /// Applied to both visible bands. The checkbox column comes first at a fixed 17 pixels and
        /// the name second. Clicking a name selects the row instead of editing the text, and all
        /// other columns are hidden. Both bands must have a boolean "Selected" column, because the
        /// handlers cast it to bool.
        /// </summary>
        private void FormatBand(UltraGridBand band)
        {
            band.ColHeadersVisible = false;
            foreach (UltraGridColumn col in band.Columns)
            {
                switch (col.Key)
                {
                    case "Selected":
                        col.Header.VisiblePosition = 0;
                        col.MinWidth = 17;
                        col.Width = 17;
                        col.Style = ColumnStyle.CheckBox;
                        break;
                    case "Name":
                        col.Header.VisiblePosition = 1;
                        col.CellClickAction = CellClickAction.RowSelect;
                        break;
                    default:
                        col.Hidden = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Commits pending edits, then collects the "ID" of each root carrier row whose Selected
        /// cell is true. Plan rows are not included. Because a carrier is selected when any of its
        /// plans is, partly selected carriers are listed too.
        /// </summary>
        private void FireCarrierListChanged()
        {
            gridCarriers.UpdateData();
            gridCarriers.PerformAction(UltraGridAction.CommitRow);
            Application.DoEvents();

            if (CarrierListChanged != null)
            {
                List<int> carriers = new List<int>();
                foreach (UltraGridRow r in gridCarriers.Rows)
                {
                    if ((bool)r.Cells["Selected"].Value)
                        carriers.Add((int)r.Cells["ID"].Value);
                }
                CarrierListChanged(carriers);
            }
        }

        #endregion Helpers

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiSelectCarrierTreeControl"/> class.
        /// </summary>
        public MultiSelectCarrierTreeControl()
        {
            InitializeComponent();
            // Loads the icon shown by OnValidate when validation fails.
            pictureBoxValidation.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Constructor

        #region Component Designer generated code

        /// <summary>
        /// The "All" box starts checked. The tooltip attached to the validation icon is the one
        /// OnValidate displays. The grid's UpdateMode is the reason the handlers call UpdateData
        /// themselves.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("You need to choose at \r\nleast one item from the list.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.gridCarriers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBoxValidation = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridCarriers)).BeginInit();
            this.SuspendLayout();
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(182, 2);
            this.labelLine.TabIndex = 7;
            // 
            // checkEditorSelectAll
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Tahoma";
            this.checkEditorSelectAll.Appearance = appearance1;
            this.checkEditorSelectAll.Checked = true;
            this.checkEditorSelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkEditorSelectAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkEditorSelectAll.Location = new System.Drawing.Point(0, 0);
            this.checkEditorSelectAll.Name = "checkEditorSelectAll";
            this.checkEditorSelectAll.Size = new System.Drawing.Size(182, 21);
            this.checkEditorSelectAll.TabIndex = 6;
            this.checkEditorSelectAll.Text = "All";
            this.checkEditorSelectAll.CheckedChanged += new System.EventHandler(this.checkEditorSelectAll_CheckedChanged);
            // 
            // gridCarriers
            // 
            this.gridCarriers.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridBand1.ColHeadersVisible = false;
            this.gridCarriers.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.gridCarriers.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.gridCarriers.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gridCarriers.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridCarriers.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridCarriers.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridCarriers.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridCarriers.DisplayLayout.MaxColScrollRegions = 1;
            this.gridCarriers.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridCarriers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridCarriers.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridCarriers.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance5.BackColor = System.Drawing.SystemColors.Control;
            this.gridCarriers.DisplayLayout.Override.CellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            this.gridCarriers.DisplayLayout.Override.RowAppearance = appearance6;
            this.gridCarriers.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridCarriers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridCarriers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCarriers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCarriers.Location = new System.Drawing.Point(0, 23);
            this.gridCarriers.Name = "gridCarriers";
            this.gridCarriers.Size = new System.Drawing.Size(182, 144);
            this.gridCarriers.TabIndex = 8;
            this.gridCarriers.Text = "ultraGrid1";
            this.gridCarriers.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnRowChangeOrLostFocus;
            this.gridCarriers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridCarriers_MouseDown);
            this.gridCarriers.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridCarriers_CellChange);
            // 
            // pictureBoxValidation
            // 
            this.pictureBoxValidation.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxValidation.Location = new System.Drawing.Point(37, 1);
            this.pictureBoxValidation.Name = "pictureBoxValidation";
            this.pictureBoxValidation.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxValidation.TabIndex = 16;
            ultraToolTipInfo1.ToolTipText = "You need to choose at \r\nleast one item from the list.";
            this.toolTipManager.SetUltraToolTip(this.pictureBoxValidation, ultraToolTipInfo1);
            this.pictureBoxValidation.Visible = false;
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // MultiSelectCarrierTreeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBoxValidation);
            this.Controls.Add(this.gridCarriers);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.checkEditorSelectAll);
            this.Name = "MultiSelectCarrierTreeControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridCarriers)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
