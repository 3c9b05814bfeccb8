/*
 * Base form that gives Infragistics grids and toolbars a shared look: on load, outside the
 * designer, it walks the whole control tree and styles every grid and toolbar manager it finds.
 * The grid methods mostly fill in only settings still at their unset value (Default, Color.Empty,
 * -1 or 0), so values set in the designer are kept, while a few settings are forced each time.
 * SetGridStylePOS is a stricter variant that callers apply themselves, since the load walk uses
 * only SetGridStyle. The two row colours are shared static fields read at styling time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ValnoLia.Localization;

namespace ValnoLia.Documents.UI.Coordinator
{
	public class FormBase : LocalizationFormBase
	{
		/// <summary>
		/// Public and mutable: changing these affects only grids styled afterwards, and only where
		/// the row back colours are still Color.Empty.
		/// </summary>
		public static Color GridRowBackColor = SystemColors.Window;
		public static Color GridAlternateRowBackColor = Color.WhiteSmoke;

		public FormBase()
		{
			// Wires the Load handler that starts the styling walk.
			InitializeComponent();
		}

		/// <summary>
		/// Applies the standard grid defaults. Each setting is tested against its unset value
		/// before writing, so a second run or a designer-configured grid keeps its explicit
		/// choices; only SupportThemes, ScrollBounds and ScrollStyle are overwritten
		/// unconditionally.
		/// </summary>
		public static void SetGridStyle(UltraGrid theGrid)
		{
			theGrid.SupportThemes = false;
			if (theGrid.DisplayLayout.Appearance.TextVAlign == Infragistics.Win.VAlign.Default)
				theGrid.DisplayLayout.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			if (theGrid.DisplayLayout.Appearance.BorderColor == Color.Empty)
				theGrid.DisplayLayout.Appearance.BorderColor = SystemColors.ControlDark;
			if (theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			if (theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha == Infragistics.Win.Alpha.Default)
				theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			// Only bands present at call time are covered; bands created later, for example when
			// data is bound afterwards, keep their default cell sizing.
			if (theGrid.DisplayLayout.Bands.Count > 0)
				foreach (UltraGridBand theBand in theGrid.DisplayLayout.Bands)
					if (theBand.Override.AllowRowLayoutCellSizing == RowLayoutSizing.Default)
						theBand.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None;

			// A SizeInPoints of 0 means no caption font size was set, so 10 pt is applied.
			if (theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints == 0)
				theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints = 10;
			if (theGrid.DisplayLayout.CaptionAppearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.Default)
				theGrid.DisplayLayout.CaptionAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			if (theGrid.DisplayLayout.BorderStyle == Infragistics.Win.UIElementBorderStyle.Default)
				theGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			if (theGrid.DisplayLayout.BorderStyleCaption == Infragistics.Win.UIElementBorderStyle.Default)
				theGrid.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
			if (theGrid.DisplayLayout.GroupByBox.ShowBandLabels == ShowBandLabels.Default)
				theGrid.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.AllExceptBand0;
			// -1 is the grid's unset marker for row heights; the default of 22 and the minimum of
			// 20 are applied only then.
			if (theGrid.DisplayLayout.Override.DefaultRowHeight == -1)
				theGrid.DisplayLayout.Override.DefaultRowHeight = 22;
			if (theGrid.DisplayLayout.Override.BorderStyleCell == Infragistics.Win.UIElementBorderStyle.Default)
				theGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			if (theGrid.DisplayLayout.Override.BorderStyleRow == Infragistics.Win.UIElementBorderStyle.Default)
				theGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			if (theGrid.DisplayLayout.Override.GroupByColumnsHidden == Infragistics.Win.DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.False;
			if (theGrid.DisplayLayout.Override.MinRowHeight == -1)
				theGrid.DisplayLayout.Override.MinRowHeight = 20;
			if (theGrid.DisplayLayout.Override.TipStyleRowConnector == Infragistics.Win.UltraWinGrid.TipStyle.Default)
				theGrid.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			if (theGrid.DisplayLayout.Override.TipStyleScroll == Infragistics.Win.UltraWinGrid.TipStyle.Default)
				theGrid.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;

			// Forced regardless of prior value: scrolling stops at the last row and the grid
			// scrolls as the thumb is dragged.
			theGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			theGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;

			// Plain and alternate rows fall back to the static colours; a grid that already set
			// either colour keeps it.
			if (theGrid.DisplayLayout.Override.RowAppearance.BackColor == Color.Empty)
			    theGrid.DisplayLayout.Override.RowAppearance.BackColor = GridRowBackColor;
			if (theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor == Color.Empty)
				theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = GridAlternateRowBackColor;
		}

		/// <summary>
		/// Variant for POS-style grids: the same fill-if-unset approach, but it also locks editing
		/// features (no adding, deleting, column or group moving, grouping), limits selection to
		/// one row and one cell, and forces header and background colours.
		/// </summary>
		public static void SetGridStylePOS(UltraGrid theGrid)
		{
			theGrid.SupportThemes = false;
			if (theGrid.DisplayLayout.Appearance.TextVAlign == Infragistics.Win.VAlign.Default)
				theGrid.DisplayLayout.Appearance.TextVAlign = Infragistics.Win.VAlign.Middle;
			if (theGrid.DisplayLayout.Appearance.BorderColor == Color.Empty)
				theGrid.DisplayLayout.Appearance.BorderColor = SystemColors.ControlDark;

			// Unlike SetGridStyle, header bold is forced off even if the designer set it.
			theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.False;

			if (theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha == Infragistics.Win.Alpha.Default)
				theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
			if (theGrid.DisplayLayout.Bands.Count > 0)
				foreach (UltraGridBand theBand in theGrid.DisplayLayout.Bands)
					if (theBand.Override.AllowRowLayoutCellSizing == RowLayoutSizing.Default)
						theBand.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None;

			if (theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints == 0)
				theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints = 10;
			if (theGrid.DisplayLayout.CaptionAppearance.FontData.Bold == Infragistics.Win.DefaultableBoolean.Default)
				theGrid.DisplayLayout.CaptionAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			if (theGrid.DisplayLayout.BorderStyle == Infragistics.Win.UIElementBorderStyle.Default)
				theGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Dotted;
			if (theGrid.DisplayLayout.BorderStyleCaption == Infragistics.Win.UIElementBorderStyle.Default)
				theGrid.DisplayLayout.BorderStyleCaption = Infragistics.Win.UIElementBorderStyle.None;
			if (theGrid.DisplayLayout.GroupByBox.ShowBandLabels == ShowBandLabels.Default)
				theGrid.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.AllExceptBand0;

			// Background and disabled colours are always overwritten, so disabled cells keep the
			// same light grey and normal text colour as enabled ones.
			theGrid.DisplayLayout.Appearance.BackColor = System.Drawing.Color.FromArgb(242, 241, 240);
			theGrid.DisplayLayout.Appearance.BackColorDisabled = System.Drawing.Color.FromArgb(242, 241, 240);
			theGrid.DisplayLayout.Appearance.ForeColorDisabled = System.Drawing.SystemColors.WindowText;

			// Header colours are forced as well, replacing any designer value.
			theGrid.DisplayLayout.Override.HeaderAppearance.ForeColor = System.Drawing.Color.RoyalBlue;
			theGrid.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.White;

			if (theGrid.DisplayLayout.Override.AllowAddNew == Infragistics.Win.UltraWinGrid.AllowAddNew.Default)
				theGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;

			if (theGrid.DisplayLayout.Override.RowSizing == Infragistics.Win.UltraWinGrid.RowSizing.Default)
				theGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			if (theGrid.DisplayLayout.Override.AllowColMoving == Infragistics.Win.UltraWinGrid.AllowColMoving.Default)
				theGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			if (theGrid.DisplayLayout.Override.AllowColSwapping == Infragistics.Win.UltraWinGrid.AllowColSwapping.Default)
				theGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			if (theGrid.DisplayLayout.Override.AllowDelete == Infragistics.Win.DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			if (theGrid.DisplayLayout.Override.AllowGroupBy == Infragistics.Win.DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			if (theGrid.DisplayLayout.Override.AllowGroupMoving == Infragistics.Win.UltraWinGrid.AllowGroupMoving.Default)
				theGrid.DisplayLayout.Override.AllowGroupMoving = Infragistics.Win.UltraWinGrid.AllowGroupMoving.NotAllowed;
			if (theGrid.DisplayLayout.Override.AllowGroupSwapping == Infragistics.Win.UltraWinGrid.AllowGroupSwapping.Default)
				theGrid.DisplayLayout.Override.AllowGroupSwapping = Infragistics.Win.UltraWinGrid.AllowGroupSwapping.NotAllowed;
			if (theGrid.DisplayLayout.Override.DefaultRowHeight == -1)
				theGrid.DisplayLayout.Override.DefaultRowHeight = 22;
			if (theGrid.DisplayLayout.Override.BorderStyleCell == Infragistics.Win.UIElementBorderStyle.Default)
				theGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			if (theGrid.DisplayLayout.Override.BorderStyleRow == Infragistics.Win.UIElementBorderStyle.Default)
				theGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			if (theGrid.DisplayLayout.Override.GroupByColumnsHidden == Infragistics.Win.DefaultableBoolean.Default)
				theGrid.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.False;
			// Header clicks sort on one column at a time.
			if (theGrid.DisplayLayout.Override.HeaderClickAction == Infragistics.Win.UltraWinGrid.HeaderClickAction.Default)
				theGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			// Only one row may be selected, and together with SelectTypeCell below, at most one
			// cell.
			if (theGrid.DisplayLayout.Override.MaxSelectedRows == -1)
				theGrid.DisplayLayout.Override.MaxSelectedRows = 1;
			if (theGrid.DisplayLayout.Override.MinRowHeight == -1)
				theGrid.DisplayLayout.Override.MinRowHeight = 20;
			if (theGrid.DisplayLayout.Override.SelectTypeCell == Infragistics.Win.UltraWinGrid.SelectType.Default)
				theGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			if (theGrid.DisplayLayout.Override.TipStyleRowConnector == Infragistics.Win.UltraWinGrid.TipStyle.Default)
				theGrid.DisplayLayout.Override.TipStyleRowConnector = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			if (theGrid.DisplayLayout.Override.TipStyleScroll == Infragistics.Win.UltraWinGrid.TipStyle.Default)
				theGrid.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;

			theGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			theGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;

			if (theGrid.DisplayLayout.Override.RowAppearance.BackColor == Color.Empty)
			    theGrid.DisplayLayout.Override.RowAppearance.BackColor = GridRowBackColor;
			if (theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor == Color.Empty)
				theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = GridAlternateRowBackColor;
		}

		/// <summary>
		/// Styles a toolbar manager unconditionally: toolbars are locked and cannot be customised,
		/// and the shared appearance is replaced by a new vertical gradient, discarding any
		/// appearance set before.
		/// </summary>
		public static void SetToolbarStyle(UltraToolbarsManager theToolbarsManager)
		{
			theToolbarsManager.ImageSizeSmall = new System.Drawing.Size(20, 20);
			theToolbarsManager.LockToolbars = true;
			theToolbarsManager.ShowQuickCustomizeButton = false;
			theToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			theToolbarsManager.ToolbarSettings.Appearance = new Infragistics.Win.Appearance();
			theToolbarsManager.ToolbarSettings.Appearance.BackColor = System.Drawing.SystemColors.Control;
			theToolbarsManager.ToolbarSettings.Appearance.BackColor2 = System.Drawing.Color.FromArgb(247, 246, 239);
			theToolbarsManager.ToolbarSettings.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;

			// The main menu bar only loses its gradient; every other toolbar is pinned in place
			// with docking, floating, hiding and customising disabled.
			foreach (UltraToolbar theToolbar in theToolbarsManager.Toolbars)
			{
				if (theToolbar.IsMainMenuBar)
					theToolbar.Settings.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.None;
				else
				{
					theToolbar.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
					theToolbar.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
					theToolbar.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
					theToolbar.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
					theToolbar.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
					theToolbar.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
					theToolbar.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
					// A toolbar keyed mainToolBar gets no docked border; all others get an etched
					// one.
					if (theToolbar.Key.CompareTo("mainToolBar") != 0)
						theToolbar.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.Etched;
					else
						theToolbar.Settings.BorderStyleDocked = Infragistics.Win.UIElementBorderStyle.None;
					theToolbar.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
					// Tooltips written with a literal backslash-n pair become real line breaks, so
					// Save\nCtrl+S shows on two lines; a tooltip already converted is unchanged by
					// a second pass.
					foreach (ToolBase theTool in theToolbar.Tools)
						theTool.SharedProps.ToolTipText = theTool.SharedProps.ToolTipText.Replace(@"\n", "\n");
				}
			}
		}

		/// <summary>
		/// Depth-first walk over every descendant of the control. Matching is by exact type, so
		/// subclasses of UltraGrid or UltraToolbarsDockArea are not styled, and SetGridStylePOS is
		/// never applied here. A toolbar manager that owns several dock areas is styled once per
		/// area, repeating the same settings.
		/// </summary>
		public static void RecursivelyFormatForWinXP(Control control) 
		{
			for (int i = 0; i < control.Controls.Count; i++) 
			{
				if (control.Controls[i].GetType() == typeof(UltraToolbarsDockArea)) 
					SetToolbarStyle(((UltraToolbarsDockArea)(control.Controls[i])).ToolbarsManager);
				if (control.Controls[i].GetType() == typeof(UltraGrid))
					SetGridStyle((UltraGrid)(control.Controls[i]));
				// Recurses into each child, grids and dock areas included, so nested controls are
				// reached at any depth.
				if (control.Controls.Count > 0)
					RecursivelyFormatForWinXP(control.Controls[i]);
			}
		}

		/// <summary>
		/// Styling runs at Load, after the derived form's InitializeComponent has created its
		/// controls; it is skipped when DesignMode is true, so only running forms are styled.
		/// </summary>
		private void FormBase_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;
			RecursivelyFormatForWinXP(this);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FormBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 262);
			this.Name = "FormBase";
			this.Text = "FormBase";
			this.Load += new System.EventHandler(this.FormBase_Load);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The null check covers a form whose designer code created no components.
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated fields

		private IContainer components;

		#endregion
	}
}
