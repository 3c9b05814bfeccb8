// Stand-in for the Infragistics WinForms grid (not the original library): the column chooser the grid
// shows from its row selector header: a check list of the columns, checked ones shown.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class ColumnChooserDialog : Form
    {
        internal ColumnChooserDialog(UltraGridBase grid)
        {
            Text = "Column Chooser";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            Width = 240;
            Height = 360;
            ColumnChooserControl = new UltraGridColumnChooser(grid) { Dock = DockStyle.Fill };
            Controls.Add(ColumnChooserControl);
        }

        public UltraGridColumnChooser ColumnChooserControl { get; }
    }

    /// <summary>Lists the columns of the grid's bands; checking one shows it, unchecking hides it.</summary>
    public partial class UltraGridColumnChooser : Control
    {
        private readonly UltraGridBase grid;
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        private ColumnChooserStyle style;

        internal UltraGridColumnChooser(UltraGridBase grid)
        {
            this.grid = grid;
            Controls.Add(list);
            list.ItemCheck += (s, e) =>
            {
                if (list.Items[e.Index] is Entry entry)
                    entry.Column.Hidden = e.NewValue != CheckState.Checked;
            };
            Fill();
        }

        public ColumnChooserStyle Style
        {
            get => style;
            set
            {
                style = value;
                Fill();
            }
        }

        private void Fill()
        {
            list.Items.Clear();
            var bands = style == ColumnChooserStyle.AllColumnsAndChildBandsWithCheckBoxes
                ? grid.DisplayLayout.Bands.ToList() : grid.DisplayLayout.Bands.Take(1).ToList();
            foreach (var band in bands)
                foreach (var column in band.Columns.OrderBy(c => c.Header.VisiblePosition))
                {
                    if (column.ExcludeFromColumnChooser == ExcludeFromColumnChooser.True)
                        continue;
                    if (style == ColumnChooserStyle.HiddenColumnsOnly && !column.Hidden)
                        continue;
                    list.Items.Add(new Entry(column), !column.Hidden);
                }
        }

        private sealed class Entry
        {
            internal Entry(UltraGridColumn column) { Column = column; }
            internal UltraGridColumn Column { get; }
            public override string ToString() => Column.Header.Caption;
        }
    }
}
