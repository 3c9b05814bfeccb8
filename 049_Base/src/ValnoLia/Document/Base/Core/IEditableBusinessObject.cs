namespace ValnoLia.Document.Base.Core {

    /// <summary>
    /// An editable business object as its parent collection sees it.
    /// </summary>
    public interface IEditableBusinessObject : IUndoableObject {

        /// <summary>Whether the object or one of its children changed.</summary>
        bool IsDirty { get; }

        /// <summary>Whether the object and its children break no rule.</summary>
        bool IsValid { get; }

        /// <summary>Whether the object is marked for deletion.</summary>
        bool IsDeleted { get; }

        /// <summary>Whether the object was never saved.</summary>
        bool IsNew { get; }

        /// <summary>Marks a child object for deletion; called by its parent collection.</summary>
        void DeleteChild();

        /// <summary>Sets the collection the child object belongs to.</summary>
        void SetParent(IEditableCollection parent);

        /// <summary>The edit level of its parent collection when the child was added to it.</summary>
        int EditLevelAdded { get; set; }
    }
}
