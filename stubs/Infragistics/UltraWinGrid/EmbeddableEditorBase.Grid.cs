// Stand-in for the Infragistics WinForms controls (not the original library): what the grid needs of an
// embeddable editor (added here by the grid until the core has it): the cell it edits and its edit state.
using Infragistics.Win.UltraWinGrid;

namespace Infragistics.Win
{
    public partial class EmbeddableEditorBase
    {
        /// <summary>The grid cell the editor was last resolved for.</summary>
        internal UltraGridCell EditCell { get; set; }

        public bool IsInEditMode => EditCell != null && EditCell.IsInEditMode;

        /// <summary>Leaves edit mode of the cell being edited, keeping (applyChanges) or dropping the edit.</summary>
        public bool ExitEditMode(bool forceExit, bool applyChanges)
        {
            if (!IsInEditMode)
                return false;
            return EditCell.Row.Grid.PerformAction(applyChanges ? UltraGridAction.ExitEditMode : UltraGridAction.UndoCell);
        }
    }
}
