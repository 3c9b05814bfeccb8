// Stand-in for the Infragistics WinForms controls (not the original library): what the grid needs of an
// embeddable editor besides the core's (added here by the grid): the cell it edits, leaving edit mode,
// the BeforeEnterEditMode event and the text selection while editing.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
    public partial class EmbeddableEditorBase
    {
        /// <summary>The grid cell the editor was last resolved for.</summary>
        internal UltraGridCell EditCell { get; set; }

        /// <summary>Raised before the editor starts editing a grid cell; cancel keeps the cell out of edit mode.</summary>
        public event CancelEventHandler BeforeEnterEditMode;

        internal bool RaiseBeforeEnterEditMode()
        {
            var args = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, args);
            return !args.Cancel;
        }

        /// <summary>Leaves edit mode of the grid cell being edited, keeping (applyChanges) or dropping the edit.</summary>
        public bool ExitEditMode(bool forceExit, bool applyChanges)
        {
            if (!IsInEditMode || EditCell?.Row.Grid == null)
                return false;
            return EditCell.Row.Grid.PerformAction(applyChanges ? UltraGridAction.ExitEditMode : UltraGridAction.UndoCell);
        }

        /// <summary>The text being edited (the cell's text when not editing).</summary>
        public string CurrentEditText => EditControl != null ? EditControl.Text : EditCell?.Text;

        public int TextLength => CurrentEditText?.Length ?? 0;

        public int SelectionStart
        {
            get => (EditControl as TextBoxBase)?.SelectionStart ?? 0;
            set { if (EditControl is TextBoxBase box) box.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get => (EditControl as TextBoxBase)?.SelectionLength ?? 0;
            set { if (EditControl is TextBoxBase box) box.SelectionLength = value; }
        }
    }
}
