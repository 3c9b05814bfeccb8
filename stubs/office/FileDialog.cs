// Stand-in for the Office shared library (Microsoft.Office.Core), not the original library:
// the file dialog that the Word stand-in hands out, shown as a WinForms open-file dialog.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    public enum MsoFileDialogType
    {
        msoFileDialogOpen = 1
    }

    public class FileDialogSelectedItems
    {
        private readonly List<string> _items = new List<string>();

        internal FileDialogSelectedItems()
        {
        }

        /// <summary>The chosen file at a 1-based position.</summary>
        public string Item(int Index)
        {
            return _items[Index - 1];
        }

        internal void Set(IEnumerable<string> items)
        {
            _items.Clear();
            _items.AddRange(items);
        }
    }

    public class FileDialog
    {
        public FileDialog(MsoFileDialogType type)
        {
        }

        /// <summary>The folder (or file) the dialog starts in.</summary>
        public string InitialFileName { get; set; }

        public FileDialogSelectedItems SelectedItems { get; } = new FileDialogSelectedItems();

        /// <summary>Shows the dialog; -1 when the user chose a file, 0 when cancelled.</summary>
        public int Show()
        {
            using (var dialog = new OpenFileDialog())
            {
                if (!string.IsNullOrEmpty(InitialFileName))
                {
                    if (System.IO.Directory.Exists(InitialFileName))
                        dialog.InitialDirectory = InitialFileName;
                    else
                        dialog.FileName = InitialFileName;
                }
                if (dialog.ShowDialog() != DialogResult.OK)
                    return 0;
                SelectedItems.Set(dialog.FileNames);
                return -1;
            }
        }
    }
}
