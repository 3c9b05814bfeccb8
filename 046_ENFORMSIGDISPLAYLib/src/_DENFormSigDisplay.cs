/*
 * Declares the hidden dispatch interface that ENFormSigDisplayClass implements, with the same
 * eleven members, DispIds 7 through 0x11 (17), and the same marshalling. Because it is
 * InterfaceIsIDispatch, each call is routed through IDispatch using its DispId, so changing a
 * number here without changing the matching one on the class would send calls to a different
 * member.
 */
namespace ENFORMSIGDISPLAYLib
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FDispatchable marks the interface as callable through IDispatch, and FHidden keeps it out of
    /// type-library browsers.
    /// </summary>
    [Guid("5C049A96-7E2B-11D2-A5CC-006097920D12"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DENFormSigDisplay
    {
        /// <summary>
        /// The string is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(7)]
        void SetOPOSBCNIBBLESignatureData([MarshalAs(UnmanagedType.BStr)] string lpszSigData);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(8)][return: MarshalAs(UnmanagedType.BStr)]
        string GetSignatureTypeString();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(9)]
        short GetSignatureType();
        /// <summary>
        /// lBinaryConversion is passed through as a plain 32-bit int; varSigData travels as a
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(10)]
        void SetSignatureData([MarshalAs(UnmanagedType.Struct)] object varSigData, int lBinaryConversion);
        /// <summary>
        /// bool parameters on COM interop methods marshal by default as VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(11)]
        int WriteSignatureToFile([MarshalAs(UnmanagedType.BStr)] string lpszOutputFile, int lOutputFormat, int lOutputWidth, int lOutputHeight, bool bDrawBorder);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(12)][return: MarshalAs(UnmanagedType.BStr)]
        string ConvertSignatureToImageBuffer(int lOutputFormat, int lOutputWidth, int lOutputHeight, bool bDrawBorder);
        [DispId(13), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetSignatureDataX([MarshalAs(UnmanagedType.Struct)] object varSigData, int lBinaryConversion, int lSignatureType);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(14)]
        int SetOPOSBCNIBBLESignatureDataX([MarshalAs(UnmanagedType.BStr)] string lpszSigData, int lSignatureType);
        /// <summary>
        /// The flag is a short rather than a bool, so no bool conversion takes place.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int EnableLiveCapture(short bEnable);
        [DispId(0x10), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void StartLiveCapture();
        [DispId(0x11), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        int SetDeviceResolution(int lMaxDeviceX, int lMaxDeviceY);
    }
}
