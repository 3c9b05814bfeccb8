namespace ValnoLia.Document.Base.Core {

    /// <summary>
    /// An object whose state can be copied and put back, level by level, by its parent's
    /// BeginEdit, CancelEdit and ApplyEdit.
    /// </summary>
    public interface IUndoableObject : IBusinessObject {

        /// <summary>Takes a copy of the current state.</summary>
        void CopyState();

        /// <summary>Puts back the state of the last copy and drops it.</summary>
        void UndoChanges();

        /// <summary>Keeps the current state and drops the last copy.</summary>
        void AcceptChanges();
    }
}
