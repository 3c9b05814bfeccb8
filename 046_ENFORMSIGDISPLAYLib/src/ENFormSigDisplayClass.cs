/*
 * Wraps a creatable COM control, flagged in the type library as a control, for managed callers.
 * Every method is an extern stub with no managed body, so each call is forwarded by the runtime to
 * the underlying COM object, and that object holds all state; the managed class declares no
 * fields. The class also implements _DENFormSigDisplayEvents_Event and names
 * _DENFormSigDisplayEvents as its event source, which ties events to this same object.
 */
namespace ENFORMSIGDISPLAYLib
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None gives the class no interface of its own, so calls reach the object
    /// only through the interfaces it lists; the double null ends the null-separated list of source
    /// interface names.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl), Guid("5C049A98-7E2B-11D2-A5CC-006097920D12"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ENFORMSIGDISPLAYLib._DENFormSigDisplayEvents\0\0")]
    public class ENFormSigDisplayClass : _DENFormSigDisplay, ENFormSigDisplay, _DENFormSigDisplayEvents_Event
    {
        /// <summary>
        /// Each DispId must equal the one on the same member of _DENFormSigDisplay, because
        /// dispatch calls are bound by this number rather than by name or position.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern void SetOPOSBCNIBBLESignatureData([MarshalAs(UnmanagedType.BStr)] string lpszSigData);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSignatureTypeString();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern short GetSignatureType();
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so varSigData can carry any value
        /// a VARIANT can hold.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void SetSignatureData([MarshalAs(UnmanagedType.Struct)] object varSigData, int lBinaryConversion);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern int WriteSignatureToFile([MarshalAs(UnmanagedType.BStr)] string lpszOutputFile, int lOutputFormat, int lOutputWidth, int lOutputHeight, bool bDrawBorder);
        /// <summary>
        /// The image comes back as a BSTR string, not a byte array.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)][return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ConvertSignatureToImageBuffer(int lOutputFormat, int lOutputWidth, int lOutputHeight, bool bDrawBorder);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern int SetSignatureDataX([MarshalAs(UnmanagedType.Struct)] object varSigData, int lBinaryConversion, int lSignatureType);
        [DispId(14), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int SetOPOSBCNIBBLESignatureDataX([MarshalAs(UnmanagedType.BStr)] string lpszSigData, int lSignatureType);
        /// <summary>
        /// bEnable is a 16-bit short, not a bool, so callers pass the integer value directly.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int EnableLiveCapture(short bEnable);
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void StartLiveCapture();
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern int SetDeviceResolution(int lMaxDeviceX, int lMaxDeviceY);
    }
}
