/*
 * Shows the plan options for the current item's service plan and phone in two check-box grids,
 * suggested features and more features, and keeps the item's PlanOptions list in step with the
 * checked rows. refreshData sends a stored-procedure request, and onResponse loads the reply into
 * MainData: one table whose rows are split by IsSuggested into two DataViews that PrepareGrid
 * binds. Clicking or editing a row toggles IsChecked, UpdateData commits it, and AfterRowUpdate
 * calls UpdateSelectedPOs, which rebuilds CurrentItem.PlanOptions and raises OnPlanOptionSelected.
 * Items removed from that list raise Removed, which unchecks the matching row here. CurrentItem
 * must be set before refreshData is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabs;
using WirelessClient;
using wscommon;
using System.Windows.Forms;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace ValnoLia.Client.PhoneChooser
{
    public class PhChoicerPlanOptions : UserControl
    {
        /// <summary>
        /// Holds the single plan-option table that both grids view through filters; it is null
        /// before the first reply and after refreshData meets an item with no plan options.
        /// </summary>
        private DataSet MainData;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tabs;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utPage1;
        /// <summary>
        /// Both grids share the same four event handlers, wired in InitializeComponent, so every
        /// handler works on the sender or on whichever grid shows the row.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSuggestedFeatures;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl utPage2;
        private System.Windows.Forms.Label lUnavailableSugg;
        private System.Windows.Forms.Label lUnavailableAdv;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugAdvancedFeatures;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.utPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lUnavailableSugg = new System.Windows.Forms.Label();
            this.ugSuggestedFeatures = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.utPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugAdvancedFeatures = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lUnavailableAdv = new System.Windows.Forms.Label();
            this.tabs = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.utPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugSuggestedFeatures)).BeginInit();
            this.utPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugAdvancedFeatures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).BeginInit();
            this.tabs.SuspendLayout();
            this.SuspendLayout();
            // 
            // utPage1
            // 
            this.utPage1.Controls.Add(this.lUnavailableSugg);
            this.utPage1.Controls.Add(this.ugSuggestedFeatures);
            this.utPage1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.utPage1.Location = new System.Drawing.Point(2, 35);
            this.utPage1.Name = "utPage1";
            this.utPage1.Size = new System.Drawing.Size(528, 303);
            // 
            // lUnavailableSugg
            // 
            this.lUnavailableSugg.BackColor = System.Drawing.Color.White;
            this.lUnavailableSugg.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lUnavailableSugg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.lUnavailableSugg.Location = new System.Drawing.Point(56, 112);
            this.lUnavailableSugg.Name = "lUnavailableSugg";
            this.lUnavailableSugg.Size = new System.Drawing.Size(437, 88);
            this.lUnavailableSugg.TabIndex = 3;
            this.lUnavailableSugg.Text = "0 items found";
            this.lUnavailableSugg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lUnavailableSugg.Visible = false;
            // 
            // ugSuggestedFeatures
            // 
            this.ugSuggestedFeatures.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.ugSuggestedFeatures.DisplayLayout.Appearance = appearance1;
            this.ugSuggestedFeatures.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.ColHeadersVisible = false;
            appearance7.TextVAlignAsString = "Middle";
            ultraGridBand1.Override.RowAppearance = appearance7;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand1.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugSuggestedFeatures.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugSuggestedFeatures.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSuggestedFeatures.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSuggestedFeatures.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugSuggestedFeatures.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.ugSuggestedFeatures.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.ugSuggestedFeatures.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            appearance2.BorderColor = System.Drawing.Color.Transparent;
            appearance2.BorderColor2 = System.Drawing.Color.Transparent;
            appearance2.BorderColor3DBase = System.Drawing.Color.Transparent;
            this.ugSuggestedFeatures.DisplayLayout.EmptyRowSettings.RowAppearance = appearance2;
            this.ugSuggestedFeatures.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
            appearance3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance3.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance3.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSuggestedFeatures.DisplayLayout.GroupByBox.Appearance = appearance3;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSuggestedFeatures.DisplayLayout.GroupByBox.BandLabelAppearance = appearance4;
            this.ugSuggestedFeatures.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ugSuggestedFeatures.DisplayLayout.GroupByBox.Hidden = true;
            appearance5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance5.BackColor2 = System.Drawing.SystemColors.Control;
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugSuggestedFeatures.DisplayLayout.GroupByBox.PromptAppearance = appearance5;
            this.ugSuggestedFeatures.DisplayLayout.MaxColScrollRegions = 1;
            this.ugSuggestedFeatures.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugSuggestedFeatures.DisplayLayout.Override.ActiveCellBorderThickness = 0;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.None;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugSuggestedFeatures.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugSuggestedFeatures.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSuggestedFeatures.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSuggestedFeatures.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugSuggestedFeatures.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugSuggestedFeatures.DisplayLayout.Override.CellPadding = 0;
            this.ugSuggestedFeatures.DisplayLayout.Override.DefaultRowHeight = 40;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.ugSuggestedFeatures.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance8.TextHAlignAsString = "Left";
            this.ugSuggestedFeatures.DisplayLayout.Override.HeaderAppearance = appearance8;
            this.ugSuggestedFeatures.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugSuggestedFeatures.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.ugSuggestedFeatures.DisplayLayout.Override.RowAppearance = appearance9;
            this.ugSuggestedFeatures.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugSuggestedFeatures.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugSuggestedFeatures.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugSuggestedFeatures.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugSuggestedFeatures.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugSuggestedFeatures.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugSuggestedFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugSuggestedFeatures.Font = new System.Drawing.Font("Arial", 16F);
            this.ugSuggestedFeatures.Location = new System.Drawing.Point(0, 0);
            this.ugSuggestedFeatures.Name = "ugSuggestedFeatures";
            this.ugSuggestedFeatures.Size = new System.Drawing.Size(528, 303);
            this.ugSuggestedFeatures.TabIndex = 2;
            this.ugSuggestedFeatures.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.ugSuggestedFeatures.UseAppStyling = false;
            this.ugSuggestedFeatures.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugSuggestedFeatures_InitializeRow);
            this.ugSuggestedFeatures.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugSuggestedFeatures_AfterRowUpdate);
            this.ugSuggestedFeatures.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugSuggestedFeatures_CellChange);
            this.ugSuggestedFeatures.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugSuggestedFeatures_ClickCell);
            // 
            // utPage2
            // 
            this.utPage2.Controls.Add(this.ugAdvancedFeatures);
            this.utPage2.Controls.Add(this.lUnavailableAdv);
            this.utPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.utPage2.Name = "utPage2";
            this.utPage2.Size = new System.Drawing.Size(538, 303);
            // 
            // ugAdvancedFeatures
            // 
            this.ugAdvancedFeatures.AlphaBlendMode = Infragistics.Win.AlphaBlendMode.Disabled;
            appearance10.BackColor = System.Drawing.Color.White;
            appearance10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.ugAdvancedFeatures.DisplayLayout.Appearance = appearance10;
            this.ugAdvancedFeatures.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridBand2.ColHeadersVisible = false;
            appearance14.TextVAlignAsString = "Middle";
            ultraGridBand2.Override.RowAppearance = appearance14;
            ultraGridBand2.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            ultraGridBand2.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugAdvancedFeatures.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ugAdvancedFeatures.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAdvancedFeatures.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAdvancedFeatures.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugAdvancedFeatures.DisplayLayout.ColumnChooserEnabled = Infragistics.Win.DefaultableBoolean.False;
            this.ugAdvancedFeatures.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.ugAdvancedFeatures.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            appearance15.BorderColor = System.Drawing.Color.Transparent;
            appearance15.BorderColor2 = System.Drawing.Color.Transparent;
            appearance15.BorderColor3DBase = System.Drawing.Color.Transparent;
            this.ugAdvancedFeatures.DisplayLayout.EmptyRowSettings.RowAppearance = appearance15;
            this.ugAdvancedFeatures.DisplayLayout.EmptyRowSettings.Style = Infragistics.Win.UltraWinGrid.EmptyRowStyle.ExtendFirstCell;
            appearance16.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance16.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance16.BorderColor = System.Drawing.SystemColors.Window;
            this.ugAdvancedFeatures.DisplayLayout.GroupByBox.Appearance = appearance16;
            appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugAdvancedFeatures.DisplayLayout.GroupByBox.BandLabelAppearance = appearance17;
            this.ugAdvancedFeatures.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.ugAdvancedFeatures.DisplayLayout.GroupByBox.Hidden = true;
            appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance18.BackColor2 = System.Drawing.SystemColors.Control;
            appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugAdvancedFeatures.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
            this.ugAdvancedFeatures.DisplayLayout.MaxColScrollRegions = 1;
            this.ugAdvancedFeatures.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugAdvancedFeatures.DisplayLayout.Override.ActiveCellBorderThickness = 0;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowMultiCellOperations = Infragistics.Win.UltraWinGrid.AllowMultiCellOperation.None;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ugAdvancedFeatures.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.ugAdvancedFeatures.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAdvancedFeatures.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAdvancedFeatures.DisplayLayout.Override.BorderStyleRowSelector = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugAdvancedFeatures.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugAdvancedFeatures.DisplayLayout.Override.CellPadding = 0;
            this.ugAdvancedFeatures.DisplayLayout.Override.DefaultRowHeight = 40;
            appearance19.BackColor = System.Drawing.SystemColors.Control;
            appearance19.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance19.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.BorderColor = System.Drawing.SystemColors.Window;
            this.ugAdvancedFeatures.DisplayLayout.Override.GroupByRowAppearance = appearance19;
            appearance21.TextHAlignAsString = "Left";
            this.ugAdvancedFeatures.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.ugAdvancedFeatures.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugAdvancedFeatures.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.Color.Silver;
            this.ugAdvancedFeatures.DisplayLayout.Override.RowAppearance = appearance22;
            this.ugAdvancedFeatures.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugAdvancedFeatures.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ugAdvancedFeatures.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.ugAdvancedFeatures.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugAdvancedFeatures.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugAdvancedFeatures.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugAdvancedFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugAdvancedFeatures.Font = new System.Drawing.Font("Arial", 16F);
            this.ugAdvancedFeatures.Location = new System.Drawing.Point(0, 0);
            this.ugAdvancedFeatures.Name = "ugAdvancedFeatures";
            this.ugAdvancedFeatures.Size = new System.Drawing.Size(538, 303);
            this.ugAdvancedFeatures.TabIndex = 5;
            this.ugAdvancedFeatures.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChange;
            this.ugAdvancedFeatures.UseAppStyling = false;
            this.ugAdvancedFeatures.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugSuggestedFeatures_InitializeRow);
            this.ugAdvancedFeatures.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugSuggestedFeatures_AfterRowUpdate);
            this.ugAdvancedFeatures.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugSuggestedFeatures_CellChange);
            this.ugAdvancedFeatures.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.ugSuggestedFeatures_ClickCell);
            // 
            // lUnavailableAdv
            // 
            this.lUnavailableAdv.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lUnavailableAdv.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(71)))), ((int)(((byte)(71)))));
            this.lUnavailableAdv.Location = new System.Drawing.Point(56, 112);
            this.lUnavailableAdv.Name = "lUnavailableAdv";
            this.lUnavailableAdv.Size = new System.Drawing.Size(437, 88);
            this.lUnavailableAdv.TabIndex = 4;
            this.lUnavailableAdv.Text = "0 items found";
            this.lUnavailableAdv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lUnavailableAdv.Visible = false;
            // 
            // tabs
            // 
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            appearance20.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            appearance20.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            appearance20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(71)))), ((int)(((byte)(74)))));
            this.tabs.Appearance = appearance20;
            this.tabs.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabs.Controls.Add(this.utPage1);
            this.tabs.Controls.Add(this.utPage2);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            this.tabs.Location = new System.Drawing.Point(20, 0);
            this.tabs.Name = "tabs";
            this.tabs.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabs.Size = new System.Drawing.Size(532, 340);
            this.tabs.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tabs.TabHeaderAreaAppearance = appearance23;
            this.tabs.TabIndex = 1;
            this.tabs.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.MultiRowSizeToFit;
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            appearance24.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            ultraTab1.Appearance = appearance24;
            ultraTab1.Key = "suggested";
            ultraTab1.TabPage = this.utPage1;
            ultraTab1.Text = "SUGGESTED FEATURES";
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            appearance25.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(233)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            ultraTab2.Appearance = appearance25;
            ultraTab2.Key = "more";
            ultraTab2.TabPage = this.utPage2;
            ultraTab2.Text = "MORE FEATURES";
            this.tabs.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabs.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(528, 303);
            // 
            // PhChoicerPlanOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabs);
            this.Name = "PhChoicerPlanOptions";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.Size = new System.Drawing.Size(552, 340);
            this.utPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugSuggestedFeatures)).EndInit();
            this.utPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugAdvancedFeatures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabs)).EndInit();
            this.tabs.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        internal delegate void onResponseFunctionPointer(string message);

        [Browsable(true)]
        public event OnDataChanged OnPlanOptionSelected;

        /// <summary>
        /// Must be set before refreshData; this control rebuilds its PlanOptions list on every
        /// selection change.
        /// </summary>
        public CurrentItem CurrentItem { get; set; }

        public PhChoicerPlanOptions()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        internal void refreshData()
        {
            var message = new RequestMessage("sp_execute", "spProduct_ChooserPlanOptions");
            message.addParameter("ServicePlanID", CurrentItem.ServicePlanID);
            message.addParameter("ProductID", CurrentItem.PhoneRow.ProductID);
            message.addParameter("RETURN_TABLE", "SuggestedData");
            message.addParameter("RETURN_TABLE", "AdvancedData");

            // Dropping the cached MainData here makes the next reply build IsChecked fresh from
            // IsDefault instead of carrying over checks from an earlier item.
            if (CurrentItem.PlanOptions == null)
            {
                MainData = null;
                CurrentItem.PlanOptions = new ArrayListWithChangedEvent();
            }

        // Unsubscribing first keeps repeated refreshes from attaching the handler twice, which
        // would otherwise run it once per attachment.
        CurrentItem.PlanOptions.Removed -= OnItemRemovedFormTheLeftPanel;
        CurrentItem.PlanOptions.Removed += OnItemRemovedFormTheLeftPanel;

        // The reply arrives later in onResponse, so MainData and the grids keep their old contents
        // until then.
        ApplicationClient.Instance.cltCommunicationManager.Request(new onResponseFunctionPointer(onResponse),
                                                                   string.Concat(message));



        }

        protected void OnItemRemovedFormTheLeftPanel(int ID)
        {
            if (ID < 0)
                return;
            // Find depends on the primary key that onResponse sets on ServicePlanOptionID; an ID
            // not in the current table is ignored.
            DataRow row = MainData.Tables[0].Rows.Find(ID);
            if (row == null)
                return;
            row["IsChecked"] = false;
            // Only the grid whose filtered view contains the row is committed, and the commit
            // leads back to UpdateSelectedPOs through AfterRowUpdate.
            if (Convert.ToInt16(row["IsSuggested"]) == 1)
                UpdateData(ugSuggestedFeatures);
            else
                UpdateData(ugAdvancedFeatures);
        }

        private void onResponse(string response)
        {
            // An ignore code of 0 means that only a status of 0 counts as success.
            if (TryResponse(response, 0))
            {
                try
                {
                    ResponseMessage respMessage = ResponseMessage.RestoreObject(response);
                    Dictionary<int, bool> previousChecks = new Dictionary<int, bool>();
                    if (MainData == null)
                        MainData = new DataSet();
                    else
                    {
                        // Every ID in the old table is first marked unchecked, and then the item's
                        // current plan options overwrite their IDs as checked. For example, old
                        // rows 5 and 7 with options {7} give {5: false, 7: true}, while a new row
                        // 9 takes its IsDefault.
                        if (MainData.Tables.Count == 1 && MainData.Tables[0].Columns.Contains("IsChecked"))
                            foreach (DataRow rowP in MainData.Tables[0].Rows)
                                previousChecks[Convert.ToInt32(rowP["ServicePlanOptionID"])] = false;
                        if (CurrentItem.PlanOptions != null)
                            foreach (PlanOption option in CurrentItem.PlanOptions)
                                previousChecks[option.ID] = true;
                        // Clear removes rows but keeps the tables and columns, so an existing
                        // IsChecked column survives into the ReadXml below.
                        MainData.Clear();
                    }
                    MainData.ReadXml(new StringReader(respMessage.Data));
                    DataView dataSugg = null;
                    DataView dataAdv = null;
                    if (MainData != null)
                    {
                        // Views are built only when the reply holds exactly one table; otherwise
                        // both views stay null and both tabs show their empty label.
                        if (MainData.Tables.Count == 1)
                        {
                            MainData.Tables[0].Columns["ServicePlanOptionID"].DataType = typeof(int);
                            MainData.Tables[0].Columns["MonthlyFee"].DataType = typeof(decimal);
                            // The key lets OnItemRemovedFormTheLeftPanel locate a row by its ID.
                            MainData.Tables[0].PrimaryKey = new DataColumn[]
                                                                {
                                                                    MainData.Tables[0].Columns["ServicePlanOptionID"]
                                                                };
                            // IsDefault is copied into IsChecked when the column is new. A
                            // refill of a kept set keeps the column; its rows are checked as the
                            // item's plan options are (the picker may have shown another item),
                            // and rows not seen before take IsDefault.
                            if (!MainData.Tables[0].Columns.Contains("IsChecked"))
                            {
                                DataColumn dt = new DataColumn("IsChecked") { DataType = typeof(bool), DefaultValue = false, ReadOnly = false };
                                MainData.Tables[0].Columns.Add(dt);
                                foreach (DataRow rowI in MainData.Tables[0].Rows)
                                    rowI["IsChecked"] = rowI["IsDefault"];
                            }
                            else
                            {
                                foreach (DataRow rowI in MainData.Tables[0].Rows)
                                {
                                    bool wasChecked;
                                    rowI["IsChecked"] = previousChecks.TryGetValue(Convert.ToInt32(rowI["ServicePlanOptionID"]), out wasChecked)
                                        ? (object)wasChecked
                                        : rowI["IsDefault"];
                                }
                            }
                            dataSugg = new DataView(MainData.Tables[0]);
                            // Rows with IsSuggested 1 go to the first tab and rows with 0 to the
                            // second; any other value appears in neither grid.
                            dataSugg.RowFilter = String.Concat("IsSuggested = ", 1);
                            dataAdv = new DataView(MainData.Tables[0]);
                            dataAdv.RowFilter = String.Concat("IsSuggested = ", 0);
                        }
                    }
                    PrepareGrid(ugSuggestedFeatures, lUnavailableSugg, dataSugg);
                    PrepareGrid(ugAdvancedFeatures, lUnavailableAdv, dataAdv);
                    // Runs even when neither grid has rows, so the item's list is rebuilt to match
                    // whatever is now checked.
                    UpdateSelectedPOs();
                }
                catch (Exception exception)
                {
                    ApplicationClient.WriteExceptionToLog(exception);
                }
            }
        }

        private static bool TryResponse(string response, int ignoreErrorCode)
        {
            // Two sentinel strings mark a lost connection and are rejected before any parsing. A
            // reply that cannot be restored is logged and also counts as failure.
            if (response.Equals("SILENT_CONNECTION_LOST"))
                return false;

            if (response.Equals("CONNECTION_LOST"))
                return false;

            try
            {
                ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                if (responseMessage.Status == 0 ||
                    (responseMessage.Status == ignoreErrorCode && ignoreErrorCode != 0))
                {
                    return true;
                }

            }
            catch (XmlException ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
            catch (Exception ex)
            {
                ApplicationClient.WriteExceptionToLog(ex);
            }
            return false;
        }

        private void PrepareGrid(UltraGrid grid, Label lunavailable, DataView data)
        {
            // An empty or missing view hides the grid and docks the "0 items found" label over the
            // whole page.
            if (data == null || data.Count == 0)
            {
                grid.Visible = false;
                lunavailable.Visible = true;
                lunavailable.Dock = DockStyle.Fill;
                return;
            }

            grid.Visible = true;
            lunavailable.Visible = false;

            grid.DataSource = data;
            // Only IsChecked (a 25-pixel checkbox) and ShortNamePrice stay visible.
            grid.DisplayLayout.Bands[0].Columns["IsChecked"].Style = ColumnStyle.CheckBox;
            grid.DisplayLayout.Bands[0].Columns["IsChecked"].Width = 25;
            grid.DisplayLayout.Bands[0].Columns["ShortName"].Hidden =
            grid.DisplayLayout.Bands[0].Columns["ServicePlanOptionId"].Hidden =
            grid.DisplayLayout.Bands[0].Columns["MonthlyFee"].Hidden =
            grid.DisplayLayout.Bands[0].Columns["IsDefault"].Hidden = true;
            // ShortNamePrice is an unbound column, and the Exists check stops a second add when
            // the grid is rebound on a later refresh. Its text is filled by the InitializeRow
            // handler.
            if (!grid.DisplayLayout.Bands[0].Columns.Exists("ShortNamePrice"))
                grid.DisplayLayout.Bands[0].Columns.Add("ShortNamePrice", "ShortNamePrice");
            grid.DisplayLayout.Bands[0].Columns["ShortNamePrice"].Hidden = false;
            // Disabled, so a click on the label text does not edit it and ClickCell does the
            // toggling.
            grid.DisplayLayout.Bands[0].Columns["ShortNamePrice"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            grid.DisplayLayout.Bands[0].Columns["IsSuggested"].Hidden = true;

        }

        private string GetShortNamePrice(string ShortName, decimal Price, bool isDefault)
        {
            // Under a US-dollar culture, ("Voicemail", 5, true) gives "Voicemail (Default)
            // ($5.00)".
            string def = isDefault ? " (Default)" : string.Empty;
            string price = " (" + Price.ToString("C") + ")";
            return string.Concat(ShortName, def, price);
        }

        private void UpdateSelectedPOs()
        {
            if (MainData == null)
                return;

            var dt = new DataView(MainData.Tables[0]);
            // Only checked rows from both tabs pass the filter.
            dt.RowFilter = String.Concat("IsChecked = ", 1);

            if (CurrentItem.PlanOptions == null)
            {
                CurrentItem.PlanOptions = new ArrayListWithChangedEvent();
            }
            // The list is cleared and refilled from scratch, so its order follows the table's rows
            // and never the click order.
            CurrentItem.PlanOptions.Clear();
            if (dt.Count != 0)
            {

                for (int i = 0; i <= dt.Count - 1; i++)
                {
                    int PlanOptionId = (int)dt[i].Row["ServicePlanOptionID"];
                    // Names here carry the "(Default)" tag when IsDefault is set, unlike the grid
                    // text, which InitializeRow builds with isDefault false.
                    var SrtName = GetShortNamePrice(dt[i].Row["ShortName"].ToString(), (decimal)dt[i].Row["MonthlyFee"], (bool)dt[i].Row["IsDefault"]);
                    CurrentItem.PlanOptions.Add(new PlanOption { ID = PlanOptionId, Name = SrtName, Price = (decimal)dt[i].Row["MonthlyFee"] });
                }
            }
            //raise OnPlanOptionSelected event
            if (OnPlanOptionSelected != null)
            {
                // BeginInvoke queues the event on the control's message loop, so subscribers run
                // after this method and the current grid event have returned.
                BeginInvoke(new ThreadStart(OnPlanOptionSelected), null);
            }
        }

        private void UpdateData(UltraGrid grid)
        {
            // Clearing the active row and calling UpdateData pushes pending cell edits into the
            // bound DataView. The committed row raises AfterRowUpdate, which rebuilds the item's
            // plan options.
            grid.ActiveRow = null;
            if (grid != null)
            {
                grid.Update();
                grid.UpdateData();
            }
        }

        internal void resetSelection()
        {
            // With no data loaded, nothing is unchecked, and UpdateSelectedPOs returns without
            // touching the item's list.
            if (MainData != null)
            {
                var dt = new DataView(MainData.Tables[0]);
                if (dt.Count != 0)
                {
                    for (int i = 0; i < dt.Count; i++)
                    {
                        dt[i].Row["IsChecked"] = false;
                    }
                }
            }
            UpdateSelectedPOs();
        }

        private void ugSuggestedFeatures_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Even indexes give a whole quotient and the darker shade, so row 0 is 233 and row 3
            // (1.5) is 242, which stripes the rows alternately.
            double modRow = e.Row.Index / 2d;
            if (modRow == Math.Truncate(modRow))
                e.Row.Appearance.BackColor = Color.FromArgb(233, 233, 233);
            else
                e.Row.Appearance.BackColor = Color.FromArgb(242, 242, 242);
            try
            {
                // Failures such as missing columns are swallowed, which leaves that row's label
                // blank.
                e.Row.Cells["ShortNamePrice"].Value = GetShortNamePrice(e.Row.Cells["ShortName"].Value.ToString(), (decimal)e.Row.Cells["MonthlyFee"].Value, false);
            }
            catch
            {

            }
        }

        private void ugSuggestedFeatures_ClickCell(object sender, ClickCellEventArgs e)
        {
            try
            {
                // A click anywhere in the row flips its check, so the whole row works as the
                // checkbox.
                bool isChecked = Convert.ToBoolean(e.Cell.Row.Cells["IsChecked"].Value);
                e.Cell.Row.Cells["IsChecked"].Value = !isChecked;
                UpdateData(sender as UltraGrid);
            }
            catch
            {

            }
        }

        private void ugSuggestedFeatures_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Each committed row rebuilds the full selected list and raises the change event.
            UpdateSelectedPOs();
        }

        private void ugSuggestedFeatures_CellChange(object sender, CellEventArgs e)
        {
            // Commits on every cell change, so a checkbox edit reaches the data at once.
            UpdateData(sender as UltraGrid);
        }
    }
}
