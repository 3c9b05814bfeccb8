/*
 * Lists Column entries with checkboxes in lvColumns and reports a change through
 * ColumnVisibleChanged, passing the column's Index and IsVisible. The list binds to the caller's
 * List<Column> itself, so the event reads the same objects the caller holds. FindParent locates
 * the ListViewItem that hosts a clicked checkbox.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Collections.Generic;

namespace ValnoLia.Client.Coupons.UI
{
    using System.Collections.Generic;
    using System.Windows;

    /// <summary>
    /// Interaction logic for FieldChooser.xaml
    /// </summary>
    public partial class FieldChooser : UserControl
    {
        public FieldChooser(List<Column> columns)
        {
            InitializeComponent();
            lvColumns.ItemsSource = columns;
        }

        public event ColumnVisibleChangedDelegate ColumnVisibleChanged;
        private void lvColumns_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.WidthChanged)
            {
                GridView gridView = lvColumns.View as GridView;
                // The second GridView column gets the list's width less 29 units, so a width of
                // 300 gives 271 and the column resizes with the list.
                double size = lvColumns.ActualWidth - 27 - 2;
                gridView.Columns[1].Width = size;
            }
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The hosting row is found by walking up from the checkbox. It is selected, and the
            // event fires only for a Column item that has a subscriber.
            ListViewItem lvi = ((CheckBox)sender).FindParent<ListViewItem>();
            if (null != lvi)
            {
                lvi.IsSelected = true;

                var column = lvi.Content as Column;
                if (null != column && null != ColumnVisibleChanged)
                {
                    ColumnVisibleChanged(column.Index, column.IsVisible);
                }
            }
        }
    }

    public static class DependencyObjectExtensions
    {
        /// <summary>
        /// Walks up the visual tree to find object of type TItem, starting from initial object
        /// </summary>
        public static TItem FindParent<TItem>(this DependencyObject dependencyObject) 
            where TItem : class
        {
            TItem parent = default(TItem);
            // The loop tests the starting object first, so it is returned when it already is a
            // TItem. The result is null when no ancestor matches or when the start is null.
            for (DependencyObject d = dependencyObject; d != null && parent == null; parent = d as TItem, d = VisualTreeHelper.GetParent(d))
            {
            }

            return parent;
        }
    }
}
