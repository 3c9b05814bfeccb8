/*
 * Declares an exception type derived from WirelessException that adds only a parameterless
 * constructor.
 */
namespace ValnoLia.Documents.UI.Components.Document {
    #region Using

    using MelreVex.Wireless;

    #endregion Using

    public class DocumentNotValidException : WirelessException {
        public DocumentNotValidException() {
        }
    }
}
