/*
 * Builds a checkable list of locations from a filter table and keeps each row's Selected column,
 * the checks on its items and one "All" box in step. OnInitialize reads rows of LocationTypeID 5,
 * 1, 2, 3 and 4 into a five-level tree keyed by ParentID and adds an indented item per row to
 * panelTree; store rows (type 4) also get a flat item in panelGrid. Checking an item pushes the
 * same state to every descendant through the tree, then the "All" box is recomputed from the store
 * items in panelTree. The _holdProcessing flag stops the CheckedChanged events these updates raise
 * from running the handlers again. OnValidate fails when no store is checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Infragistics.Shared;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win.UltraWinToolTip;
using Common;

namespace ValnoLia.Client.CRM.FilterScreen
{
	/// <summary>
	/// Control to filter by locations.
	/// </summary>
	public class MultiSelectLocationsControl : FilterControlBase
    {
        /// <summary>
        /// Kept from OnInitialize.
        /// </summary>
        FilterDocument _document;
        DataTable _source;

        /// <summary>
        /// Mirror of the location hierarchy; each node holds its DataRow, and lookups go by the
        /// row's ID column.
        /// </summary>
        NodeTree<DataRow> _locations = NodeTree<DataRow>.NewTree() as NodeTree<DataRow>;

        /// <summary>
        /// True while one handler is changing checks, so the CheckedChanged events it sets off
        /// return at once instead of cascading.
        /// </summary>
        bool _holdProcessing;

		public MultiSelectLocationsControl()
		{
			InitializeComponent();
            // Image for the validation marker, which stays hidden until OnValidate fails.
            pictureBoxValidation.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
		}
		
		/// <summary>
		/// Initializes control data.
		/// </summary>
		/// <param name="document">Document with report memory tables.</param>
		/// <param name="table">Table name in report memory document.</param>
		public override void OnInitialize(FilterDocument document, string table)
		{
            _document = document;
            base.OnInitialize(document, table);
            _source = document.Tables[table];

            INode<DataRow> nAdmin = null;
			INode<DataRow> nFranchises = null;
			INode<DataRow> nSubFranchises = null;
			INode<DataRow> nMarkets = null;

            // Only type 5 rows start a branch; rows whose ParentID chain does not reach one get no
            // tree node and no panelTree item.
            foreach (DataRow row in _source.Rows) // Add tree nodes
            {
                if (((int)row["LocationTypeID"]) == 5)
                {
                    nAdmin = _locations.Root.AddChild(row);
                    AddLocationItem(panelTree, row);

					// Each level is picked by type and parent ID, so items go into panelTree in
					// depth-first order, for example a type 5 row, then its first type 1 row, that
					// row's type 2 rows, their markets and stores, before the next type 1 row.
					foreach (DataRow rowChild in _source.Select(string.Format("LocationTypeID = 1 AND ParentID = {0}", 
						(int)row["ID"])))
					{
						nFranchises = nAdmin.AddChild(rowChild);
						AddLocationItem(panelTree, rowChild);

						foreach (DataRow rowSubChild in _source.Select(string.Format("LocationTypeID = 2 AND ParentID = {0}",
							(int)rowChild["ID"])))
						{
							nSubFranchises = nFranchises.AddChild(rowSubChild);
							AddLocationItem(panelTree, rowSubChild);

							foreach (DataRow rowLevelChild in _source.Select(string.Format("LocationTypeID = 3 AND ParentID = {0}",
								(int)rowSubChild["ID"])))
							{
								nMarkets = nSubFranchises.AddChild(rowLevelChild);
								AddLocationItem(panelTree, rowLevelChild);

								foreach (DataRow rowStore in _source.Select(string.Format("LocationTypeID = 4 AND ParentID = {0}",
									(int)rowLevelChild["ID"])))
								{
									nMarkets.AddChild(rowStore);
									AddLocationItem(panelTree, rowStore);
								}
							}
						}
					}
                }
            }

            // Every store gets a flat item, including those outside the tree.
            foreach (DataRow row in _source.Select("LocationTypeID = 4"))// Add grid items
			{
				AddLocationItem(panelGrid, row);
			}			
			// Held so the "All" state set here does not push back onto the items.
			_holdProcessing = true;
			ChangeCheckAllStatus();
			_holdProcessing = false;
		}

        /// <summary>
        /// Clear all filter 
        /// </summary>
        public override void OnClear()
        {
            try
            {
                // Setting the value alone may raise no CheckedChanged, for example when the box is
                // already checked; the explicit call makes sure every item gets checked.
                checkEditorSelectAll.Checked = true;
                checkEditorSelectAll_CheckedChanged(checkEditorSelectAll, EventArgs.Empty);
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Tab 0 holds tabPageGrid, which hosts panelTree.
        /// </summary>
        private void radioButtonHierarchy_CheckedChanged(object sender, EventArgs e)
        {
            if (tabControl.Tabs.Count > 0)
            {
                tabControl.SelectedTab = tabControl.Tabs[0];
            }

            pictureBoxValidation.Visible = false;
        }

        private void radioButtonStores_CheckedChanged(object sender, EventArgs e)
        {
            if (tabControl.Tabs.Count > 0)
            {
                // Tab 1 holds tabPageTree, which hosts panelGrid.
                tabControl.SelectedTab = tabControl.Tabs[1];
            }

            pictureBoxValidation.Visible = false;
        }

        /// <summary>
        /// If its with last value, dont run is code 
        /// </summary>
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            // Also where the events raised by setting child items below stop.
            if (_holdProcessing) return;

            pictureBoxValidation.Visible = false;

            try
            {
                _holdProcessing = true;


                // On a non-CheckTreeControl sender the finally block still clears the flag.
                CheckTreeControl clickedControl = sender as CheckTreeControl;
                if (clickedControl == null)
                {
                    return;
                }

                clickedControl.Update();
                bool isChecked = clickedControl.Checked;

                // Descendants come from the tree and are matched to panelTree items, so a store
                // item has none and only its own state changes.
                foreach (CheckTreeControl childControl in GetChildContols(clickedControl))
                {
                    childControl.Checked = isChecked;
                }

                ChangeCheckAllStatus();
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

        private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            //If its with last value, dont run is code
            if (_holdProcessing) return;

			pictureBoxValidation.Visible = false;

            try
            {
                _holdProcessing = true;

                // Sets every panelTree item, hidden and uncheckable ones included, to the new
                // value of the box.
                foreach (Control item in panelTree.Controls)
                {
                    if (item is CheckTreeControl)
                    {
                        ((item as CheckTreeControl)).Checked = checkEditorSelectAll.Checked;
                    }
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
            finally
            {
                _holdProcessing = false;
            }
        }

		/// <summary>
		/// Creates one CheckTreeControl for a row, binds its Checked to the row's Selected column
		/// and routes its CheckedChanged to button_CheckedChanged.
		/// </summary>
		void AddLocationItem(Panel container, DataRow row)
		{
			CheckTreeControl item = new CheckTreeControl();
			item.Location = new Point(0, 0);
			item.Name = row["Name"].ToString();
			item.Size = new Size(200, 15);
			item.Text = row["Name"].ToString();
			item.Tag = row;
			item.TabStop = true;
            item.Dock = DockStyle.Top;

            if (container == panelTree)
            {
                // Indent grows with type: type 1 gets 0, type 2 gets 1, type 3 gets 2 and type 4
                // gets 3.
                item.LeftPadding = ((int)row["LocationTypeID"]) - 1;
                // In the tree only stores carry a checkbox; every item in the flat list does.
                item.IsCheck = ((int)row["LocationTypeID"]) == 4;
            }
            else
            {
                item.LeftPadding = 0;
                item.IsCheck = true;
            }
            

			item.DataBindings.Add("Checked", row, "Selected", false, DataSourceUpdateMode.OnPropertyChanged);

			item.CheckedChanged += new EventHandler(button_CheckedChanged);

			container.Controls.Add(item);
            // With Dock Top, putting each new item at index 0 docks it below the ones added
            // earlier, so items show in the order they are added.
            container.Controls.SetChildIndex(item, 0);

            if ((int)row["LocationTypeID"] == 5)
            {
                // Type 5 rows are tree roots but are not shown.
                item.Visible = false;
            }
		}

        /// <summary>
        /// Collects the panelTree items of every node under the one for baseControl's row; empty
        /// when that row has no tree node.
        /// </summary>
        List<CheckTreeControl> GetChildContols(CheckTreeControl baseControl)
        {
            List<CheckTreeControl> controls = new List<CheckTreeControl>(this.panelTree.Controls.Count);
            DataRow row = baseControl.Tag as DataRow;
            NodeTree<DataRow> node = GetThreeNodeForRow(row);
            if (node == null)
            {
                return controls;
            }

            foreach (NodeTree<DataRow> child in node.AllChildren.Nodes)
            {
                controls.Add(GetControlForRow(child.Data));
            }

            return controls;
        }

        /// <summary>
        /// Linear search of panelTree by ID; null when no item there matches.
        /// </summary>
        CheckTreeControl GetControlForRow(DataRow row)
        {
            foreach (Control control in panelTree.Controls)
            {
                if (control is CheckTreeControl && (control.Tag as DataRow)["ID"].Equals(row["ID"]))
                {
                    return control as CheckTreeControl;
                }
            }

            return null;
        }

        /// <summary>
        /// Linear search of all tree nodes by ID; null for rows that were not put in the tree.
        /// </summary>
        NodeTree<DataRow> GetThreeNodeForRow(DataRow row)
        {
            foreach (NodeTree<DataRow> node in _locations.Root.AllChildren.Nodes)
            {
                if (node.Data["ID"].Equals(row["ID"]))
                {
                    return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the "All" box from the store items in panelTree only: all checked gives Checked,
        /// none checked gives Unchecked, a mix gives Indeterminate.
        /// </summary>
        void ChangeCheckAllStatus()
        {
            bool allChecked = true;
            bool allUnchecked = true;

            // Lets pending window messages run before the check states are read.
            Application.DoEvents();

            try
            {
                foreach (Control control in panelTree.Controls)
                {
                    if (control is CheckTreeControl && (int)(control.Tag as DataRow)["LocationTypeID"] == 4)
                    {
                        if ((control as CheckTreeControl).Checked)
                        {
                            allUnchecked = false;
                        }
                        else
                        {
                            allChecked = false;
                        }
                    }
                }

                // Example: with 3 stores and 2 checked, both flags are false, so the box turns
                // Indeterminate.
                if (!allChecked && !allUnchecked)
                {
                    checkEditorSelectAll.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    // With no store items both flags stay true, so the box is set checked and then
                    // unchecked, ending Unchecked and failing OnValidate.
                    if (allChecked)
                    {
                        checkEditorSelectAll.Checked = true;
                    }
                    if (allUnchecked)
                    {
                        checkEditorSelectAll.Checked = false;
                    }
                }
            }
            catch (Exception exc)
            {
                WorkspaceCore.HandleException(exc);
            }
        }

        /// <summary>
        /// Validates current control.
        /// </summary>
        /// <returns>True, if all data selected.</returns>
        public override bool OnValidate()
        {
            // Fails only when no store is selected; indeterminate means some stores are
            // selected.
            if (checkEditorSelectAll.CheckState == CheckState.Unchecked)
			{
				// Shows the marker and its tooltip at the marker's screen position; any check
				// handler or a switch between the two views hides it again.
				pictureBoxValidation.Visible = true;
				checkEditorSelectAll.Focus();
				toolTipManager.ShowToolTip(pictureBoxValidation, pictureBoxValidation.PointToScreen(Point.Empty));
				return false;
			}
            return true;
        }

		/// <summary>
		/// Clean resources after cotrol dispose.
		/// </summary>
		/// <param name="disposing">More then released resources, dispose flag.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component designer generated code
		/// <summary> 
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("You need to choose at \r\nleast one store.", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tabPageGrid = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelTree = new System.Windows.Forms.Panel();
            this.tabPageTree = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.panelSelector = new System.Windows.Forms.Panel();
            this.radioButtonStores = new System.Windows.Forms.RadioButton();
            this.radioButtonHierarchy = new System.Windows.Forms.RadioButton();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.tabSharedControlsPage = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.toolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.pictureBoxValidation = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.checkEditorSelectAll = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tabPageGrid.SuspendLayout();
            this.tabPageTree.SuspendLayout();
            this.panelSelector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageGrid
            // 
            this.tabPageGrid.Controls.Add(this.panelTree);
            this.tabPageGrid.Location = new System.Drawing.Point(0, 0);
            this.tabPageGrid.Name = "tabPageGrid";
            this.tabPageGrid.Size = new System.Drawing.Size(188, 144);
            // 
            // panelTree
            // 
            this.panelTree.AutoScroll = true;
            this.panelTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTree.Location = new System.Drawing.Point(0, 0);
            this.panelTree.Name = "panelTree";
            this.panelTree.Size = new System.Drawing.Size(188, 144);
            this.panelTree.TabIndex = 0;
            // 
            // tabPageTree
            // 
            this.tabPageTree.Controls.Add(this.panelGrid);
            this.tabPageTree.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageTree.Name = "tabPageTree";
            this.tabPageTree.Size = new System.Drawing.Size(188, 144);
            // 
            // panelGrid
            // 
            this.panelGrid.AutoScroll = true;
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(0, 0);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(188, 144);
            this.panelGrid.TabIndex = 1;
            // 
            // panelSelector
            // 
            this.panelSelector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelector.Controls.Add(this.radioButtonStores);
            this.panelSelector.Controls.Add(this.radioButtonHierarchy);
            this.panelSelector.Location = new System.Drawing.Point(56, 3);
            this.panelSelector.Name = "panelSelector";
            this.panelSelector.Size = new System.Drawing.Size(129, 16);
            this.panelSelector.TabIndex = 1;
            // 
            // radioButtonStores
            // 
            this.radioButtonStores.AutoSize = true;
            this.radioButtonStores.Dock = System.Windows.Forms.DockStyle.Right;
            this.radioButtonStores.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonStores.Location = new System.Drawing.Point(11, 0);
            this.radioButtonStores.Name = "radioButtonStores";
            this.radioButtonStores.Size = new System.Drawing.Size(51, 16);
            this.radioButtonStores.TabIndex = 0;
            this.radioButtonStores.Text = "Stores";
            this.radioButtonStores.UseVisualStyleBackColor = false;
            this.radioButtonStores.CheckedChanged += new System.EventHandler(this.radioButtonStores_CheckedChanged);
            // 
            // radioButtonHierarchy
            // 
            this.radioButtonHierarchy.AutoSize = true;
            this.radioButtonHierarchy.Checked = true;
            this.radioButtonHierarchy.Dock = System.Windows.Forms.DockStyle.Right;
            this.radioButtonHierarchy.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.radioButtonHierarchy.Location = new System.Drawing.Point(62, 0);
            this.radioButtonHierarchy.Name = "radioButtonHierarchy";
            this.radioButtonHierarchy.Size = new System.Drawing.Size(67, 16);
            this.radioButtonHierarchy.TabIndex = 1;
            this.radioButtonHierarchy.TabStop = true;
            this.radioButtonHierarchy.Text = "Hierarchy";
            this.radioButtonHierarchy.UseVisualStyleBackColor = false;
            this.radioButtonHierarchy.CheckedChanged += new System.EventHandler(this.radioButtonHierarchy_CheckedChanged);
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point(0, 21);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(188, 2);
            this.labelLine.TabIndex = 3;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabSharedControlsPage);
            this.tabControl.Controls.Add(this.tabPageGrid);
            this.tabControl.Controls.Add(this.tabPageTree);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 23);
            this.tabControl.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.tabSharedControlsPage;
            this.tabControl.Size = new System.Drawing.Size(188, 144);
            this.tabControl.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.tabControl.TabIndex = 5;
            this.tabControl.TabPadding = new System.Drawing.Size(0, 0);
            this.tabControl.TabPageMargins.Bottom = 0;
            this.tabControl.TabPageMargins.Left = 0;
            this.tabControl.TabPageMargins.Right = 0;
            this.tabControl.TabPageMargins.Top = 0;
            ultraTab1.TabPage = this.tabPageGrid;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.tabPageTree;
            ultraTab2.Text = "tab2";
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // tabSharedControlsPage
            // 
            this.tabSharedControlsPage.Location = new System.Drawing.Point(-10000, -10000);
            this.tabSharedControlsPage.Name = "tabSharedControlsPage";
            this.tabSharedControlsPage.Size = new System.Drawing.Size(188, 144);
            // 
            // toolTipManager
            // 
            this.toolTipManager.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            // 
            // pictureBoxValidation
            // 
            this.pictureBoxValidation.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxValidation.Location = new System.Drawing.Point(38, 1);
            this.pictureBoxValidation.Name = "pictureBoxValidation";
            this.pictureBoxValidation.Size = new System.Drawing.Size(12, 16);
            this.pictureBoxValidation.TabIndex = 16;
            ultraToolTipInfo1.ToolTipText = "You need to choose at \r\nleast one store.";
            this.toolTipManager.SetUltraToolTip(this.pictureBoxValidation, ultraToolTipInfo1);
            this.pictureBoxValidation.Visible = false;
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
            this.checkEditorSelectAll.Size = new System.Drawing.Size(188, 21);
            this.checkEditorSelectAll.TabIndex = 2;
            this.checkEditorSelectAll.Text = "All";
            this.checkEditorSelectAll.CheckedChanged += new System.EventHandler(this.checkEditorSelectAll_CheckedChanged);
            // 
            // MultiSelectLocationsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panelSelector);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.checkEditorSelectAll);
            this.Controls.Add(this.pictureBoxValidation);
            this.Name = "MultiSelectLocationsControl";
            this.Size = new System.Drawing.Size(188, 167);
            this.tabPageGrid.ResumeLayout(false);
            this.tabPageTree.ResumeLayout(false);
            this.panelSelector.ResumeLayout(false);
            this.panelSelector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage tabSharedControlsPage;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageGrid;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageTree;
        /// <summary>
        /// Hosted on tabPageGrid, the first tab.
        /// </summary>
        private System.Windows.Forms.Panel panelTree;
        /// <summary>
        /// Hosted on tabPageTree, the second tab.
        /// </summary>
        private Panel panelGrid;
        private Panel panelSelector;
        private RadioButton radioButtonStores;
        private RadioButton radioButtonHierarchy;
        private UltraToolTipManager toolTipManager;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxValidation;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorSelectAll;
    }
}
