namespace ValnoLia.Document.Base.Core {

    /// <summary>
    /// An editable business collection as its child objects see it.
    /// </summary>
    public interface IEditableCollection : IUndoableObject {

        /// <summary>Removes a child object from the collection (and keeps it for deletion).</summary>
        void RemoveChild(IEditableBusinessObject child);
    }
}
