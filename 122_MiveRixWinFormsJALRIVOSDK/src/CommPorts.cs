/*
 * Lists the COM ports recorded in the registry's serial device map and reads or writes a stored
 * default port number. The constructor builds two registry key paths and opens each through its
 * own Registry wrapper, saving whether each open succeeded. GetAvailableCommPorts reads every
 * value under the device map and keeps the port entries it recognises. It converts their one-based
 * numbers to zero-based eCommPort values and sorts them, optionally reporting a type label for
 * each port. DefaultCommPort goes through a "Port" DWORD that stores the port number plus one,
 * where zero means no default. Dispose closes both keys once.
 */
using System;
using System.Windows.Forms;
using MiveRix.WinForms.JALRIVO.Utility;
using System.Security.Permissions;

namespace MiveRix.WinForms.JALRIVO.SDK
{
   /// <summary>
   /// Methods to enumerate and select the COM Ports available on a device.
   /// </summary>
   [CLSCompliant(true)]
   public class CommPorts : System.IDisposable
   {
      #region Public Methods

      public CommPorts()
      {
         m_pcPath[0] = "HARDWARE";
         m_pcPath[1] = "DEVICEMAP";
         m_pcPath[2] = "SERIALCOMM";

         m_defPortPath[0] = "SOFTWARE";
         m_defPortPath[1] = "MiveRix";
         m_defPortPath[2] = "Hand Held Imaging";

         // The path arrays must be filled before this call, since it passes them to the wrappers.
         // If an open fails, its flag stays false and later reads and writes on that key do
         // nothing.
         OpenCommRegistryPath();
      }

      ~CommPorts()
      {
         // The finalizer passes false, so it only closes the keys and does not call Dispose on the
         // Registry wrappers.
         Dispose(false);
      }

      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      /// <summary>
      /// This method gets a list of all available COM Ports.
      /// </summary>
      /// <param name="portTypes">An array of port types associated  with the available COM Ports to be returned</param>
      /// <returns>A list of all available COM Ports</returns>
      public eCommPort[] GetAvailableCommPorts(object[] portTypes)
      {
         eCommPort[] ports = null;
         string svalue = null;
         int[] portList = new int[256];
         int nMatch = 0;
         int nLoop = 0;
         bool devCOMPort = false;
         // portTypes is optional. When given, the label for the match at index nMatch goes into
         // the same index, so labels line up with the returned ports only up to the array's
         // length.
         bool portTypesFilled = (portTypes == null ) ? false : true;

         // Null is also returned when no port matches, because ports is only allocated when nMatch
         // is above zero.
         if( !m_bIsOpen ){ return null; }

         string[] pvalues = null;

         Registry.eRegValueType[] types = null;

         string[] names = null;

         Object[] data = null;

         if (m_registry.ReadAllValues(out names, out types, out data))
         {
            pvalues = new string[data.Length];

            for (nLoop = 0; nLoop < data.Length; nLoop++)
            {
               pvalues[nLoop] = data[nLoop] as string;

               devCOMPort = false;
               // Matches the first 14 characters of the value name, ignoring case.
               if (string.Compare(names[nLoop], 0, "\\Device\\Serial", 0, 14, true) == 0)
               {
                  devCOMPort = true;
                  if (portTypesFilled && nMatch < portTypes.Length) 
                  {
                     portTypes[nMatch] = "Serial";
                  }
               }
               else if (string.Compare(names[nLoop], 0, "\\Device\\BtPort", 0, 14, true) == 0)
               {
                  devCOMPort = true;
                  if (portTypesFilled && nMatch < portTypes.Length) 
                  {
                     portTypes[nMatch] = "BlueTooth";
                  }
               }
               else if (string.Compare(names[nLoop], 0, "\\Device\\HHPCDC", 0, 14, true) == 0)
               {
                  devCOMPort = true;
                  if (portTypesFilled && nMatch < portTypes.Length)
                  {
                     portTypes[nMatch] = "USB Serial";
                  }
               }
               else
               {
                  // Names containing FAX or MODEM are skipped. Any other entry whose data starts
                  // with "COM" (a case-sensitive compare) is kept as Unrecognized.
                  if ((names[nLoop].ToUpper().IndexOf("FAX", 0, names[nLoop].Length)) >= 0 || (names[nLoop].ToUpper().IndexOf("MODEM", 0, names[nLoop].Length)) >= 0)
                  { devCOMPort = false; }
                  else if (string.Compare(pvalues[nLoop], 0, "COM", 0, 3) == 0)
                  {
                     devCOMPort = true;
                     if (portTypesFilled && nMatch < portTypes.Length)
                     {
                        portTypes[nMatch] = "Unrecognized";
                     }
                  }
               }
               // A label is written before this check, but nMatch only advances when the data
               // starts with COM. An entry that fails the check has its label overwritten by the
               // next match.
               if (devCOMPort)
               {
                  svalue = pvalues[nLoop];
                  if ((svalue.ToUpper().IndexOf("COM", 0, svalue.Length)) == 0)
                  {
                     // The digits after "COM" are parsed, so "COM3" gives 3.
                     portList[nMatch++] = Convert.ToInt32(svalue.Substring(3));
                  }
               }
            }
         }

         if (nMatch > 0)
         {
            ports = new eCommPort[nMatch];
            for (nLoop = 0; nLoop < nMatch; nLoop++)
            {
               // Registry numbers are one-based and eCommPort is zero-based, so COM3 becomes value
               // 2.
               ports[nLoop] = (eCommPort)(portList[nLoop] - 1);
            }

            // Bubble sort in ascending order that swaps portTypes along with ports so each label
            // follows its port. For example, [4, 0] with labels [A, B] becomes [0, 4] with [B, A].
            bool bSwapped = false;
            do
            {
               bSwapped = false;
               for (nLoop = 1; nLoop < nMatch; nLoop++)
               {
                  if (ports[nLoop] < ports[nLoop - 1])
                  {
                     eCommPort temp = ports[nLoop];
                     ports[nLoop] = ports[nLoop - 1];
                     ports[nLoop - 1] = temp;

                     if (portTypesFilled && nLoop < portTypes.Length)
                     {
                        Object temp2 = portTypes[nLoop];
                        portTypes[nLoop] = portTypes[nLoop - 1];
                        portTypes[nLoop - 1] = temp2;
                     }
                     bSwapped = true;
                  }
               }
            } while (bSwapped == true);
         }

         return ports;
      }

