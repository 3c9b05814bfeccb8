using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;

namespace ValnoLia.Client.CRM.FilterScreen
{
    /// <summary>
    /// Control for multi-selecting sales people locations. The control gives to select locations from the tree or grid tab
    /// </summary>
    public partial class MultiSelectSalesPeopleLocationsControl : FilterControlBase
    {
        #region Fields

        private FilterDocument _document;
        private DataTable _source;
        private DataTable _salespeople;
        private bool _holdProcessing;
        /// <summary>
        /// The root holds continents. Below them come countries, regions, areas, stores, and then
        /// salespeople as leaves.
        /// </summary>
        private global::Common.NodeTree<DataRow> _locations = global::Common.NodeTree<DataRow>.NewTree() as global::Common.NodeTree<DataRow>;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of MultiSelectSalesPeopleLocationsControl
        /// </summary>
        public MultiSelectSalesPeopleLocationsControl()
        {
            InitializeComponent();
            // Loads the warning image shown next to the All box when validation fails.
            this.pictureBoxValidation.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
        }

        #endregion

        #region Overridden Methods

        /// <summary>
        /// Initializes the control with the specified data table
        /// </summary>
        /// <param name="document">The document</param>
        /// <param name="table">The table</param>
        public override void OnInitialize(FilterDocument document, string table)
        {
            // Get the document
            _document = document;
            // The base class is initialised before the tables are read from the document.
            base.OnInitialize(document, table);

            // Get the sales people table
            _salespeople = document.Tables[table];

            // Get the locations table
            _source = document.Tables[table].ParentRelations[0].ParentTable;

            // Build tree with the locations hierarchy
            global::Common.INode<DataRow> continent = null, country = null, region = null, store = null, currentStore = null;

            // Loop continents
            foreach (DataRow rowContinent in _source.Rows)
            {
                // Identify if the location is a continent
                if ((int)rowContinent["LocationTypeID"] == Literals.LOCATION_TYPE_CONTINENT)
                {
                    // Add the location to the tree
                    continent = _locations.Root.AddChild(rowContinent);
                    // Each tree level is added to the panel right after its parent, so the panel
                    // lists parents before children.
                    this.AddLocationItem(this.panelTree, rowContinent);

                    // Loop countries based on current location
                    foreach (DataRow rowCountry in _source.Select(string.Format(Literals.LITERAL_QUERY_COUNTRY, (int)rowContinent["ID"])))
                    {
                        // Add the location to the tree
                        country = continent.AddChild(rowCountry);
                        this.AddLocationItem(this.panelTree, rowCountry);

                        // Loop regions based on current country                    
                        foreach (DataRow rowRegion in _source.Select(string.Format(Literals.LITERAL_QUERY_REGION, (int)rowCountry["ID"])))
                        {
                            // Add the location to the tree
                            region = country.AddChild(rowRegion);
                            this.AddLocationItem(this.panelTree, rowRegion);

                            // Loop areas based on current region
                            foreach (DataRow rowArea in _source.Select(string.Format(Literals.LITERAL_QUERY_AREA, (int)rowRegion["ID"])))
                            {
                                // Add the location to the tree
                                store = region.AddChild(rowArea);
                                this.AddLocationItem(this.panelTree, rowArea);

                                // Loop stores based on current area
                                foreach (DataRow rowStore in _source.Select(string.Format(Literals.LITERAL_QUERY_STORE, (int)rowArea["ID"])))
                                {
                                    // Add the location to the tree
                                    currentStore = store.AddChild(rowStore);
                                    this.AddLocationItem(this.panelTree, rowStore);

                                    // Loop sales people based on current store
                                    foreach (DataRow rowSalesPerson in _salespeople.Select(string.Format(Literals.LITERAL_QUERY_SALESPERSON, (int)rowStore["ID"])))
                                    {
                                        // Add the sales person
                                        currentStore.AddChild(rowSalesPerson);                                        
                                        // Salespeople get padding 5, one step deeper than stores.
                                        this.AddSalesPeopleItem(this.panelTree, rowSalesPerson, 5);
                                    }
                                }
                            }
                        }
                    }
                }                
            }

            // Loop all stores
            foreach (DataRow rowStore in _source.Select(Literals.LITERAL_QUERY_ALL_STORES))
            {
                // Update the grid with the location
                this.AddLocationItem(this.panelGrid, rowStore);
                                
                // Loop sales people based on current store
                foreach (DataRow rowSalesPerson in _salespeople.Select(string.Format(Literals.LITERAL_QUERY_SALESPERSON, (int)rowStore["ID"])))
                {
                    // In the flat list, salespeople are indented one step under their store.
                    this.AddSalesPeopleItem(this.panelGrid, rowSalesPerson, 1);
                }
            }

            // Change the all status
            try
            {
                // The flag stays set while the All box is first synced. Otherwise setting it would
                // fire its handler and overwrite the loaded selection on every item.
                this._holdProcessing = true;
                this.ChangeCheckAllStatus();
            }
            finally
            {
                this._holdProcessing = false;
            }
        }

