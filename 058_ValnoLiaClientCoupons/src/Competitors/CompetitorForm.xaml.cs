/*
 * Lets the user edit, add and delete competitor rows in a grid and save them through the
 * CompetitorServiceProvider held by the competitorProvider resource. Initialize must run before
 * anything else touches Provider or the grid. When a commit in the second display column finds a
 * duplicate, CellEditEnding cancels it, stores the cell in _selCol and _selRow, and sets
 * _isValueValid to false. Save, CanClose and SelectionChanged check that state, and
 * SelectCellAgain warns the user and puts them back into that cell. OnClose asks the host to close
 * after a successful Save & Close or from the close button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using MelreVex.Wireless.Client;
using MelreVex.Wireless.Exceptions;

namespace ValnoLia.Client.Coupons.Competitors
{
    /// <summary>
    /// Interaction logic for CompetitorForm.xaml
    /// </summary>
    public partial class CompetitorForm : UserControl
    {
        /// <summary>
        /// Cell whose commit was rejected as a duplicate. Both fields are set and cleared together,
        /// and SelectCellAgain acts only when both are non-null.
        /// </summary>
        DataGridColumn _selCol;
        DataGridRow _selRow;
        public event EventHandler OnClose;
        /// <summary>
        /// Cleared only when a Name commit passes the uniqueness check or a Name edit is cancelled; while false, Save refuses
        /// and CanClose always prompts.
        /// </summary>
        bool _isValueValid = true;

        public CompetitorForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitialLoad makes each ObjectDataProvider create its object now, so Provider does not
        /// return null afterwards.
        /// </summary>
        public void Initialize()
        {
            ((System.Windows.Data.ObjectDataProvider)(this.Resources["competitorProvider"])).InitialLoad();
            ((System.Windows.Data.ObjectDataProvider)(this.Resources["Competitors"])).InitialLoad();
            gridCompetitors.DataContext = this.Resources["Competitors"];
        }

        public CompetitorServiceProvider Provider
        {
            get
            {
                return (CompetitorServiceProvider)((System.Windows.Data.ObjectDataProvider)(this.Resources["competitorProvider"])).Data;
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            if (Save())
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.RecordSaved, "record"), ResManager.DefaultMessageCaption);
            }
        }

        bool Save()
        {
            // A rejected duplicate is still pending, so nothing is saved and the user is sent back
            // to that cell.
            if (!_isValueValid)
            {
                SelectCellAgain();
                return false;
            }
            // Returns false when nothing changed, so callers then skip the saved message and, for
            // Save & Close, the close as well.
            if (Provider.HasChanges())
            {
                try
                {
                    // UpdateRow checks and stamps the rows first. A blank name throws there, the
                    // catch below shows the message, and nothing is sent.
                    Provider.UpdateRow();
                    Provider.Save();
                    return true;
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, ResManager.DefaultMessageCaption, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            return false;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The final item is excluded because a DataGrid that allows adding rows keeps its
            // new-row placeholder last, and that item is not a data row.
            if (gridCompetitors.SelectedIndex > -1 && gridCompetitors.SelectedIndex < gridCompetitors.Items.Count -1 && MessageBox.Show(ResManager.GetString(ResourceMessage.DeleteConfirmMsg, "record"), ResManager.DefaultMessageCaption, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                var selitem = gridCompetitors.SelectedItem as System.Data.DataRowView;
                Provider.DeleteRow(selitem);
            }
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            if (Save())
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.RecordSaved, "record"), ResManager.DefaultMessageCaption);
                if (OnClose != null)
                {
                    OnClose(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Returns whether the host may close. With changes or a rejected value pending, Cancel
        /// keeps the form open. Yes allows closing only if the open edit commits and the save
        /// succeeds. No, like the no-changes path, discards the open edit.
        /// </summary>
        public bool CanClose()
        {
            if (!_isValueValid || Provider.HasChanges())
            {
                MessageBoxResult result = MessageBox.Show(ResManager.GetString(ResourceMessage.DataChangedConfirmMsg), ResManager.DefaultMessageCaption, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                if (result == MessageBoxResult.Cancel)
                {
                    return false;
                }
                if (result == MessageBoxResult.Yes)
                {
                    // && short-circuits, so Save runs only after the open edit commits, and a
                    // duplicate rejected in CellEditEnding makes that commit fail.
                    if (gridCompetitors.CommitEdit() && Save())
                    {
                        return true;
                    }
                    return false;
                }
            }
            if (gridCompetitors.CancelEdit())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Depth-first search that tests each child before descending into it and returns the first
        /// descendant of type T. It returns null when there is none.
        /// </summary>
        private static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        void SelectCellAgain()
        {
            if (_selCol != null && _selRow != null)
            {
                DataGridColumn col = _selCol;
                DataGridRow row = _selRow;
                // These are cleared before the selection changes below. Setting SelectedIndex
                // raises SelectionChanged, which calls this method again, and with the fields null
                // that nested call does nothing.
                _selCol = null;
                _selRow = null;
                TextBox cellText = (TextBox)col.GetCellContent(row);
                MessageBox.Show(ResManager.GetString(ResourceMessage.AlreadyExistMsg, !string.IsNullOrWhiteSpace(cellText.Text) ? cellText.Text : "record"), ResManager.DefaultMessageCaption, MessageBoxButton.OK, MessageBoxImage.Warning);
                var presenter = GetVisualChild<DataGridCellsPresenter>(row);
                var cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(col.DisplayIndex);
                if (cell != null)
                {
                    gridCompetitors.UnselectAll();
                    gridCompetitors.UnselectAllCells();
                    gridCompetitors.SelectedIndex = row.GetIndex();
                    cell.Focus();
                    gridCompetitors.ScrollIntoView(row, gridCompetitors.Columns[col.DisplayIndex]);
                    cell.IsEditing = true;
                    cellText.Focus();
                    cellText.SelectAll();
                }
            }
        }

        private void gridCompetitors_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectCellAgain();
            btnDelete.IsEnabled = gridCompetitors.SelectedIndex > -1 && gridCompetitors.SelectedIndex < gridCompetitors.Items.Count - 1;
            e.Handled = true;
        }

        private void button2_Click(object sender, RoutedEventArgs e)
        {
            if (OnClose != null)
            {
                OnClose(this, new EventArgs());
            }
        }

        private void toolBar1_Loaded(object sender, RoutedEventArgs e)
        {
            var toolBar = sender as ToolBar;
            if (toolBar != null)
            {
                // OverflowGrid is the ToolBar template part that holds the overflow button, so
                // collapsing it hides that button.
                var overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as FrameworkElement;
                if (overflowGrid != null)
                {
                    overflowGrid.Visibility = Visibility.Collapsed;

                }
            }
        }

        private void button3_Loaded(object sender, RoutedEventArgs e)
        {
            // Any caption other than this exact, case-sensitive text gets a fixed width of 130.
            if (button3.Content.ToString() != "Save & Close")
            {
                button3.Width = 130;
            }
        }

        private void gridCompetitors_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
        {
            var txtedit = e.EditingElement as TextBox;
            if (txtedit != null)
            {
                txtedit.MaxLength = 50;
            }
        }

        private void gridCompetitors_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (e.EditAction == DataGridEditAction.Commit)
            {
                // Only the column at display position 1 is checked, while IsUnique reads table
                // column 1, so the check assumes that table column is the one shown second.
                if (e.Column.DisplayIndex == 1)
                {
                    var newValue = ((TextBox)e.EditingElement).Text;
                    if (!IsUnique(newValue, ((System.Data.DataRowView)e.Row.Item).Row))
                    {
                        _isValueValid = false;
                        _selCol = e.Column;
                        _selRow = e.Row;
                        // Cancelling the commit keeps the editor open with the duplicate text.
                        // Example: with rows "Alpha" and "Beta", changing Beta to "Alpha" finds
                        // the first row and ends up here.
                        e.Cancel = true;
                        return;
                    }
                    _isValueValid = true;
                }
            }
            else if (e.EditAction == DataGridEditAction.Cancel && e.Column.DisplayIndex == 1)
            {
                _isValueValid = true;
                _selCol = null;
                _selRow = null;
            }
        }

        /// <summary>
        /// Scans every row of the underlying table, not only those the view shows, and skips the
        /// edited row and deleted rows. The match is exact and case-sensitive, so "Alpha" and
        /// "alpha" differ, and a null cell compares as an empty string.
        /// </summary>
        bool IsUnique(string value, System.Data.DataRow thisrow)
        {
            bool exist = false;
            foreach (System.Data.DataRow row in Provider.Load().Table.Rows)
            {
                if (row != thisrow && row.RowState != System.Data.DataRowState.Deleted && Convert.ToString(row[1]).Equals(value))
                {
                    exist = true;
                    break;
                }
            }
            return !exist;
        }
    }
}
