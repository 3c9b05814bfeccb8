namespace ValnoLia.Document.Base.Core {

    /// <summary>
    /// Marks every business object and business collection of the framework.
    /// </summary>
    public interface IBusinessObject {
    }
}
