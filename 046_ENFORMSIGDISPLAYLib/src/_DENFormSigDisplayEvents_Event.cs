namespace ENFORMSIGDISPLAYLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Managed event view of _DENFormSigDisplayEvents, served by _DENFormSigDisplayEvents_EventProvider.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DENFormSigDisplayEvents_Event
    {
    }
}
