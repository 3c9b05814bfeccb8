using ValnoLia.Documents.UI.Components.Document.PO;

namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment
{
    /// <summary>
    /// Sender of a new "add" adjustment: the goods come from outside the stores (Alreren), not
    /// from a location. No caller gives its id; 0, the id of no location (the empty row of the
    /// store lists), stands for it.
    /// </summary>
    public enum StoreType
    {
        Alreren = 0
    }

    /// <summary>
    /// Location code of the outside sender of an "add" adjustment (see StoreType.Alreren).
    /// </summary>
    public enum StoreCode
    {
        AlrerenCode = 0
    }

    /// <summary>
    /// System category of the adjustment lines whose serials go to the external inventory check:
    /// the handset lines, as the PO and RTV viewers pick them (DetailCategory.MobileHandset).
    /// </summary>
    public enum WirelessProdCategory
    {
        Serial = DetailCategory.MobileHandset
    }

    /// <summary>
    /// Operation type of a document serial: 0 is a serial added by the document, as the PO and RTV
    /// viewers read it.
    /// </summary>
    public enum WirelessActionType
    {
        Add = 0
    }

    /// <summary>
    /// Document status ids the adjustment viewer sets: posted is the open status
    /// (WirelessDocumentStatuses.edsPosted).
    /// </summary>
    public enum DocumentStates
    {
        PostedCode = ValnoLia.Documents.DocumentStatus.Open
    }
}
