/*
 * Hidden event sink with no class interface that implements _DENFormSigDisplayEvents; its only
 * state is the public m_dwCookie, which starts at zero.
 */
namespace ENFORMSIGDISPLAYLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DENFormSigDisplayEvents_SinkHelper : _DENFormSigDisplayEvents
    {
        public int m_dwCookie;

        internal _DENFormSigDisplayEvents_SinkHelper()
        {
            m_dwCookie = 0;
        }
    }
}
