namespace ENFORMSIGDISPLAYLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Event source dispinterface of the signature display control; the control raises no event
    /// that this library binds, so it declares none.
    /// </summary>
    [ComImport, Guid("5C049A97-7E2B-11D2-A5CC-006097920D12"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DENFormSigDisplayEvents
    {
    }
}