        /// <summary>
        /// Clears the selection by checking all items
        /// </summary>
        public override void OnClear()
        {
            try
            {
                // If the box is already checked, setting Checked raises no event. The handler is
                // called directly so every item is still ticked.
                checkEditorSelectAll.Checked = true;
                this.checkEditorSelectAll_CheckedChanged(this.checkEditorSelectAll, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        #endregion

		#region Events

		/// <summary>
		/// Event fired on radio button hierarchy checked changed
		/// </summary>
		/// <param name="sender">The object</param>
		/// <param name="e">The event</param>
		private void radioButtonHierarchy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.tabControl.Tabs.Count > 0)
            {
                // The first tab's page holds panelTree, the hierarchy view. The second holds
                // panelGrid, the flat store list.
                this.tabControl.SelectedTab = this.tabControl.Tabs[0];
            }
            // Switching views hides any earlier validation warning.
            this.pictureBoxValidation.Visible = false;
        }

        /// <summary>
        /// Event fired on radio button stores checked changed
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The event</param>
        private void radioButtonStores_CheckedChanged(object sender, EventArgs e)
        {
            if (this.tabControl.Tabs.Count > 0)
            {
                this.tabControl.SelectedTab = this.tabControl.Tabs[1];
            }
            this.pictureBoxValidation.Visible = false;
        }
		
        /// <summary>
        /// Event fired on button checked changed
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The event</param>
        private void button_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking children below sets their Checked, which raises this handler again for each
            // one. The flag stops that nested pass, so only the control the user clicked drives
            // the cascade.
            if (_holdProcessing)
                return;

            // Any change to the selection hides the validation icon.
            this.pictureBoxValidation.Visible = false;
            try
            {
                // The flag is set before the sender check, and the finally block clears it on
                // every path, including the early return.
                _holdProcessing = true;

                CheckTreeControl control = sender as CheckTreeControl;                
                if (control == null) return;

                // Repaints the clicked item before the children are updated.
                control.Update();

                // Change all the check status for the row completed
                bool newStatus = control.Checked;

                // Update child controls
                foreach (CheckTreeControl tempControl in this.GetChildContols(control))
                    tempControl.Checked = newStatus;

                // Update the Select all checkbox value
                this.ChangeCheckAllStatus();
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
        /// Event fired on check editor select all checked changed
        /// </summary>
        /// <param name="sender">The object</param>
        /// <param name="e">The event</param>
        private void checkEditorSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (_holdProcessing)
                return;

            // The validation icon is hidden for the same reason as in the item handler.
            this.pictureBoxValidation.Visible = false;
            try
            {
                _holdProcessing = true;
                                      
                // Only panelTree items are set here. Salesperson items write through their binding
                // to Selected.
                foreach (Control panelElement in this.panelTree.Controls)
                {
                    if (panelElement is CheckTreeControl)
                        (panelElement as CheckTreeControl).Checked = checkEditorSelectAll.Checked;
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

        #region Private Methods
        
        /// <summary>
        /// Adds a location to the list
        /// </summary>
        /// <param name="container">Parent panel</param>
        /// <param name="row">The data row</param>
        private void AddLocationItem(Panel container, DataRow row)
        {            
            // Create the control
            CheckTreeControl control = new CheckTreeControl();
            control.Location = new Point(0, 0);
            control.Name = row["Name"].ToString();
            control.Size = new Size(200, 15);
            control.Text = row["Name"].ToString();
            control.Tag = row;
            control.TabStop = true;
            control.Dock = DockStyle.Top;
            if (container == this.panelTree)
            {
                // Indentation follows the location type: country 1 gives 0, region 2 gives 1, area
                // 3 gives 2, store 4 gives 3. Salespeople are then passed 5 in the tree and 1 in
                // the flat list.
                control.LeftPadding = (int)row["LocationTypeID"] - 1;
                // Location items are created with IsCheck false. Only salesperson items are
                // created with IsCheck true.
                control.IsCheck = false;
            }
            else
            {
                control.LeftPadding = 0;
                control.IsCheck = false;
            }

            // Add the click event for the check box
            control.CheckedChanged += new EventHandler(this.button_CheckedChanged);

            // Add the control to the panel container
            container.Controls.Add(control);
            // Inserting each new control at child index 0 makes the top-docked items stack in the
            // order they were added. Without it the list would show in reverse. Dock layout works
            // from the highest child index down.
            container.Controls.SetChildIndex(control, 0);

            // Continent items are created so the tree keeps its top level, but they are never
            // shown. Their type is 5, which would otherwise indent them past every other level.
            if ((int)row["LocationTypeID"] == Literals.LOCATION_TYPE_CONTINENT)
                control.Visible = false;
        }

        /// <summary>
        /// Adds a sales person to the list
        /// </summary>
        /// <param name="container">Parent panel</param>
        /// <param name="row">The data row</param>
        /// <param name="padding">The padding</param>
        private void AddSalesPeopleItem(Panel container, DataRow row, int padding)
        {
            //Create the control
            CheckTreeControl control = new CheckTreeControl();
            control.Location = new Point(0, 0);
            control.Name = row["Name"].ToString();
            control.Size = new Size(200, 15);
            control.Text = row["Name"].ToString();            
            control.Tag = row;
            control.TabStop = true;
            control.Dock = DockStyle.Top;
            control.LeftPadding = padding;
            control.IsCheck = true;
            // Checked is bound to the row's Selected column and written on every change, so the
            // DataTable, not the control, holds the selection the filter reads.
            control.DataBindings.Add(new Binding(Literals.PARAMETER_CHECKED, row, Literals.PARAMETER_SELECTED, false, DataSourceUpdateMode.OnPropertyChanged));

            // Add the click event for the check box
            control.CheckedChanged += new EventHandler(this.button_CheckedChanged);
            
            // Add the control to the panel container
            container.Controls.Add(control);
            container.Controls.SetChildIndex(control, 0);
        }

        /// <summary>
        /// Gets all contained controls from other control (childs)
        /// </summary>
        /// <param name="baseControl">The base control</param>
        /// <returns>The list of contained controls</returns>
        private List<CheckTreeControl> GetChildContols(CheckTreeControl baseControl)
        {
            // The capacity is an upper bound. No location has more descendants than the tree panel
            // has items.
            List<CheckTreeControl> result = new List<CheckTreeControl>(this.panelTree.Controls.Count);

            // Get the tag for the selected control
            DataRow row = baseControl.Tag as DataRow;

            // Get the relative node form the identified row
            global::Common.NodeTree<DataRow> nodeTree = GetThreeNodeForRow(row);

            // A row with no tree node has nothing beneath it, so no children are ticked.
            if (nodeTree == null)
                return result;

            // Look for child nodes for the three
            foreach(global::Common.NodeTree<DataRow> childNode in nodeTree.AllChildren.Nodes)
                result.Add(GetControlForRow(childNode.Data));

            // Return the result
            return result;
        }

        /// <summary>
        /// Gets the tree control for a row
        /// </summary>
        /// <param name="row">The row</param>
        /// <returns>The control coresponding for the row</returns>
        private CheckTreeControl GetControlForRow(DataRow row)
        {
            // The match key is the hash of ID and Name run together, for example ID 12 and Name
            // "North" hash "12North". Location and salesperson rows can share an ID, so the Name
            // is added to tell them apart.
            int id = (Convert.ToString(row["ID"]) + Convert.ToString(row["Name"])).GetHashCode();
            foreach (Control control in this.panelTree.Controls)
            {
                // Every control in panelTree carries a DataRow in Tag, because only
                // AddLocationItem and AddSalesPeopleItem add to it. A control without one would
                // throw here.
                int nodeID = (Convert.ToString((control.Tag as DataRow)["ID"]) + Convert.ToString((control.Tag as DataRow)["Name"])).GetHashCode();
                if (nodeID == id)
                {
                    return control as CheckTreeControl;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the three node for a row
        /// </summary>
        /// <param name="row">The row</param>
        /// <returns>The three node coresponding for the row</returns>
        private global::Common.NodeTree<DataRow> GetThreeNodeForRow(DataRow row)
        {
            int id = (Convert.ToString(row["ID"]) + Convert.ToString(row["Name"])).GetHashCode();            
            foreach (global::Common.NodeTree<DataRow> node in this._locations.Root.AllChildren.Nodes)
            {
                // The key is built the same way as in GetControlForRow, so a row's tree node and
                // its control are found by the same value.
                int nodeID = (Convert.ToString(node.Data["ID"]) + Convert.ToString(node.Data["Name"])).GetHashCode();
                if (nodeID == id)
                {
                    return node;
                }
            }

            return null;
        }
        
        /// <summary>
        ///  Changes all status
        /// </summary>
        private void ChangeCheckAllStatus()
        {
            bool all = true, none = true;
            // Pending window messages are processed before the check states are read.
            Application.DoEvents();
            try
            {
                foreach (Control control in this.panelTree.Controls)
                {
                    // Only salesperson rows have a LocationID column, so location items are
                    // skipped. The All box reflects salespeople only.
                    if ((control is CheckTreeControl)
                        && ((control.Tag as DataRow).Table.Columns.Contains("LocationID")))
                    {
                        if ((control as CheckTreeControl).Checked)
                            none = false;
                        else
                            all = false;
                    }
                }

                // A mix of ticked and unticked salespeople shows as indeterminate. With no
                // salespeople at all, both flags stay true, so Checked is set true and then false,
                // and the box ends unchecked.
                if (!all && !none)
                {
                    this.checkEditorSelectAll.CheckState = CheckState.Indeterminate;
                }
                else
                {
                    // Setting Checked raises checkEditorSelectAll_CheckedChanged. Every caller
                    // sets _holdProcessing first, so the handler returns at once instead of
                    // re-ticking the whole tree.
                    if (all) this.checkEditorSelectAll.Checked = true;
                    if (none) this.checkEditorSelectAll.Checked = false;
                }
            }
            catch (Exception e)
            {
                WorkspaceCore.HandleException(e);
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Executes validation on the control
        /// </summary>
        /// <returns>The validation status</returns>
        public override bool OnValidate()
        {
            // The control need to be check
            if (!this.checkEditorSelectAll.Checked)
            {
                // Fails when the All box is not checked. It is unchecked only when no salesperson
                // is ticked.
                this.pictureBoxValidation.Visible = true;                
                this.checkEditorSelectAll.Focus();
                // The tooltip is anchored at the icon's top-left corner in screen coordinates.
                this.toolTipManager.ShowToolTip(pictureBoxValidation, this.pictureBoxValidation.PointToScreen(Point.Empty));
                return false;
            }

            return true;
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// Literal strings for the MultiSelectSalesPeopleLocationsControl
        /// </summary>
        private class Literals
        {
            /// <summary>
            /// The continent type is 5, outside the 1 to 4 range used by country, region, area and
            /// store in the queries below.
            /// </summary>
            public const int LOCATION_TYPE_CONTINENT = 5;
            public const string LITERAL_QUERY_COUNTRY = "LocationTypeID = 1 AND ParentID = {0}";
            public const string LITERAL_QUERY_REGION = "LocationTypeID = 2 AND ParentID = {0}";
            public const string LITERAL_QUERY_AREA = "LocationTypeID = 3 AND ParentID = {0}";
            public const string LITERAL_QUERY_STORE = "LocationTypeID = 4 AND ParentID = {0}";
            public const string LITERAL_QUERY_ALL_STORES = "LocationTypeID = 4";
            /// <summary>
            /// Filters salespeople by store ID, using the ID of the store row.
            /// </summary>
            public const string LITERAL_QUERY_SALESPERSON = "LocationID = {0}";
            public const string PARAMETER_SELECTED = "Selected";
            public const string PARAMETER_CHECKED = "Checked";
        }
        #endregion
    }
}