      /// <summary>
      /// This method gets or sets the system default COM Port.
      /// </summary>
      /// <returns>eCommPort.LAST_COM_PORT if there is no default COM Port</returns>
      public eCommPort DefaultCommPort
      {
         get
         {
            // The getter re-reads the registry on every access. If the default key is not open, it
            // returns the cached value, which starts as LAST_COM_PORT.
            ReadDefaultPort();
            return m_defaultPort;
         }
         set
         {
            m_defaultPort = value;
            // If the default key is not open, the value is kept only in memory, and later reads
            // still return it.
            WriteDefaultPort();
         }
      }

      #endregion

      #region Members

      private bool m_bIsOpen;
      private bool m_bDefIsOpen;
      private bool bDisposed;
      private string[] m_pcPath = new string[3];
      private string[] m_cePath = new string[3];
      private string[] m_defPortPath = new string[3];
      private Registry m_registry = new Registry();

            private Registry m_defaultReg = new Registry();
            private eCommPort m_defaultPort = eCommPort.LAST_COM_PORT;

      #endregion

      #region Private Methods
      private void Dispose(bool bDisposing)
      {
         // The bDisposed guard makes repeated Dispose calls, or a finalizer after an earlier
         // close, do nothing.
         if (!bDisposed)
         {
            m_registry.CloseRegistryPath();
            m_defaultReg.CloseRegistryPath();

            if (bDisposing)
            {
               m_registry.Dispose();
               m_defaultReg.Dispose();
            }
            bDisposed = true;
         }
      }

      /// <summary>
      /// This method opens the COM Port registry key.
      /// </summary>
      private void OpenCommRegistryPath()
      {
         m_bIsOpen = m_registry.OpenRegistryPath(Registry.eRegBaseKey.hKeyLocalMachine, m_pcPath, true, false );
         m_bDefIsOpen = m_defaultReg.OpenRegistryPath(Registry.eRegBaseKey.hKeyLocalMachine, m_defPortPath, false, true );
      }

      /// <summary>
      /// This method gets the system default COM Port.
      /// </summary>
      private void ReadDefaultPort()
      {
         if (m_bDefIsOpen)
         {
            // Resetting here first makes a missing "Port" value read as no default.
            m_defaultPort = eCommPort.LAST_COM_PORT;
            Registry.eRegValueType dataType = Registry.eRegValueType.REG_DWORD;
            Object data = m_defaultReg.ReadValue("Port", ref dataType);
            if( (data != null ))
            {
               // The stored number is one-based, so 4 becomes index 3. A stored 0 maps to enum
               // value 255.
               int tempport = (int)m_defaultReg.ReadValue("Port", ref dataType);
               m_defaultPort = (eCommPort)((tempport > 0) ? tempport - 1 : 255);
            }
         }
      }

      /// <summary>
      /// This method sets the system default COM Port.
      /// </summary>
      private void WriteDefaultPort()
      {
         if (m_bDefIsOpen)
         {
            // This reverses the read mapping: LAST_COM_PORT is written as 0, and any other port is
            // written as its index plus one, so index 3 is written as 4.
            int nTemp = (m_defaultPort != eCommPort.LAST_COM_PORT ) ? (int)m_defaultPort + 1 : 0;
            m_defaultReg.WriteValue("Port", nTemp, Registry.eRegValueType.REG_DWORD);
         }
      }

      #endregion
   }
}
