using System;

namespace MiveRix.WinForms.JALRIVO.SDK
{
   /// <summary>
   /// A COM port of the device, 0-based: COM1 is 0 (CommPorts stores "COMn" as n - 1).
   /// </summary>
   [CLSCompliant(true)]
   public enum eCommPort
   {
      /// <summary>No port: what CommPorts reports when there is no default port.</summary>
      LAST_COM_PORT = 255,
      /// <summary>Placeholder for "the imager's default port", replaced by CommPorts.DefaultCommPort when the port list is shown.</summary>
      IMAGER_DEFAULT = 256
   }
}
