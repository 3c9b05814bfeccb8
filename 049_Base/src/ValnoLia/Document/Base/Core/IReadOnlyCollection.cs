namespace ValnoLia.Document.Base.Core {

    /// <summary>
    /// Marks a read-only business collection.
    /// </summary>
    public interface IReadOnlyCollection : IBusinessObject {
    }
}
