/*
 * Applies one fixed look and behaviour to Infragistics grids and toolbar managers. SetGridStyle
 * mostly fills in only properties still at their unset value (a Default enum member, Color.Empty,
 * -1 or 0), so values already set on a grid in the designer survive. A few grid properties are
 * forced whatever they were. SetToolbarStyle overwrites toolbar settings without checks and locks
 * the toolbars in place. Both methods are static, keep no state and only change the control passed
 * in, so they belong after that control's own setup; for grids, that means after its bands exist.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using WirelessClient;

namespace GUI
{
	/// <summary>
	/// The class contains all Methods and variables related to GUI Helper availability
	/// </summary>
	public class GUIHelper
	{
            #region Public methods

            /// <summary>
            /// Sets default style for grid
            /// </summary>
            /// <param name="theGrid"></param>
            public static void SetGridStyle(UltraGrid theGrid)
            {
                  // Forced before any of the checks below, whatever the grid had.
                  theGrid.SupportThemes = false;

                  // Every guarded assignment in this method follows the same rule: change the
                  // property only while it still holds its unset marker, so a grid that already
                  // chose Top alignment keeps Top.
                  if (theGrid.DisplayLayout.Appearance.TextVAlign == VAlign.Default)
                        theGrid.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;

                  if (theGrid.DisplayLayout.Appearance.BorderColor == Color.Empty)
                        theGrid.DisplayLayout.Appearance.BorderColor = SystemColors.ControlDark;

                  if (theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold == DefaultableBoolean.Default)
                        theGrid.DisplayLayout.Override.HeaderAppearance.FontData.Bold = DefaultableBoolean.True;

                  if (theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha == Alpha.Default)
                        theGrid.DisplayLayout.ScrollBarLook.Appearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

                  // Only the bands present at call time get this override; bands that appear
                  // later, for example after a new data source is bound, keep Default.
                  if (theGrid.DisplayLayout.Bands.Count > 0)
                        foreach (UltraGridBand band in theGrid.DisplayLayout.Bands)
                              if (band.Override.AllowRowLayoutCellSizing == RowLayoutSizing.Default)
                                    band.Override.AllowRowLayoutCellSizing = RowLayoutSizing.None;

                  // A font size of 0 means no size was set, so an untouched caption becomes 10 pt
                  // while one set to 12 pt stays 12 pt.
                  if (theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints == 0)
                        theGrid.DisplayLayout.CaptionAppearance.FontData.SizeInPoints = 10;

                  if (theGrid.DisplayLayout.CaptionAppearance.FontData.Bold == DefaultableBoolean.Default)
                        theGrid.DisplayLayout.CaptionAppearance.FontData.Bold = DefaultableBoolean.True;

                  // Forced on with no check, like SupportThemes above.
                  theGrid.FlatMode = true;

                  if (theGrid.DisplayLayout.BorderStyle == UIElementBorderStyle.Default)
                        theGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.Dotted;

                  if (theGrid.DisplayLayout.BorderStyleCaption == UIElementBorderStyle.Default)
                        theGrid.DisplayLayout.BorderStyleCaption = UIElementBorderStyle.None;

                  // Unlike the other checks, this one tests for All rather than Default: only a
                  // grid showing all band labels is switched to IntermediateBandsOnly, and any
                  // other setting is left alone.
                  if (theGrid.DisplayLayout.GroupByBox.ShowBandLabels == ShowBandLabels.All)
                        theGrid.DisplayLayout.GroupByBox.ShowBandLabels = ShowBandLabels.IntermediateBandsOnly;

                  if (theGrid.DisplayLayout.Override.AllowAddNew == AllowAddNew.Default)
                        theGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;

                  if (theGrid.DisplayLayout.Override.CellDisplayStyle == CellDisplayStyle.Default)
                        theGrid.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;

                  if (theGrid.DisplayLayout.Override.RowSizing == RowSizing.Default)
                        theGrid.DisplayLayout.Override.RowSizing = RowSizing.Fixed;

                  if (theGrid.DisplayLayout.Override.AllowColMoving == AllowColMoving.Default)
                        theGrid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;

                  if (theGrid.DisplayLayout.Override.AllowColSwapping == AllowColSwapping.Default)
                        theGrid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;

                  if (theGrid.DisplayLayout.Override.AllowDelete == DefaultableBoolean.Default)
                        theGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;

                  if (theGrid.DisplayLayout.Override.AllowGroupBy == DefaultableBoolean.Default)
                        theGrid.DisplayLayout.Override.AllowGroupBy = DefaultableBoolean.False;

                  if (theGrid.DisplayLayout.Override.AllowGroupMoving == AllowGroupMoving.Default)
                        theGrid.DisplayLayout.Override.AllowGroupMoving = AllowGroupMoving.NotAllowed;

                  if (theGrid.DisplayLayout.Override.AllowGroupSwapping == AllowGroupSwapping.Default)
                        theGrid.DisplayLayout.Override.AllowGroupSwapping = AllowGroupSwapping.NotAllowed;

                  // For the numeric overrides, -1 is the unset marker; an untouched grid gets
                  // 22-pixel rows here and a 20-pixel minimum below, and RowSizing Fixed keeps
                  // that height.
                  if (theGrid.DisplayLayout.Override.DefaultRowHeight == -1)
                        theGrid.DisplayLayout.Override.DefaultRowHeight = 22;

                  if (theGrid.DisplayLayout.Override.BorderStyleCell == UIElementBorderStyle.Default)
                        theGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;

                  if (theGrid.DisplayLayout.Override.BorderStyleRow == UIElementBorderStyle.Default)
                        theGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;

                  if (theGrid.DisplayLayout.Override.GroupByColumnsHidden == DefaultableBoolean.Default)
                        theGrid.DisplayLayout.Override.GroupByColumnsHidden = DefaultableBoolean.False;

                  if (theGrid.DisplayLayout.Override.HeaderClickAction == HeaderClickAction.Default)
                        theGrid.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;

                  // Together with SelectTypeCell Single below, an untouched grid allows one
                  // selected row and one selected cell at a time.
                  if (theGrid.DisplayLayout.Override.MaxSelectedRows == -1)
                        theGrid.DisplayLayout.Override.MaxSelectedRows = 1;

                  if (theGrid.DisplayLayout.Override.MinRowHeight == -1)
                        theGrid.DisplayLayout.Override.MinRowHeight = 20;

                  if (theGrid.DisplayLayout.Override.SelectTypeCell == SelectType.Default)
                        theGrid.DisplayLayout.Override.SelectTypeCell = SelectType.Single;

                  if (theGrid.DisplayLayout.Override.TipStyleRowConnector == TipStyle.Default)
                        theGrid.DisplayLayout.Override.TipStyleRowConnector = TipStyle.Hide;

                  if (theGrid.DisplayLayout.Override.TipStyleScroll == TipStyle.Default)
                        theGrid.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;

                  // ScrollBounds and ScrollStyle are always overwritten, even when the grid set
                  // its own values.
                  theGrid.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;

                  theGrid.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;

                  // Alternate rows get a light tint only when no alternate back colour was set.
                  if (theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor == Color.Empty)
                        theGrid.DisplayLayout.Override.RowAlternateAppearance.BackColor = Color.WhiteSmoke;

            }

            
            /// <summary>
            /// Sets default style for Toolbar manager
            /// </summary>
            /// <param name="theToolbarsManager"></param>
            public static void SetToolbarStyle(UltraToolbarsManager theToolbarsManager)
            {
                  // These four settings are overwritten on every call, with no check for designer
                  // values.
                  theToolbarsManager.ImageSizeSmall = new Size(20, 20);
                  theToolbarsManager.LockToolbars = true;
                  theToolbarsManager.ShowQuickCustomizeButton = false;
                  theToolbarsManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;

                  //Appearance 
                  Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                  // A new Appearance object is built on each call and assigned whole, so a second
                  // call replaces the toolbar appearance instead of editing the earlier one.
                  appearance.BackColor = SystemColors.Control;
                  // With a vertical gradient, toolbars shade from the system control colour at the
                  // top to this light tint at the bottom.
                  appearance.BackColor2 = Color.FromArgb(240, 241, 247);
                  appearance.BackGradientStyle = GradientStyle.Vertical;
                  theToolbarsManager.ToolbarSettings.Appearance = appearance;

                  // Only toolbars already in the collection are changed; a toolbar added later
                  // keeps its own settings.
                  foreach (UltraToolbar tool in theToolbarsManager.Toolbars)
                  {
                        //property
                        tool.Settings.AllowCustomize = DefaultableBoolean.False;
                        // All four dock sides, floating and hiding are turned off, which together
                        // with LockToolbars keeps each toolbar where the designer placed it.
                        tool.Settings.AllowDockBottom = DefaultableBoolean.False;
                        tool.Settings.AllowDockLeft = DefaultableBoolean.False;
                        tool.Settings.AllowDockRight = DefaultableBoolean.False;
                        tool.Settings.AllowDockTop = DefaultableBoolean.False;
                        tool.Settings.AllowFloating = DefaultableBoolean.False;
                        tool.Settings.AllowHiding = DefaultableBoolean.False;
                        tool.Settings.BorderStyleDocked = UIElementBorderStyle.Rounded1;
                        tool.Settings.FillEntireRow = DefaultableBoolean.True;

                        foreach (ToolBase toolB in tool.Tools)
                        {
                              // Turns the two characters backslash and n into a real line break,
                              // so tooltip text stored as "Save\nCtrl+S" shows on two lines; a
                              // second call finds nothing left to replace.
                              toolB.SharedProps.ToolTipText = toolB.SharedProps.ToolTipText.Replace(@"\n", "\n");
                        }
                  }
            }

            #endregion
	}
}
