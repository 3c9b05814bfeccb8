/*
 * Shows one check box per row of a filter document table inside a scrolling panel, each box bound
 * to that row's Selected column. The All box on top acts as both a summary and a master switch.
 * button_CheckedChanged sets it to checked, unchecked or indeterminate from the visible boxes, and
 * checkEditorSelectAll_CheckedChanged pushes its value to every box. Both handlers share
 * _holdProcessing, so a change made by one does not set off the other. OnValidate fails when the
 * All box reports unchecked, and it shows a warning icon with its tooltip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;


namespace ValnoLia.Client.CRM.FilterScreen
{
    public partial class MultiSelectFlowCheckControl : FilterControlBase
    {
        /// <summary>
        /// True while either handler is updating boxes, so the events raised by those updates are
        /// ignored.
        /// </summary>
        bool _holdProcessing;

        #region constructors
        public MultiSelectFlowCheckControl()
        {
            InitializeComponent();
            // Loads the icon that OnValidate shows beside the All box.
            this.pictureBoxValidation.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
        }
        #endregion

        #region methods
        public override void OnInitialize(FilterDocument document, string table)
        {
            base.OnInitialize(document, table);

            try
            {
            	// The panel stays hidden while its boxes are rebuilt and is shown again in
            	// finally, even if the rebuild throws.
            	panelControls.Visible = false;
            	
            	// Old boxes are copied out, unbound from their rows and removed, and only then
            	// disposed from the copy, so disposal does not run over the live Controls
            	// collection.
            	Control[] oldControls = new Control[panelControls.Controls.Count];
            	panelControls.Controls.CopyTo(oldControls, 0);
            	foreach(Control cc in panelControls.Controls)
            	{
            		cc.DataBindings.Clear();
            	}
            	panelControls.Controls.Clear();
            	foreach(Control cc in oldControls)
            	{
            		cc.Dispose();
            	}
            	List<Control> lstButtons = new List<Control>();
            	
            	foreach (DataRow rr in document.Tables[table].Rows)
                {
                	Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
                	checkEditor.Location = new Point(0,0);
                	checkEditor.Name = rr["Name"].ToString();
                	checkEditor.Size = new Size(170,15);
                	checkEditor.Text = rr["Name"].ToString();
                	checkEditor.Tag = rr;
                	checkEditor.TabStop = true;
                	
                	checkEditor.Dock = DockStyle.Top;
                	
                	// Checked is bound to the row's Selected column and written back on every
                	// change, not only when the box loses focus.
                	checkEditor.DataBindings.Add("Checked", rr, "Selected", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
                	checkEditor.CheckedChanged += new EventHandler(button_CheckedChanged);	
                	lstButtons.Add(checkEditor);
                }
            	// Top-docked controls stack with the last one in the collection at the top, so the
            	// list is reversed to show the rows in table order from top to bottom.
            	lstButtons.Reverse();
            	panelControls.Controls.AddRange(lstButtons.ToArray());
            }
            catch (Exception exx)
            {
                WorkspaceCore.HandleException(exx);
            }
            finally
            {
            	panelControls.Visible = true;
            }
        	// Sets the All box from the initial Selected values once the boxes exist.
        	button_CheckedChanged(this, EventArgs.Empty);
        }

        public override bool OnValidate()
        {
            if (!checkEditorSelectAll.Checked)
            {
            	this.pictureBoxValidation.Visible = true;
            	// Focus moves to the All box and the tooltip appears at the warning icon. Both the
            	// icon and the tooltip are hidden again on the next change to the All box.
            	checkEditorSelectAll.Focus();
            	toolTipManager.ShowToolTip(pictureBoxValidation, pictureBoxValidation.PointToScreen(Point.Empty));
                return false;
            }
            return true;
        }

        public override void OnClear()
        {
            try
            {
            	// The handler is called directly as well, so every box is set even when setting
            	// Checked raises no change event.
            	checkEditorSelectAll.Checked = true;
                checkEditorSelectAll_CheckedChanged(this.checkEditorSelectAll, EventArgs.Empty);
            }
            catch (Exception exx)
            {
                WorkspaceCore.HandleException(exx);
            }
        }
        #endregion
        
        
        
        private void button_CheckedChanged(object sender, EventArgs e)
        {
        	if (_holdProcessing) return;
            try
            {
            	// The guard is set before the All box changes, so its handler does not push that
            	// state back onto every box.
            	_holdProcessing = true;
            	
            	// Only visible boxes are counted. For example, 3 boxes with 2 checked clear both
            	// flags and give Indeterminate. With no visible boxes, both flags stay true and
            	// All ends checked.
            	bool checkAll = true;
            	bool checkNone = true;
            	
            	foreach (Control cc in panelControls.Controls)
            	{
            		if (cc is Infragistics.Win.UltraWinEditors.UltraCheckEditor && cc.Visible)
            		{
            			if ((cc as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked)
            				checkNone = false;  
            			else checkAll = false;
            		}
            	}
            	
            	if (checkAll){
            		checkEditorSelectAll.Checked = true;
            	}
            	else if (checkNone){
            		checkEditorSelectAll.Checked = false;
            	}
            	else{
            		checkEditorSelectAll.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            	}
            }
            catch (Exception exx)
            {
                WorkspaceCore.HandleException(exx);
            }
            finally
            {
                _holdProcessing = false;
            }
        }
                	
        
        
        private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            // The warning is cleared before the guard check, so any change to the All box removes
            // it, even a change made by the summary.
            pictureBoxValidation.Visible = false;
        	toolTipManager.HideToolTip();
            if (_holdProcessing) return;
            try
            {
                _holdProcessing = true;
            	bool checkAll = this.checkEditorSelectAll.Checked;
                // Sets every box, visible or not. Each change writes through its binding to the
                // row and fires button_CheckedChanged, which the guard turns away.
                foreach (Control cc in panelControls.Controls)
            	{
                    if (cc is Infragistics.Win.UltraWinEditors.UltraCheckEditor)
                    {
                        (cc as Infragistics.Win.UltraWinEditors.UltraCheckEditor).Checked = checkAll;
                    }
            	}
            }
            catch (Exception exx)
            {
                WorkspaceCore.HandleException(exx);
            }
            finally
            {
                _holdProcessing = false;
            }
        }
        
    }
}
