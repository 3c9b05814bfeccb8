/*
 * Sets a form's window icon to the shell's small icon for a file path. It fills SHFILEINFO via
 * SHGetFileInfo, copies the returned native icon into a managed Icon, frees the native handle and
 * assigns the copy to the containing form. Any exception is passed to
 * WorkspaceCore.HandleException.
 */
using System;
using System.Windows.Forms;
using ValnoLia.Documents.UI;
using System.Runtime.InteropServices;

namespace ValnoLia.Client.CRM.TemplateEditor
{
  internal class IconHelper
  {
    public static void SetFormAssociatedIcon(Form form, string path)
    {
      try
      {
        SHFILEINFO shfileinfo = new SHFILEINFO();
        // The flags ask for the small icon handle in hIcon. The marshalled size tells the shell
        // how large the structure is.
        Win32.SHGetFileInfo(path, 0,
          ref shfileinfo, (uint)Marshal.SizeOf(shfileinfo),
          Win32.SHGFI_ICON | Win32.SHGFI_SMALLICON);
        // The clone must be made before DestroyIcon, so the assigned icon no longer depends on the
        // handle freed next.
        System.Drawing.Icon icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(shfileinfo.hIcon).Clone();
        Win32.DestroyIcon(shfileinfo.hIcon);
        (form.FindForm()).Icon = icon;
      }
      catch (Exception ex)
      {
        WorkspaceCore.HandleException(ex);
      }
    }

    /// <summary>
    /// The field order and the fixed 260 and 80 character buffers must match the native layout,
    /// since its size is passed to SHGetFileInfo.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SHFILEINFO
    {
      public IntPtr hIcon;
      public IntPtr iIcon;
      public uint dwAttributes;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
      public string szDisplayName;
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
      public string szTypeName;
    };

    private class Win32
    {
      public const uint SHGFI_ICON = 0x000000100;     // get icon
      public const uint SHGFI_LARGEICON = 0x000000000;     // get large icon
      public const uint SHGFI_SMALLICON = 0x000000001;     // get small icon


      [DllImport("shell32.dll")]
      public static extern IntPtr SHGetFileInfo(string pszPath, uint
        dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

      [DllImport("user32.dll")]
      public static extern bool DestroyIcon(IntPtr hIcon);
    }
  }
}
