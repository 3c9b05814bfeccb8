// Stand-in for the Infragistics WinForms grid (not the original library): UltraGridLayout (the grid's
// DisplayLayout: bands, default settings, value lists) and the setting objects it holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Infragistics.Win.UltraWinScrollBar;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridLayout
    {
        private AutoFitStyle autoFitStyle;

        public UltraGridLayout()
        {
            Bands = new BandsCollection(this);
            BandsSerializer = Bands;
            Override.Grid = () => Grid;
        }

        internal UltraGridLayout(UltraGridBase grid) : this()
        {
            Grid = grid;
        }

        public UltraGridBase Grid { get; internal set; }
        public BandsCollection Bands { get; }
        /// <summary>The designer adds its bands here; they are the layout's bands.</summary>
        public BandsCollection BandsSerializer { get; }
        public RowsCollection Rows => Grid?.Rows;
        public UltraGridOverride Override { get; } = new UltraGridOverride();
        public ValueListsCollection ValueLists { get; } = new ValueListsCollection();
        public GroupByBox GroupByBox { get; } = new GroupByBox();
        public AddNewBox AddNewBox { get; } = new AddNewBox();
        public EmptyRowSettings EmptyRowSettings { get; } = new EmptyRowSettings();
        public RowScrollRegionsCollection RowScrollRegions { get; } = new RowScrollRegionsCollection();
        public UltraGridUIElement UIElement => Grid?.GridUIElement;

        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance CaptionAppearance { get; set; } = new Appearance();
        public Appearance SplitterBarHorizontalAppearance { get; set; } = new Appearance();
        public Appearance SplitterBarVerticalAppearance { get; set; } = new Appearance();
        public ScrollBarLook ScrollBarLook { get; set; } = new ScrollBarLook();
        public DefaultableBoolean CaptionVisible { get; set; }
        public DefaultableBoolean ColumnChooserEnabled { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public UIElementBorderStyle BorderStyleCaption { get; set; }
        public ViewStyle ViewStyle { get; set; } = ViewStyle.MultiBand;
        public ViewStyleBand ViewStyleBand { get; set; }
        public TabNavigation TabNavigation { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public Scrollbars Scrollbars { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public int MaxBandDepth { get; set; }
        public int InterBandSpacing { get; set; }
        public Color RowConnectorColor { get; set; }
        public RowConnectorStyle RowConnectorStyle { get; set; }
        public Color DefaultSelectedBackColor { get; set; }
        public Color DefaultSelectedForeColor { get; set; }
        public bool UseFixedHeaders { get; set; }

        public AutoFitStyle AutoFitStyle
        {
            get => autoFitStyle;
            set { autoFitStyle = value; Grid?.LayoutChanged(); }
        }

        public bool AutoFitColumns
        {
            get => AutoFitStyle == AutoFitStyle.ResizeAllColumns;
            set => AutoFitStyle = value ? AutoFitStyle.ResizeAllColumns : AutoFitStyle.None;
        }

        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType type)
        {
            foreach (var band in Bands)
                foreach (var column in band.Columns)
                    if (sizeHiddenColumns || !column.Hidden)
                        column.PerformAutoResize(type);
        }

        /// <summary>Restores the settings the layout started with (bands are rebuilt from the data).</summary>
        public void Reset()
        {
            Grid?.ResetDisplayLayout();
        }

        /// <summary>Saves the column widths, positions, visibility and sorting of each band.</summary>
        public void Save(Stream stream)
        {
            var writer = new StreamWriter(stream);
            foreach (var band in Bands)
                foreach (var column in band.Columns)
                    writer.WriteLine(string.Join("\t", band.Key, column.Key, column.Width, column.Header.VisiblePosition,
                        column.Hidden, (int)column.SortIndicator));
            writer.Flush();
        }

        /// <summary>Saves the layout to a file (every category is saved).</summary>
        public void Save(string fileName, PropertyCategories categories)
        {
            using (var stream = File.Create(fileName))
                Save(stream);
        }

        /// <summary>Loads a layout that <see cref="Save(string, PropertyCategories)"/> wrote; a missing file throws.</summary>
        public void Load(string fileName, PropertyCategories categories)
        {
            using (var stream = File.OpenRead(fileName))
                Load(stream);
        }

        /// <summary>Loads what <see cref="Save(Stream)"/> wrote onto the bands and columns of the same keys.</summary>
        public void Load(Stream stream)
        {
            var reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var parts = line.Split('\t');
                if (parts.Length < 6)
                    continue;
                var column = Bands.Find(parts[0])?.Columns.Find(parts[1]);
                if (column == null)
                    continue;
                column.Width = int.Parse(parts[2]);
                column.Header.VisiblePosition = int.Parse(parts[3]);
                column.Hidden = bool.Parse(parts[4]);
                column.SortIndicator = (SortIndicator)int.Parse(parts[5]);
            }
        }
    }

    /// <summary>Default settings for the bands, rows, cells and headers of a layout or of one band.</summary>
    public partial class UltraGridOverride
    {
        private AllowAddNew allowAddNew;
        private DefaultableBoolean allowUpdate;

        /// <summary>The grid these settings (a layout's or a band's) lay out: a change of its add row or editing is laid out again.</summary>
        internal Func<UltraGridBase> Grid;

        public AllowAddNew AllowAddNew
        {
            get => allowAddNew;
            set { if (allowAddNew != value) { allowAddNew = value; Grid?.Invoke()?.LayoutChanged(); } }
        }
        public DefaultableBoolean AllowDelete { get; set; }
        private CellClickAction cellClickAction;
        public DefaultableBoolean AllowUpdate
        {
            get => allowUpdate;
            set { if (allowUpdate != value) { allowUpdate = value; Grid?.Invoke()?.LayoutChanged(); } }
        }
        public DefaultableBoolean AllowGroupBy { get; set; }
        public DefaultableBoolean AllowRowFiltering { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSizing AllowColSizing { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public AllowGroupMoving AllowGroupMoving { get; set; }
        public AllowGroupSwapping AllowGroupSwapping { get; set; }
        public AllowMultiCellOperation AllowMultiCellOperations { get; set; }
        public RowLayoutSizing AllowRowLayoutCellSizing { get; set; }
        public RowLayoutSizing AllowRowLayoutLabelSizing { get; set; }
        public AllowRowSummaries AllowRowSummaries { get; set; }
        public CellClickAction CellClickAction
        {
            get => cellClickAction;
            set { if (cellClickAction != value) { cellClickAction = value; Grid?.Invoke()?.LayoutChanged(); } }
        }
        public CellDisplayStyle CellDisplayStyle { get; set; }
        public DefaultableBoolean CellMultiLine { get; set; }
        public int CellPadding { get; set; }
        public int CellSpacing { get; set; }
        public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public int DefaultRowHeight { get; set; }
        public int MinRowHeight { get; set; }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
        public int FilterRowSpacingAfter { get; set; }
        public FilterUIType FilterUIType { get; set; }
        public FixedHeaderIndicator FixedHeaderIndicator { get; set; }
        public DefaultableBoolean GroupByColumnsHidden { get; set; }
        public string GroupByRowDescriptionMask { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderPlacement HeaderPlacement { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public int MaxSelectedCells { get; set; }
        public int MaxSelectedRows { get; set; }
        public string NullText { get; set; }
        public RowFilterMode RowFilterMode { get; set; }
        public RowSelectorHeaderStyle RowSelectorHeaderStyle { get; set; }
        public HeaderStyle RowSelectorStyle { get; set; }
        public int RowSelectorWidth { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public RowSizing RowSizing { get; set; }
        public RowSizingArea RowSizingArea { get; set; }
        public int RowSizingAutoMaxLines { get; set; }
        public int RowSpacingAfter { get; set; }
        public int RowSpacingBefore { get; set; }
        public SelectType SelectTypeCell { get; set; }
        public SelectType SelectTypeCol { get; set; }
        public SelectType SelectTypeGroupByRow { get; set; }
        public SelectType SelectTypeRow { get; set; }
        public SpecialRowSeparator SpecialRowSeparator { get; set; }
        public int SpecialRowSeparatorHeight { get; set; }
        public DefaultableBoolean SummaryFooterCaptionVisible { get; set; }
        public TipStyle TipStyleCell { get; set; }
        public TipStyle TipStyleRowConnector { get; set; }
        public TipStyle TipStyleScroll { get; set; }
        public DefaultableBoolean WrapHeaderText { get; set; }
        public int ActiveCellBorderThickness { get; set; }
        public UIElementBorderStyle BorderStyleCardArea { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public UIElementBorderStyle BorderStyleRowSelector { get; set; }
        public UIElementBorderStyle BorderStyleTemplateAddRow { get; set; }

        public Appearance ActiveCellAppearance { get; set; } = new Appearance();
        public Appearance ActiveRowAppearance { get; set; } = new Appearance();
        public Appearance AddRowAppearance { get; set; } = new Appearance();
        public Appearance CardAreaAppearance { get; set; } = new Appearance();
        public Appearance CellAppearance { get; set; } = new Appearance();
        public Appearance EditCellAppearance { get; set; } = new Appearance();
        public Appearance GroupByRowAppearance { get; set; } = new Appearance();
        public Appearance HeaderAppearance { get; set; } = new Appearance();
        public Appearance RowAlternateAppearance { get; set; } = new Appearance();
        public Appearance RowAppearance { get; set; } = new Appearance();
        public Appearance RowSelectorAppearance { get; set; } = new Appearance();
        public Appearance SelectedCellAppearance { get; set; } = new Appearance();
        public Appearance SelectedRowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowAppearance { get; set; } = new Appearance();
        public Appearance TemplateAddRowPromptAppearance { get; set; } = new Appearance();
    }

    public partial class GroupByBox
    {
        public string Prompt { get; set; }
        public bool Hidden { get; set; }
        public ShowBandLabels ShowBandLabels { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance BandLabelAppearance { get; set; } = new Appearance();
        public Appearance PromptAppearance { get; set; } = new Appearance();
    }

    public partial class AddNewBox
    {
        public string Prompt { get; set; }
        public AddNewBoxStyle Style { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public Appearance ButtonAppearance { get; set; } = new Appearance();
    }

    public partial class EmptyRowSettings
    {
        public EmptyRowStyle Style { get; set; }
        public Appearance RowAppearance { get; set; } = new Appearance();
    }

    /// <summary>A scroll region of rows; the stand-in's grid has one.</summary>
    public partial class RowScrollRegion
    {
        internal RowScrollRegion(UltraGridBase grid) { Grid = grid; }
        internal UltraGridBase Grid { get; }

        public void Scroll(RowScrollAction action) => Grid.ScrollRows(action);

        public void ScrollRowIntoView(UltraGridRow row) => Grid.ScrollRowIntoView(row);

        /// <summary>The row at the top of the region; setting it scrolls that row to the top.</summary>
        public UltraGridRow FirstRow
        {
            get => Grid.FirstDisplayedRow;
            set => Grid.FirstDisplayedRow = value;
        }
    }

    /// <summary>A scroll region of columns; the stand-in's grid has one.</summary>
    public partial class ColScrollRegion
    {
        internal ColScrollRegion(UltraGridBase grid) { Grid = grid; }
        internal UltraGridBase Grid { get; }
    }

    public partial class RowScrollRegionsCollection : IEnumerable<RowScrollRegion>, IEnumerable
    {
        private readonly List<RowScrollRegion> items = new List<RowScrollRegion>();
        internal void Add(RowScrollRegion region) => items.Add(region);
        public int Count => items.Count;
        public RowScrollRegion this[int index] => items[index];
        public IEnumerator<RowScrollRegion> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
