namespace ENFORMSIGDISPLAYLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface of the signature display control (ENFormSigDisplayClass): its dispatch
    /// methods and its events.
    /// </summary>
    [ComImport, Guid("5C049A96-7E2B-11D2-A5CC-006097920D12")]
    public interface ENFormSigDisplay : _DENFormSigDisplay, _DENFormSigDisplayEvents_Event
    {
    }
}
