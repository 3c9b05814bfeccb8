namespace ValnoLia.Document.Base {

    /// <summary>
    /// Summary description for NotUndoableAttribute.
    /// </summary>

    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class NotUndoableAttribute : System.Attribute {

        public NotUndoableAttribute() { }
    }
}
