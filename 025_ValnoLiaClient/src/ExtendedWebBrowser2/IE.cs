/*
 * Declares COM interop types for working with the Internet Explorer engine. UrlContext is a flags
 * enum of URL context bits. The mshtml namespace holds minimal interface definitions for script
 * elements, frame collections, style elements and style sheets. Each interface carries its COM
 * Guid and TypeIdentifier, so the runtime treats it as equivalent to the same interface in the
 * mshtml type library. DispId values bind each member to the dispatch id the engine uses.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using ExtendedWebBrowser2;

namespace ExtendedWebBrowser2
{
    /// <summary>
    /// Bits combine: UserInited | FromProxy is 0x42, and None (0) means no bit set.
    /// </summary>
    [Flags]
    enum UrlContext
    {
        None = 0x00000000,
        Unloading = 0x00000001,
        UserInited = 0x00000002,
        UserFirstInited = 0x00000004,
        OverrideKey = 0x00000008,
        ShowHelp = 0x00000010,
        HtmlDialog = 0x00000020,
        FromProxy = 0x00000040
    }
}

namespace mshtml
{
    [ComImport, Guid("3050F28B-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLScriptElement
    {
        [DispId(1006)]
        string text
        {
            // Strings cross the COM boundary as BSTR in both the getter and the setter.
            [DispId(1006)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1006)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// DefaultMember("item") makes item the default member, so late-bound callers can index the
    /// collection directly.
    /// </summary>
    [ComImport, DefaultMember("item"), TypeIdentifier, Guid("332C4426-26CB-11D0-B483-00C04FD90119")]
    public interface IHTMLFramesCollection2
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(0)]
        object item([In, MarshalAs(UnmanagedType.Struct)] ref object pvarIndex);
    }

    [ComImport, Guid("3050F375-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLStyleElement
    {
        [DispId(1004)]
        IHTMLStyleSheet styleSheet { [DispId(1004)] [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("3050F2E3-98B5-11CF-BB82-00AA00BDCE0B"), TypeIdentifier]
    public interface IHTMLStyleSheet
    {
        [DispId(1014)]
        string cssText
        {
            [DispId(1014)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1014)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
}
