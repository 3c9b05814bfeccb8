namespace MelreVex.Wireless.UIP.Locations
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinDataSource;
    using MelreVex.Wireless.Business;
    using MelreVex.Wireless.Client;
    using MelreVex.Wireless.Service.Facade.Interfaces;
    using System.Linq;
    using System.ComponentModel;
    using ValnoLia.Localization;
   
    public class LocationTreeBaseControl : LocalizationUserControlBase
    {
        private LocationItem[] locations;
        private DataTable storesAllowed;
        private DataTable storesInactiveAllowed;
        private bool isManager;
        private bool showStoresOnly;
        private bool showGeographicalSelector;
        private object divisionsImage;
        private bool isGlobal;
        private System.ComponentModel.IContainer components;
        private List<UltraDataRow> _stores = new List<UltraDataRow>(200);
        private string signature = string.Empty;
        private bool isActiveOnly = true;
        private string splitter = "|";
        private string caption = string.Empty;
        private string value = string.Empty;
        private string storeFilter = string.Empty;
        private string selectedStores = "";

        /// <summary>
        /// An instance of the Infragistics UltraDataSource for the StoresTree.
        /// </summary>
        private UltraDataSource dataSourceLocations;
        
        protected System.Windows.Forms.Panel panelPopupStoresTree;
        private System.Windows.Forms.Panel panelPopupStoresTreeButtom;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridStores;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelPopupStoresTree_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManagerStores;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelPopupStoresTree_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelPopupStoresTree_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _panelPopupStoresTree_Toolbars_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panelPopupStoresTreeTop;
        private System.Windows.Forms.CheckBox chkShowStoresOnly;
        private System.Windows.Forms.CheckBox chkShowGeographical;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea3;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea4;
        private System.Windows.Forms.Label lblStoresShowMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocationTreeBaseControl"/> class.
        /// </summary>
        public LocationTreeBaseControl()
        {
            this.InitializeComponent();
            this.panelPopupStoresTreeTop.Visible = false;
            this.toolbarsManagerStores.Tools["Show Geographical"].SharedProps.Visible = false;
            this.divisionsImage = this.gridStores.DisplayLayout.Bands["Divisions"].Columns["Name"].CellAppearance.Image;
        }

        /// <summary>
        /// Gets a value indicating whether all the stores are selected.
        /// </summary>
        public bool IsGlobal
        {
            get
            {
                if (this.isGlobal && this.IsAllItemsChecked)
                {
                    return true;
                }

                int count = 0;
                foreach (UltraDataRow row in this._stores)
                {
                    if ((bool)row.GetCellValue(0))
                    {
                        count++;
                    }
                }

                return count >= WirelessClient.ApplicationClient.dataset.stores.Rows.Count;
            }
        }

        /// <summary>
        /// Gets a value indicating whether every listed store is checked.
        /// </summary>
        public bool IsAllItemsChecked
        {
            get
            {
                int count = 0;
                foreach (UltraDataRow row in this._stores)
                {
                    if ((bool)row.GetCellValue(0))
                    {
                        count++;
                    }
                }

                return count == this._stores.Count;
            }
        }

        /// <summary>
        /// Gets or sets the signature used to load the allowed stores.
        /// </summary>
        [Browsable(true)]
        public string Signature
        {
            get
            {
                return this.signature;
            }

            set
            {
                this.signature = value;
                try
                {
                    this.locations = TransportFacade.GetStoreManager().ServiceOperation<LocationItem[]>(
                        new Func<IStoreManager, LocationItem[]>(c => c.Select((string)null, false)),
                        null);
                    this.storesAllowed = WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedStoresForItemDataTable(this.Signature, true, false);
                    this.storesInactiveAllowed = WirelessClient.ApplicationClient.Instance.MyPermissionManager.GetAllowedInactiveStoresForItemDataTable(this.Signature, true, false);
                    this.FillStoresTree();
                }
                catch
                {
                }

                this.gridStores_AfterCellUpdate(this, null);
            }
        }

        /// <summary>
        /// Gets or sets the selected records.
        /// </summary>
        [Browsable(false)]
        public string SelectedRecords
        {
            get
            {
                return this.GetSelectedStores();
            }

            set
            {
                try
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        this.selectedStores = "";
                        this.isGlobal = true;
                        this.SelectAll();
                    }
                    else
                    {
                        this.SetSelectedStores(value.Split(new string[] { this.splitter }, StringSplitOptions.RemoveEmptyEntries).ToList());
                        this.isGlobal = false;
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Gets the selected records names.
        /// </summary>
        [Browsable(false)]
        public string SelectedRecordsNames
        {
            get
            {
                return this.GetSelectedStoresNames();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the geographical selector is shown.
        /// </summary>
        public bool ShowGeographicalSelector
        {
            get
            {
                return this.showGeographicalSelector;
            }

            set
            {
                this.showGeographicalSelector = value;
                this.panelPopupStoresTreeTop.Visible = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether only the stores are shown.
        /// </summary>
        public bool ShowStoresOnly
        {
            get
            {
                return this.showStoresOnly;
            }

            set
            {
                string current = this.IsGlobal ? "" : this.SelectedRecords;
                this.showStoresOnly = value;
                if (this.chkShowStoresOnly.Checked != value)
                {
                    this.chkShowStoresOnly.Checked = value;
                }

                if (this.chkShowGeographical.Checked != !value)
                {
                    this.chkShowGeographical.Checked = !value;
                }

                this.gridStores.DisplayLayout.Bands["Divisions"].Columns["Name"].CellAppearance.Image = value ? null : this.divisionsImage;
                this.FillStoresTree();
                this.SelectedRecords = current;
            }
        }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        [Browsable(true)]
        public virtual string Caption
        {
            get
            {
                return this.caption;
            }

            set
            {
                this.caption = value;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        [Browsable(false)]
        public virtual string Value
        {
            get
            {
                return this.value;
            }

            set
            {
                this.value = value;
            }
        }

        /// <summary>
        /// Gets or sets the splitter.
        /// </summary>
        public string Splitter
        {
            get
            {
                return this.splitter;
            }

            set
            {
                this.splitter = value;
            }
        }

        /// <summary>
        /// Gets or sets the store filter.
        /// </summary>
        public string StoreFilter
        {
            get
            {
                return this.storeFilter;
            }

            set
            {
                this.storeFilter = value;
                try
                {
                    this.SelectAll();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user is a manager.
        /// </summary>
        public bool IsManager
        {
            get
            {
                return this.isManager;
            }

            set
            {
                this.isManager = value;
                this.toolbarsManagerStores.Toolbars[0].Visible = !this.isManager;
            }
        }

        /// <summary>
        /// Clears the selected stores.
        /// </summary>
        public void ClearSelectedStores()
        {
            this.isActiveOnly = true;
            this.toolbarsManagerStores.Tools["Show Active Only"].SharedProps.Visible = true;
            this.toolbarsManagerStores.Tools["Hide Active Only"].SharedProps.Visible = false;
            this.FillStoresTree();
            this.gridStores.Rows[0].Cells[0].Value = false;
            this.SetValue(this.gridStores.Rows[0].Cells[0], false);
            this.gridStores_AfterCellUpdate(this, null);
        }

        /// <summary>
        /// Selects all the stores.
        /// </summary>
        public void SelectAll()
        {
            this.isActiveOnly = true;
            this.toolbarsManagerStores.Tools["Show Active Only"].SharedProps.Visible = true;
            this.toolbarsManagerStores.Tools["Hide Active Only"].SharedProps.Visible = false;
            this.FillStoresTree();
            this.gridStores.Rows[0].Cells[0].Value = true;
            this.SetValue(this.gridStores.Rows[0].Cells[0], true);
            this.gridStores_AfterCellUpdate(this, null);
        }

        private void gridStores_DoubleClick(object sender, EventArgs e)
        {
            this.gridStores.UpdateData();
        }

        private void gridStores_AfterCellUpdate(object sender, CellEventArgs e)
        {
            bool noneSelected = true;
            int selectedCount = 0;
            StringBuilder buffer = new StringBuilder(512);
            try
            {
                if (e != null)
                {
                    UltraGridCell cell = e.Cell;
                    this.gridStores.AfterCellUpdate -= new CellEventHandler(this.gridStores_AfterCellUpdate);
                    this.SetValue(cell, (bool)cell.Value);
                    if (!(bool)cell.Value)
                    {
                        this.uncheckParent(cell.Row.ParentRow);
                    }
                    else
                    {
                        this.checkParent(cell.Row.ParentRow);
                    }

                    this.gridStores.AfterCellUpdate += new CellEventHandler(this.gridStores_AfterCellUpdate);
                }

                foreach (UltraDataRow row in this._stores)
                {
                    if ((bool)row.GetCellValue(0))
                    {
                        noneSelected = false;
                        selectedCount++;
                        if (selectedCount > 1)
                        {
                            buffer.Append(", ");
                        }

                        buffer.Append(row.GetCellValue(2));
                    }
                }

                if (noneSelected)
                {
                    buffer.Length = 0;
                    buffer.Append(this.GetLocalizedString("NoneWords"));
                }
                else if (selectedCount > 2)
                {
                    buffer.Length = 0;
                    if (selectedCount == this._stores.Count)
                    {
                        buffer.AppendFormat(this.GetLocalizedString("AllWords"), selectedCount);
                    }
                    else
                    {
                        buffer.AppendFormat(this.GetLocalizedString("MultipleStoresWords"), selectedCount);
                    }
                }

                this.Value = buffer.ToString();
                if (this.gridStores.ActiveCell != null)
                {
                    this.gridStores.ActiveCell.Activated = false;
                }
            }
            catch
            {
            }

            this.gridStores.UpdateData();
            this.gridStores.Invalidate(true);
        }

        private void gridStores_CellChange(object sender, CellEventArgs e)
        {
            this.gridStores.UpdateData();
        }

        private void toolbarsManagerStores_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Show Active Only":
                    this.isActiveOnly = !this.isActiveOnly;
                    this.FillStoresTree();
                    this.gridStores_AfterCellUpdate(this, null);
                    this.toolbarsManagerStores.Tools["Show Active Only"].SharedProps.Visible = false;
                    this.toolbarsManagerStores.Tools["Hide Active Only"].SharedProps.Visible = true;
                    break;

                case "Hide Active Only":
                    this.isActiveOnly = !this.isActiveOnly;
                    this.FillStoresTree();
                    this.gridStores_AfterCellUpdate(this, null);
                    this.toolbarsManagerStores.Tools["Show Active Only"].SharedProps.Visible = true;
                    this.toolbarsManagerStores.Tools["Hide Active Only"].SharedProps.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Fills the Stores tree.
        /// </summary>
        private void FillStoresTree()
        {
            if (string.IsNullOrEmpty(this.Signature))
            {
                return;
            }

            this.dataSourceLocations.Rows.Clear();
            this._stores.Clear();

            // prepara os filtros para as lojas
            List<string> availStores = new List<string>();

            foreach (var item in this.storeFilter.Split('|'))
            {
                if (!string.IsNullOrEmpty(item.Trim()))
                {
                    availStores.Add(item.Trim());
                }
            }

            // load folders
            foreach (var itemCompany in this.locations)
            {
                if (itemCompany.LocationTypeID == 5)
                {
                    UltraDataRow udCompany = this.dataSourceLocations.Rows.Add(true);
                    udCompany.SetCellValue(0, true);
                    udCompany.SetCellValue(1, itemCompany.ID);
                    udCompany.SetCellValue(2, itemCompany.DisplayName);

                    foreach (var itemDivision in this.locations)
                    {
                        if (itemDivision.LocationTypeID == 1 && itemDivision.ParentID == itemCompany.ID && itemDivision.Active)
                        {
                            UltraDataRow udDivision = null;

                            if (!this.ShowStoresOnly)
                            {
                                udDivision = udCompany.GetChildRows(0).Add(true);
                                udDivision.SetCellValue(0, true);
                                udDivision.SetCellValue(1, itemDivision.ID);
                                udDivision.SetCellValue(2, itemDivision.DisplayName);
                            }

                            foreach (var itemRegion in this.locations)
                            {
                                if (itemRegion.LocationTypeID == 2 && itemRegion.ParentID == itemDivision.ID && itemRegion.Active)
                                {
                                    UltraDataRow udRegion = null;

                                    if (!this.ShowStoresOnly)
                                    {
                                        udRegion = udDivision.GetChildRows(0).Add(true);
                                        udRegion.SetCellValue(0, true);
                                        udRegion.SetCellValue(1, itemRegion.ID);
                                        udRegion.SetCellValue(2, itemRegion.DisplayName);
                                    }

                                    foreach (var itemDistrict in this.locations)
                                    {
                                        if (itemDistrict.LocationTypeID == 3 && itemDistrict.ParentID == itemRegion.ID && itemDistrict.Active)
                                        {
                                            UltraDataRow udDistrict = null;

                                            if (!this.ShowStoresOnly)
                                            {
                                                udDistrict = udRegion.GetChildRows(0).Add(true);
                                                udDistrict.SetCellValue(0, true);
                                                udDistrict.SetCellValue(1, itemDistrict.ID);
                                                udDistrict.SetCellValue(2, itemDistrict.DisplayName);
                                            }

                                            this.FillStores(availStores, this.ShowStoresOnly ? udCompany : udDistrict, itemDistrict.ID, 3);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            this.gridStores.Rows.ExpandAll(true);
        }

        /// <summary>
        /// Fills the stores.
        /// </summary>
        /// <param name="availStores">The avail stores.</param>
        /// <param name="Parent">The parent.</param>
        /// <param name="ParentID">The parent ID.</param>
        /// <param name="ParentTypeID">The parent type ID.</param>
        private void FillStores(List<string> availStores, UltraDataRow Parent, int ParentID, int ParentTypeID)
        {
            // load stores
            foreach (var item in this.locations)
            {
                if (item.LocationTypeID == 4 && item.ParentID == ParentID)
                {
                    if (!this.isActiveOnly || item.Active)
                    {
                        foreach (DataRow row in this.isActiveOnly ? this.storesAllowed.Rows : this.storesInactiveAllowed.Rows)
                        {
                            if ((int)row["ID"] == item.ID)
                            {
                                if (availStores.Count > 0)
                                {
                                    if (!availStores.Contains(item.ID.ToString()))
                                    {
                                        break;
                                    }
                                }

                                UltraDataRow udStore = Parent.GetChildRows(0).Add(true);
                                udStore.SetCellValue(0, true);
                                udStore.SetCellValue(1, item.ID);
                                udStore.SetCellValue(2, item.DisplayName);
                                this._stores.Add(udStore);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the selected stores.
        /// </summary>
        /// <returns>The returned selected stores.</returns>
        private string GetSelectedStores()
        {
            StringBuilder stores = new StringBuilder(this.selectedStores);
            foreach (UltraDataRow row in this._stores)
            {
                if (Convert.ToBoolean(row.GetCellValue(0)))
                {
                    if (stores.Length > 0)
                    {
                        stores.Append(this.splitter);
                    }

                    int ID = Convert.ToInt32(row.GetCellValue(1));
                    if (ID != 0)
                    {
                        stores.Append(ID);
                    }
                }
            }

            return stores.ToString();
        }

        /// <summary>
        /// Sets the selected stores.
        /// </summary>
        /// <param name="stores">The String with the stores.</param>
        private void SetSelectedStores(List<string> stores)
        {
            this.ClearSelectedStores();

            foreach (UltraDataRow row in this._stores)
            {
                string id = Convert.ToString(row.GetCellValue(1));
                if (stores.Contains(id))
                {
                    stores.Remove(id);
                    row.SetCellValue(0, true);

                    UltraDataRow parent = row.ParentRow;
                    while (parent != null)
                    {
                        parent.SetCellValue(0, true);
                        parent = parent.ParentRow;
                    }
                }
            }

            StringBuilder buffer = new StringBuilder();
            foreach (string item in stores)
            {
                if (buffer.Length > 0)
                {
                    buffer.Append(this.splitter);
                }

                buffer.Append(item);
            }

            this.selectedStores = buffer.ToString();
            this.gridStores_AfterCellUpdate(this, null);
        }

        /// <summary>
        /// Gets the selected stores names.
        /// </summary>
        /// <returns>The returned value.</returns>
        private string GetSelectedStoresNames()
        {
            StringBuilder buffer = new StringBuilder();
            foreach (UltraDataRow row in this._stores)
            {
                if ((bool)row.GetCellValue(0))
                {
                    if (buffer.Length > 0)
                    {
                        buffer.Append(this.splitter);
                    }

                    buffer.Append(row.GetCellValue(2));
                }
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="cell">The value notification.</param>
        /// <param name="value">The value to set.</param>
        private void SetValue(UltraGridCell cell, bool value)
        {
            if (cell == null)
            {
                return;
            }

            if (cell.Row.ChildBands == null || cell.Row.ChildBands.Count == 0)
            {
                return;
            }

            foreach (UltraGridRow item in cell.Row.ChildBands[0].Rows)
            {
                item.Cells[0].Value = value;
                this.SetValue(item.Cells[0], value);
            }
        }

        /// <summary>
        /// Checks the parent.
        /// </summary>
        /// <param name="row">The UltraGridRow to validate.</param>
        private void checkParent(UltraGridRow row)
        {
            if (row == null)
            {
                return;
            }

            row.Cells[0].Value = true;
            this.checkParent(row.ParentRow);
        }

        /// <summary>
        /// Unchecks the parent.
        /// </summary>
        /// <param name="row">The UltraGridRow to verify.</param> 
        private void uncheckParent(UltraGridRow row)
        {
            if (row == null)
            {
                return;
            }

            foreach (UltraGridRow item in row.ChildBands[0].Rows)
            {
                if (Convert.ToBoolean(item.Cells[0].Value))
                {
                    return;
                }
            }

            row.Cells[0].Value = false;
            this.uncheckParent(row.ParentRow);
        }

        private void chkShowGeographical_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkShowStoresOnly.Checked != !this.chkShowGeographical.Checked)
            {
                this.chkShowStoresOnly.Checked = !this.chkShowGeographical.Checked;
                this.ShowStoresOnly = !this.chkShowGeographical.Checked;
            }
        }

        private void chkShowStoresOnly_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkShowGeographical.Checked != !this.chkShowStoresOnly.Checked)
            {
                this.chkShowGeographical.Checked = !this.chkShowStoresOnly.Checked;
                this.ShowStoresOnly = this.chkShowStoresOnly.Checked;             
            }
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">True to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand gridCompanyBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Company", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridCompanyBandSelectedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridCompanyBandIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridCompanyBandNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationTreeBaseControl));
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridCompanyBandDivisionsColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Divisions");
            Infragistics.Win.UltraWinGrid.UltraGridBand gridDivisionBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Divisions", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridDivisionBandSelectedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridDivisionBandIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridDivisionBandNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridDivisionBandRegionsColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Regions");
            Infragistics.Win.UltraWinGrid.UltraGridBand gridRegionBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Regions", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridRegionBandSelectedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridRegionBandIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridRegionBandNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridRegionBandDistrictColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("District");
            Infragistics.Win.UltraWinGrid.UltraGridBand gridDistrictBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("District", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridDistrictBandSelectedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridDistrictBandIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridDistrictBandNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridDistrictBandStoresColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Stores");
            Infragistics.Win.UltraWinGrid.UltraGridBand gridStoreBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("Stores", 3);
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridStoreBandSelectedColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Selected");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridStoreBandIDColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn gridStoreBandNameColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataBand divisionsBandForBinding = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Divisions");
            Infragistics.Win.UltraWinDataSource.UltraDataBand regionsBandForBinding = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Regions");
            Infragistics.Win.UltraWinDataSource.UltraDataBand districtBandForBinding = new Infragistics.Win.UltraWinDataSource.UltraDataBand("District");
            Infragistics.Win.UltraWinDataSource.UltraDataBand storesBandForBinding = new Infragistics.Win.UltraWinDataSource.UltraDataBand("Stores");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Selected");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Selected");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Selected");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Selected");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Selected");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ID");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Name");
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTool1", "");
            Infragistics.Win.UltraWinToolbars.UltraToolbar StoresBar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("StoresBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool showActiveOnlyToolStores = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Active Only");
            Infragistics.Win.UltraWinToolbars.ButtonTool hideActiveOnlyToolStores = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide Active Only");
            Infragistics.Win.UltraWinToolbars.ButtonTool showActiveOnlyTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Active Only");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool hideActiveOnlyTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Hide Active Only");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool stateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("StateButtonTool1", "");
            Infragistics.Win.UltraWinToolbars.ButtonTool showStoresOnlyButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Stores Only");
            Infragistics.Win.UltraWinToolbars.ButtonTool showGeographicalButton = new Infragistics.Win.UltraWinToolbars.ButtonTool("Show Geographical");
            this.panelPopupStoresTree = new System.Windows.Forms.Panel();
            this.panelPopupStoresTreeButtom = new System.Windows.Forms.Panel();
            this.gridStores = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.dataSourceLocations = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.panelPopupStoresTreeTop = new System.Windows.Forms.Panel();
            this.lblStoresShowMode = new System.Windows.Forms.Label();
            this.chkShowStoresOnly = new System.Windows.Forms.CheckBox();
            this.chkShowGeographical = new System.Windows.Forms.CheckBox();      
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.toolbarsManagerStores = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsDockArea4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panelPopupStoresTree.SuspendLayout();
            this.panelPopupStoresTreeButtom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridStores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceLocations)).BeginInit();
            this.panelPopupStoresTreeTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerStores)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPopupStoresTree
            // 
            this.panelPopupStoresTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPopupStoresTree.Controls.Add(this.panelPopupStoresTreeButtom);
            this.panelPopupStoresTree.Controls.Add(this.panelPopupStoresTreeTop);
            this.panelPopupStoresTree.Controls.Add(this._panelPopupStoresTree_Toolbars_Dock_Area_Left);
            this.panelPopupStoresTree.Controls.Add(this._panelPopupStoresTree_Toolbars_Dock_Area_Right);
            this.panelPopupStoresTree.Controls.Add(this._panelPopupStoresTree_Toolbars_Dock_Area_Top);
            this.panelPopupStoresTree.Controls.Add(this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom);
            this.panelPopupStoresTree.Location = new System.Drawing.Point(0, 0);
            this.panelPopupStoresTree.Name = "panelPopupStoresTree";
            this.panelPopupStoresTree.Size = new System.Drawing.Size(279, 242);
            this.panelPopupStoresTree.TabIndex = 18;
            // 
            // panelPopupStoresTreeButtom
            // 
            this.panelPopupStoresTreeButtom.Controls.Add(this.gridStores);
            this.panelPopupStoresTreeButtom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPopupStoresTreeButtom.Location = new System.Drawing.Point(0, 33);
            this.panelPopupStoresTreeButtom.Name = "panelPopupStoresTreeButtom";
            this.panelPopupStoresTreeButtom.Size = new System.Drawing.Size(279, 183);
            this.panelPopupStoresTreeButtom.TabIndex = 10;
            // 
            // gridStores
            // 
            this.gridStores.DataMember = "Company";
            this.gridStores.DataSource = this.dataSourceLocations;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            this.gridStores.DisplayLayout.Appearance = appearance1;
            this.gridStores.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            gridCompanyBand.ColHeadersVisible = false;
            gridCompanyBandSelectedColumn.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            gridCompanyBandSelectedColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            gridCompanyBandSelectedColumn.Header.VisiblePosition = 0;
            gridCompanyBandSelectedColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
            gridCompanyBandSelectedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            gridCompanyBandSelectedColumn.Width = 50;
            gridCompanyBandIDColumn.Header.VisiblePosition = 1;
            gridCompanyBandIDColumn.Hidden = true;
            gridCompanyBandIDColumn.Width = 20;
            gridCompanyBandNameColumn.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            gridCompanyBandNameColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance16.Image = ((object)(resources.GetObject("appearance16.Image")));
            appearance16.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance16.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance16.TextHAlignAsString = "Left";
            appearance16.TextVAlignAsString = "Middle";
            gridCompanyBandNameColumn.CellAppearance = appearance16;
            gridCompanyBandNameColumn.Header.Caption = "Group";
            gridCompanyBandNameColumn.Header.VisiblePosition = 2;
            gridCompanyBandNameColumn.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            gridCompanyBandNameColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(1366, 0);
            gridCompanyBandDivisionsColumn.Header.VisiblePosition = 3;
            gridCompanyBand.Columns.AddRange(new object[] {
            gridCompanyBandSelectedColumn,
            gridCompanyBandIDColumn,
            gridCompanyBandNameColumn,
            gridCompanyBandDivisionsColumn});
            gridCompanyBand.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            gridDivisionBand.ColHeadersVisible = false;
            gridDivisionBandSelectedColumn.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            gridDivisionBandSelectedColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            gridDivisionBandSelectedColumn.Header.VisiblePosition = 0;
            gridDivisionBandSelectedColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
            gridDivisionBandSelectedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            gridDivisionBandSelectedColumn.Width = 50;
            gridDivisionBandIDColumn.Header.VisiblePosition = 1;
            gridDivisionBandIDColumn.Hidden = true;
            gridDivisionBandNameColumn.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            gridDivisionBandNameColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance17.Image = ((object)(resources.GetObject("appearance17.Image")));
            appearance17.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance17.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextVAlignAsString = "Middle";
            gridDivisionBandNameColumn.CellAppearance = appearance17;
            gridDivisionBandNameColumn.Header.Caption = "Division";
            gridDivisionBandNameColumn.Header.VisiblePosition = 2;
            gridDivisionBandNameColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(1792, 0);
            gridDivisionBandRegionsColumn.Header.VisiblePosition = 3;
            gridDivisionBand.Columns.AddRange(new object[] {
            gridDivisionBandSelectedColumn,
            gridDivisionBandIDColumn,
            gridDivisionBandNameColumn,
            gridDivisionBandRegionsColumn});
            gridDivisionBand.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            gridRegionBand.ColHeadersVisible = false;
            gridRegionBandSelectedColumn.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            gridRegionBandSelectedColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            gridRegionBandSelectedColumn.Header.VisiblePosition = 0;
            gridRegionBandSelectedColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
            gridRegionBandSelectedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            gridRegionBandSelectedColumn.Width = 50;
            gridRegionBandIDColumn.Header.VisiblePosition = 1;
            gridRegionBandIDColumn.Hidden = true;
            gridRegionBandNameColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance18.Image = ((object)(resources.GetObject("appearance18.Image")));
            appearance18.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance18.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance18.TextHAlignAsString = "Left";
            appearance18.TextVAlignAsString = "Middle";
            gridRegionBandNameColumn.CellAppearance = appearance18;
            gridRegionBandNameColumn.Header.Caption = "Region";
            gridRegionBandNameColumn.Header.VisiblePosition = 2;
            gridRegionBandNameColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(1773, 0);
            gridRegionBandDistrictColumn.Header.VisiblePosition = 3;
            gridRegionBand.Columns.AddRange(new object[] {
            gridRegionBandSelectedColumn,
            gridRegionBandIDColumn,
            gridRegionBandNameColumn,
            gridRegionBandDistrictColumn});
            gridRegionBand.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            gridDistrictBand.ColHeadersVisible = false;
            gridDistrictBandSelectedColumn.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            gridDistrictBandSelectedColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            gridDistrictBandSelectedColumn.Header.VisiblePosition = 0;
            gridDistrictBandSelectedColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
            gridDistrictBandSelectedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            gridDistrictBandSelectedColumn.Width = 50;
            gridDistrictBandIDColumn.Header.VisiblePosition = 1;
            gridDistrictBandIDColumn.Hidden = true;
            gridDistrictBandNameColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance19.Image = ((object)(resources.GetObject("appearance19.Image")));
            appearance19.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance19.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextVAlignAsString = "Middle";
            gridDistrictBandNameColumn.CellAppearance = appearance19;
            gridDistrictBandNameColumn.Header.Caption = "District";
            gridDistrictBandNameColumn.Header.VisiblePosition = 2;
            gridDistrictBandNameColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(1754, 0);
            gridDistrictBandStoresColumn.Header.VisiblePosition = 3;
            gridDistrictBand.Columns.AddRange(new object[] {
            gridDistrictBandSelectedColumn,
            gridDistrictBandIDColumn,
            gridDistrictBandNameColumn,
            gridDistrictBandStoresColumn});
            gridDistrictBand.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            gridStoreBand.ColHeadersVisible = false;
            gridStoreBandSelectedColumn.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            gridStoreBandSelectedColumn.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            gridStoreBandSelectedColumn.Header.VisiblePosition = 0;
            gridStoreBandSelectedColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(17, 0);
            gridStoreBandSelectedColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            gridStoreBandSelectedColumn.Width = 50;
            gridStoreBandIDColumn.Header.VisiblePosition = 1;
            gridStoreBandIDColumn.Hidden = true;
            gridStoreBandNameColumn.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            appearance2.TextHAlignAsString = "Left";
            appearance2.TextVAlignAsString = "Middle";
            gridStoreBandNameColumn.CellAppearance = appearance2;
            gridStoreBandNameColumn.Header.VisiblePosition = 2;
            gridStoreBandNameColumn.RowLayoutColumnInfo.PreferredCellSize = new System.Drawing.Size(1735, 0);
            gridStoreBand.Columns.AddRange(new object[] {
            gridStoreBandSelectedColumn,
            gridStoreBandIDColumn,
            gridStoreBandNameColumn});
            gridStoreBand.RowLayoutStyle = Infragistics.Win.UltraWinGrid.RowLayoutStyle.ColumnLayout;
            this.gridStores.DisplayLayout.BandsSerializer.Add(gridCompanyBand);
            this.gridStores.DisplayLayout.BandsSerializer.Add(gridDivisionBand);
            this.gridStores.DisplayLayout.BandsSerializer.Add(gridRegionBand);
            this.gridStores.DisplayLayout.BandsSerializer.Add(gridDistrictBand);
            this.gridStores.DisplayLayout.BandsSerializer.Add(gridStoreBand);
            this.gridStores.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.gridStores.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.gridStores.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridStores.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.gridStores.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridStores.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.gridStores.DisplayLayout.InterBandSpacing = 0;
            this.gridStores.DisplayLayout.MaxColScrollRegions = 1;
            this.gridStores.DisplayLayout.MaxRowScrollRegions = 1;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.gridStores.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gridStores.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridStores.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridStores.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridStores.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridStores.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridStores.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.gridStores.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            this.gridStores.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.gridStores.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridStores.DisplayLayout.Override.AllowRowLayoutCellSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.gridStores.DisplayLayout.Override.AllowRowLayoutLabelSizing = Infragistics.Win.UltraWinGrid.RowLayoutSizing.None;
            this.gridStores.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.gridStores.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.gridStores.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridStores.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridStores.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.None;
            this.gridStores.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            this.gridStores.DisplayLayout.Override.CellPadding = 0;
            this.gridStores.DisplayLayout.Override.CellSpacing = 0;
            this.gridStores.DisplayLayout.Override.DefaultRowHeight = 17;
            this.gridStores.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            this.gridStores.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
            this.gridStores.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridStores.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.gridStores.DisplayLayout.Override.RowSizingArea = Infragistics.Win.UltraWinGrid.RowSizingArea.RowSelectorsOnly;
            this.gridStores.DisplayLayout.Override.RowSpacingAfter = 0;
            this.gridStores.DisplayLayout.Override.RowSpacingBefore = 0;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridStores.DisplayLayout.Override.SelectedCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Window;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            appearance8.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridStores.DisplayLayout.Override.SelectedRowAppearance = appearance8;
            this.gridStores.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridStores.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridStores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridStores.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridStores.Location = new System.Drawing.Point(0, 0);
            this.gridStores.Name = "gridStores";
            this.gridStores.Size = new System.Drawing.Size(279, 183);
            this.gridStores.TabIndex = 0;
            this.gridStores.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.gridStores.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridStores_AfterCellUpdate);
            this.gridStores.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridStores_CellChange);
            this.gridStores.DoubleClick += new System.EventHandler(this.gridStores_DoubleClick);
            // 
            // dataSourceLocations
            // 
            ultraDataColumn1.DataType = typeof(bool);
            ultraDataColumn1.DefaultValue = true;
            ultraDataColumn2.DataType = typeof(int);
            ultraDataColumn3.DefaultValue = "";
            storesBandForBinding.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3});
            districtBandForBinding.ChildBands.AddRange(new object[] {
            storesBandForBinding});
            ultraDataColumn4.DataType = typeof(bool);
            ultraDataColumn4.DefaultValue = true;
            districtBandForBinding.Columns.AddRange(new object[] {
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            regionsBandForBinding.ChildBands.AddRange(new object[] {
            districtBandForBinding});
            ultraDataColumn7.DataType = typeof(bool);
            ultraDataColumn7.DefaultValue = true;
            regionsBandForBinding.Columns.AddRange(new object[] {
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            divisionsBandForBinding.ChildBands.AddRange(new object[] {
            regionsBandForBinding});
            ultraDataColumn10.DataType = typeof(bool);
            ultraDataColumn10.DefaultValue = true;
            ultraDataColumn11.DataType = typeof(int);
            divisionsBandForBinding.Columns.AddRange(new object[] {
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12});
            this.dataSourceLocations.Band.ChildBands.AddRange(new object[] {
            divisionsBandForBinding});
            ultraDataColumn13.DataType = typeof(bool);
            ultraDataColumn13.DefaultValue = true;
            ultraDataColumn14.DataType = typeof(int);
            ultraDataColumn14.DefaultValue = 0;
            ultraDataColumn15.DefaultValue = "";
            this.dataSourceLocations.Band.Columns.AddRange(new object[] {
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15});
            this.dataSourceLocations.Band.Key = "Company";
            // 
            // panelPopupStoresTreeTop
            // 
            this.panelPopupStoresTreeTop.BackColor = System.Drawing.Color.Transparent;
            this.panelPopupStoresTreeTop.Controls.Add(this.lblStoresShowMode);
            this.panelPopupStoresTreeTop.Controls.Add(this.chkShowStoresOnly);
            this.panelPopupStoresTreeTop.Controls.Add(this.chkShowGeographical);
            this.panelPopupStoresTreeTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPopupStoresTreeTop.Location = new System.Drawing.Point(0, 0);
            this.panelPopupStoresTreeTop.Name = "panelPopupStoresTreeTop";
            this.panelPopupStoresTreeTop.Size = new System.Drawing.Size(279, 33);
            this.panelPopupStoresTreeTop.TabIndex = 5;
            // 
            // lblStoresShowMode
            // 
            this.lblStoresShowMode.AutoSize = true;
            this.lblStoresShowMode.Location = new System.Drawing.Point(4, 11);
            this.lblStoresShowMode.Name = "lblStoresShowMode";
            this.lblStoresShowMode.Size = new System.Drawing.Size(37, 13);
            this.lblStoresShowMode.TabIndex = 2;
            this.lblStoresShowMode.Text = "Show:";
            // 
            // chkShowStoresOnly
            // 
            this.chkShowStoresOnly.AutoSize = true;
            this.chkShowStoresOnly.Location = new System.Drawing.Point(145, 10);
            this.chkShowStoresOnly.Name = "chkShowStoresOnly";
            this.chkShowStoresOnly.Size = new System.Drawing.Size(56, 17);
            this.chkShowStoresOnly.TabIndex = 1;
            this.chkShowStoresOnly.Text = "Stores";
            this.chkShowStoresOnly.UseVisualStyleBackColor = true;
            this.chkShowStoresOnly.CheckedChanged += new System.EventHandler(this.chkShowStoresOnly_CheckedChanged);
            // 
            // chkShowGeographical
            // 
            this.chkShowGeographical.AutoSize = true;
            this.chkShowGeographical.Checked = true;
            this.chkShowGeographical.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowGeographical.Location = new System.Drawing.Point(49, 10);
            this.chkShowGeographical.Name = "chkShowGeographical";
            this.chkShowGeographical.Size = new System.Drawing.Size(89, 17);
            this.chkShowGeographical.TabIndex = 0;
            this.chkShowGeographical.Text = "Geographical";
            this.chkShowGeographical.UseVisualStyleBackColor = true;
            this.chkShowGeographical.CheckedChanged += new System.EventHandler(this.chkShowGeographical_CheckedChanged);
            // 
            // _panelPopupStoresTree_Toolbars_Dock_Area_Left
            // 
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left.Name = "_panelPopupStoresTree_Toolbars_Dock_Area_Left";
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 216);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Left.ToolbarsManager = this.toolbarsManagerStores;
            // 
            // toolbarsManagerStores
            // 
            this.toolbarsManagerStores.DesignerFlags = 1;
            this.toolbarsManagerStores.DockWithinContainer = this.panelPopupStoresTree;
            this.toolbarsManagerStores.LockToolbars = true;
            this.toolbarsManagerStores.MenuSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            this.toolbarsManagerStores.MiniToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool1});
            this.toolbarsManagerStores.ShowFullMenusDelay = 500;
            this.toolbarsManagerStores.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.Office2000;
            StoresBar.DockedColumn = 0;
            StoresBar.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            StoresBar.DockedRow = 0;
            StoresBar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            showActiveOnlyToolStores,
            hideActiveOnlyToolStores});
            StoresBar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            StoresBar.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            StoresBar.Text = "StoresBar";
            this.toolbarsManagerStores.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            StoresBar});
            this.toolbarsManagerStores.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            appearance13.Image = ((object)(resources.GetObject("appearance13.Image")));
            showActiveOnlyTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            showActiveOnlyTool1.SharedPropsInternal.Caption = "Show Active Only";
            appearance14.Image = ((object)(resources.GetObject("appearance14.Image")));
            hideActiveOnlyTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            hideActiveOnlyTool1.SharedPropsInternal.Caption = "Show Active Only";
            hideActiveOnlyTool1.SharedPropsInternal.Visible = false;
            stateButtonTool11.SharedPropsInternal.Caption = "StateButtonTool1";
            showStoresOnlyButton.SharedPropsInternal.Caption = "Show Stores Only";
            showStoresOnlyButton.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            showGeographicalButton.SharedPropsInternal.Caption = "Show Geographical";
            showGeographicalButton.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            this.toolbarsManagerStores.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            showActiveOnlyTool1,
            hideActiveOnlyTool1,
            stateButtonTool11,
            showStoresOnlyButton,
            showGeographicalButton});
            this.toolbarsManagerStores.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.toolbarsManagerStores_ToolClick);
            // 
            // _panelPopupStoresTree_Toolbars_Dock_Area_Right
            // 
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(279, 0);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right.Name = "_panelPopupStoresTree_Toolbars_Dock_Area_Right";
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 216);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Right.ToolbarsManager = this.toolbarsManagerStores;
            // 
            // _panelPopupStoresTree_Toolbars_Dock_Area_Top
            // 
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top.Name = "_panelPopupStoresTree_Toolbars_Dock_Area_Top";
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(279, 0);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Top.ToolbarsManager = this.toolbarsManagerStores;
            // 
            // _panelPopupStoresTree_Toolbars_Dock_Area_Bottom
            // 
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 216);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom.Name = "_panelPopupStoresTree_Toolbars_Dock_Area_Bottom";
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(279, 26);
            this._panelPopupStoresTree_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.toolbarsManagerStores;
            // 
            // ultraToolbarsDockArea1
            // 
            this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea1.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea1.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
            this.ultraToolbarsDockArea1.Size = new System.Drawing.Size(280, 0);
            // 
            // ultraToolbarsDockArea3
            // 
            this.ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea3.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this.ultraToolbarsDockArea3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea3.Location = new System.Drawing.Point(0, 0);
            this.ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
            this.ultraToolbarsDockArea3.Size = new System.Drawing.Size(0, 245);
            // 
            // ultraToolbarsDockArea4
            // 
            this.ultraToolbarsDockArea4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.ultraToolbarsDockArea4.BackColor = System.Drawing.SystemColors.Control;
            this.ultraToolbarsDockArea4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this.ultraToolbarsDockArea4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraToolbarsDockArea4.Location = new System.Drawing.Point(280, 0);
            this.ultraToolbarsDockArea4.Name = "ultraToolbarsDockArea4";
            this.ultraToolbarsDockArea4.Size = new System.Drawing.Size(0, 245);
            // 
            // LocationTreeBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraToolbarsDockArea1);
            this.Controls.Add(this.ultraToolbarsDockArea3);
            this.Controls.Add(this.ultraToolbarsDockArea4);
            this.Controls.Add(this.panelPopupStoresTree);
            this.Name = "LocationTreeBaseControl";
            this.Size = new System.Drawing.Size(280, 245);
            this.panelPopupStoresTree.ResumeLayout(false);
            this.panelPopupStoresTreeButtom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridStores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSourceLocations)).EndInit();
            this.panelPopupStoresTreeTop.ResumeLayout(false);
            this.panelPopupStoresTreeTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolbarsManagerStores)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
