/*
 * Configures TIO services through a grid in which each service row has an Active checkbox, and
 * each row is mirrored by a hidden check editor bound to a configuration property built from the
 * row's ID. On load the grid is filled from a service table fetched by reflection, with an extra
 * Active column. Init then creates one hidden editor per grid row and binds it, so editors exist
 * only for rows already in the grid when Init runs. Checks flow both ways: an editor change writes
 * the row's Active cell, and a cell edit writes the editor back. _ignoreEvents keeps these two
 * paths from echoing each other.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using cfg.uip.common;

using wireless.configuration.uip.Properties;
using wireless.exchange.Configuration;
using wireless.exchange;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Components.Document.Control.Grid;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ValnoLia.Documents.UI.Dictionaries;

namespace wireless.configuration.uip.Sales
{
	/// <summary>
	/// TIOPage: Implements the TIO options in the configuration page
	/// </summary>
	public class TIOPage : ConfigurationPropertyPage
	{
        /// <summary>
        /// Set only while one side is writing the other; AfterCellUpdate returns early while it is
        /// true, so a cell write made from an editor is not sent back to it.
        /// </summary>
        private bool _ignoreEvents = false;
        private GridHelper gridHelper;
        private System.ComponentModel.IContainer components;
        private DetailsGridBase gridServices;

		public TIOPage() 
		{
			InitializeComponent();
		}

		public override void Init(ConfigurationEnvironment environment)
		{
			base.Init(environment);

            //Hides the TIO page if the TIO is not connected
            try
            {
                // If the parent is not a tab page control, the cast yields null and the exception
                // is swallowed, so the page simply stays visible.
                if (DictionarySource.TIOStatus == DictionarySource.TIOStatusEnum.NotConnected)
                {
                    ((this.Parent as Infragistics.Win.UltraWinTabControl.UltraTabPageControl).Tab).Visible = false;
                }
            }
            catch { }
            
            try
            {
                foreach (UltraGridRow row in gridServices.Rows)
                {
                    UltraCheckEditor check = new UltraCheckEditor();
                    // The editor name is the row ID padded to two digits, e.g. ID 7 gives "07" and
                    // ID 123 gives "123". GetCheckControl builds the same string, and the handlers
                    // int.Parse it back to the ID.
                    check.Name = String.Format("{0:00}", row.Cells["ID"].Value);
                    check.Tag = check.Name;
                    // The editor is never shown; it only carries the binding, and the grid cell is
                    // what the user clicks.
                    check.Visible = false;
                    check.CheckStateChanged += new EventHandler(checkEditorGrid_CheckStateChanged);
                    check.ForeColorChanged += new EventHandler(checkEditorGrid_ForeColorChanged);
                    Controls.Add(check);
                    // For ID 7 this binds to "TIO.TIOService_07".
                    string propertyName = String.Format("TIO.TIOService_{0}",check.Name);
                    ConfigurationContext.AddBinding(check, "Checked", propertyName);
                }
            }
            catch (Exception ex)
            {
                // The bindings after the failing one are never added, so the page is disabled
                // rather than showing controls whose edits would not be saved.
                System.Diagnostics.Trace.TraceError(ex.ToString());
                this.Enabled = false;
            }
            // Runs after the loop, and also after the catch, so it covers every binding that was
            // added.
            ConfigurationContext.Refresh();
		}

        private void SetupGrid()
        {
            FormBase.SetGridStyle(gridServices);
            // All columns start hidden; only Name and Active are revealed below.
            DetailsGridBase.HideAllColumns(gridServices);

            gridServices.DisplayLayout.Override.RowSizingAutoMaxLines = 4;
            gridServices.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            gridServices.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            gridServices.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            gridServices.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

            //Name
            gridServices.GetColumnByKey("Name").Hidden = false;
            gridServices.FormatColumn("Name", "",
                                            false,
                                            DetailsGridBase.ColumnFormat.String,
                                            Infragistics.Win.HAlign.Left, 0, 100);

            gridServices.GetColumnByKey("Name").CellMultiLine = DefaultableBoolean.True;
            gridServices.GetColumnByKey("Name").Width = gridServices.GetColumnByKey("Name").Width + 1;
            gridServices.GetColumnByKey("Name").Width = gridServices.GetColumnByKey("Name").Width - 1;
                      
            //Active
            gridServices.GetColumnByKey("Active").Hidden = false;
            gridServices.FormatColumn("Active", "Active",
                                            true,
                                            DetailsGridBase.ColumnFormat.Bool,
                                            Infragistics.Win.HAlign.Center, 3, 50);
            // Pinning Active to exactly 50 pixels leaves the rest of the ResizeAllColumns auto-fit
            // width to Name.
            gridServices.GetColumnByKey("Active").MaxWidth = 50;
            gridServices.GetColumnByKey("Active").MinWidth = 50;
            
            // MouseDown uses this helper, which exists only once SetupGrid has run.
            gridHelper = new GridHelper(gridServices);

        }

        private void TIOPage_Load(object sender, EventArgs e)
        {
            try
            {
                // The manager type is resolved by its assembly-qualified name at run time. Any
                // failure here is swallowed, leaving the grid without a data source, but SetupGrid
                // still runs.
                Type typ = System.Type.GetType("ValnoLia.Client.Modules.TIO.TIOManager, ValnoLia.Client.Modules");
                object obj = Activator.CreateInstance(typ);
                object result = obj.GetType().GetMethod("GetServiceListDataTable", BindingFlags.Instance | BindingFlags.Public).Invoke(obj, null);
                // Active is added before the merge, so merged rows take its default of false and
                // Active comes before the service table's own columns.
                DataTable tableServices = new DataTable("Services");
                DataColumn colActive = new DataColumn("Active");
                colActive.DataType = typeof(System.Boolean);
                colActive.DefaultValue = false;
                tableServices.Columns.Add(colActive);
                tableServices.Merge(result as DataTable);
                gridServices.DataSource = tableServices;
            }
            catch { }
            SetupGrid(); 
        }

        private void checkEditorGrid_CheckStateChanged(object sender,
                                        System.EventArgs e)
        {
            foreach (UltraGridRow row in gridServices.Rows)
            {
                // The ID cell must hold a boxed int for this cast. Parsing the editor name undoes
                // the padding, e.g. "07" becomes 7.
                if ((int)row.Cells["ID"].Value ==
                    int.Parse((sender as UltraCheckEditor).Name))
                {
                    _ignoreEvents = true;
                    // The flag stops the AfterCellUpdate raised by this write from setting the
                    // editor again.
                    row.Cells["Active"].Value = ((sender as UltraCheckEditor).CheckState == System.Windows.Forms.CheckState.Checked);
                    _ignoreEvents = false;
                    break;
                }
            }
        }

        private void checkEditorGrid_ForeColorChanged(object sender,
                                              System.EventArgs e)
        {
            foreach (UltraGridRow row in gridServices.Rows)
            {
                if ((int)row.Cells["ID"].Value ==
                    int.Parse((sender as UltraCheckEditor).Name))
                {
                    // A fore color set on the hidden editor is shown on its grid row.
                    row.Appearance.ForeColor = (sender as UltraCheckEditor).ForeColor;
                    break;
                }
            }
        }

        private void gridServices_AfterCellUpdate(object sender, 
                                            CellEventArgs e)
        {
            if (_ignoreEvents) return;

            // Returns null for a row whose editor was never created, e.g. when Init stopped on an
            // exception, and then the edit is not mirrored.
            UltraCheckEditor check = GetCheckControl((int)e.Cell.Row.Cells["ID"].Value);
            if (check != null)
            {
                _ignoreEvents = true;
                check.Checked = (bool)e.Cell.Value;
                _ignoreEvents = false;
            }
        }

        private UltraCheckEditor GetCheckControl(int id)
        {
            foreach (Control cntrl in Controls)
            {
                if (cntrl is UltraCheckEditor)
                {
                    UltraCheckEditor check = cntrl as UltraCheckEditor;
                    // Linear scan over all child controls, comparing the same two-digit name
                    // format used in Init.
                    if (check.Name.Equals(String.Format("{0:00}", id)))
                    {
                        return check;
                    }

                }
            }
            return null;
        }
       
        private void gridServices_MouseDown(object sender, MouseEventArgs e)
        {
            UIElement element = gridServices.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridCell cell = element == null ? null : element.GetContext(typeof(UltraGridCell)) as UltraGridCell;
            // Clicks outside the Active column select the row under the cursor. Clicks on an
            // Active cell are left to the grid so the checkbox toggles without a selection change.
            if (cell == null ||
                cell.Column.Key != "Active")
            {
                gridHelper.SelectRowUnderCursor(e.Location);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The designer container may be null when no designer components were created.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridServices = new ValnoLia.Documents.UI.Components.Document.Control.Grid.DetailsGridBase();
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).BeginInit();
            this.SuspendLayout();
            // 
            // gridServices
            // 
            this.gridServices.AllowAddItem = true;
            this.gridServices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gridServices.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.gridServices.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.gridServices.DocumentStatusID = -1;
            this.gridServices.Location = new System.Drawing.Point(0, 39);
            this.gridServices.Name = "gridServices";
            this.gridServices.Size = new System.Drawing.Size(608, 426);
            this.gridServices.TabIndex = 2;
            this.gridServices.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.gridServices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridServices_MouseDown);
            this.gridServices.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridServices_AfterCellUpdate);
            // 
            // TIOPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridServices);
            this.Name = "TIOPage";
            this.Size = new System.Drawing.Size(611, 465);
            this.Load += new System.EventHandler(this.TIOPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridServices)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
	}
}
