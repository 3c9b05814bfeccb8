using System;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;

namespace ValnoLia.Documents.UI.Forms
{
    /// <summary>
    /// This is a class for Win32 API to DebugViewer Message events.
    /// </summary>
    public class Win32Helper
    {
        #region Win32 Variable Def
        // The value of INVALID_HANDLE_VALUE
        public static readonly IntPtr InvalidHandleValue = new IntPtr(-1);
        // Specifies read-write access to the objects pages.
        public const uint PAGE_READWRITE = 0x0004;
        // Specifies read access to objects file mapping.
        public const uint FILE_MAP_READ = 0x0004;
        #endregion

        #region Win32 API Prototype Def
        // The prototype of SetEvent API
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool SetEvent(IntPtr hEvent);

        // The prototype of ResetEvent API
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool ResetEvent(IntPtr hEvent);

        // The prototype of OpenEvent API
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr OpenEvent(uint dwDesiredAccess, bool bInheritHandle, string lpName);

        // The prototype of GetLastError API
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern uint GetLastError();

        // The prototype of CreateEvent API
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName);

        // The prototype of CloseHandle API
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool CloseHandle(IntPtr hObject);
        #endregion

        #region PInvoke Wrapper function
        /// <summary>
        /// Each wrapper forwards to the Kernel32 call unchanged and returns its raw result. Callers
        /// must check that result or Win32_GetLastError themselves.
        /// </summary>
        public bool Win32_SetEvent(IntPtr hEvent)
        {
            return SetEvent(hEvent);
        }

        public bool Win32_ResetEvent(IntPtr hEvent)
        {
            return ResetEvent(hEvent);
        }

        public IntPtr Win32_OpenEvent(uint dwDesiredAccess, bool bInheritHandle, string lpName)
        {
            return OpenEvent(dwDesiredAccess, bInheritHandle, lpName);
        }
        public uint Win32_GetLastError()
        {
            return GetLastError();
        }

        public IntPtr Win32_CreateEvent(IntPtr lpEventAttributes, bool bManualReset, bool bInitialState, string lpName)
        {
            return CreateEvent(lpEventAttributes, bManualReset, bInitialState, lpName);
        }

        public bool Win32_CloseHandle(IntPtr hObject)
        {
            return CloseHandle(hObject);
        }

        [DllImport("Kernel32")]
        private static extern IntPtr CreateFileMapping(IntPtr hFile, IntPtr lpAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName);

        public IntPtr Win32_CreateFileMapping(IntPtr hFile, IntPtr lpAttributes, uint flProtect, uint dwMaximumSizeHigh, uint dwMaximumSizeLow, string lpName)
        {
            return CreateFileMapping(hFile, lpAttributes, flProtect, dwMaximumSizeHigh, dwMaximumSizeLow, lpName);
        }

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap);

        public IntPtr Win32_MapViewOfFile(IntPtr hFileMappingObject, uint dwDesiredAccess, uint dwFileOffsetHigh, uint dwFileOffsetLow, uint dwNumberOfBytesToMap)
        {
            return MapViewOfFile(hFileMappingObject, dwDesiredAccess, dwFileOffsetHigh, dwFileOffsetLow, dwNumberOfBytesToMap);
        }

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern bool UnmapViewOfFile(IntPtr lpBaseAddress);

        public bool Win32_UnmapViewOfFile(IntPtr lpBaseAddress)
        {
            return UnmapViewOfFile(lpBaseAddress);
        }

        /// <summary>
        /// dwMilliseconds [in] The time-out interval, in milliseconds.
        /// 
        /// The function returns when the interval elapses, even if the object's state is nonsignaled.
        /// If dwMilliseconds is zero, the function tests the object's state and always returns immediately.
        /// If dwMilliseconds is INFINITE, the function's time-out interval never elapses.
        /// </summary>
        /// <param name="hHandle"></param>
        /// <param name="dwMilliseconds"></param>
        /// <returns></returns>
        [DllImport("Kernel32.dll", CharSet = CharSet.Auto)]
        private static extern uint WaitForSingleObject(IntPtr hHandle, int dwMilliseconds);

        public uint Win32_WaitForSingleObject(IntPtr hHandle, int dwMilliseconds)
        {
            return WaitForSingleObject(hHandle, dwMilliseconds);
        }
        #endregion
    }

    /// <summary>
    /// This is a class for DebugViewer message, It uses Win32API mapping procedure supply from convert files to views.
    /// </summary>
    public class DebugHelper
    {
        // The event of Ready to Read from shared memeory
        private static IntPtr hReady = IntPtr.Zero;

        // The event of finished reading from shared memeory
        private static IntPtr hAck = IntPtr.Zero;

        // The handle of reading shared memeory 
        private static IntPtr hSharedFile = IntPtr.Zero;

        // The address of reading shared memeory 
        private static IntPtr hShareAddress = IntPtr.Zero;

        /// <summary>
        /// All handles, the running flag and the handler event are static. Every DebugHelper
        /// instance therefore shares one listener, and only one can use it at a time.
        /// </summary>
        private static Win32Helper win32_helper = new Win32Helper();

        // The switch of controling running the thread loop
        private static bool fRunning = false;

        /// <summary>
        /// Each StartReading call replaces this reference, so only the latest thread can be aborted
        /// by StopReading.
        /// </summary>
        Thread workingThread;

        #region Constructure
        // Constructor
        public DebugHelper()
        {
        }
        #endregion

        #region Debug View Event Callback

        // Delegate with event
        public static event DebugDataEventHandler DbgHandler;

        /// <summary>
        /// The implemenation of DebugViewer Message Handler
        /// </summary>
        public static void Run()
        {
            // The acknowledge event is signalled before the first wait so that a sender knows the
            // buffer is free. Until it is set, senders have no signal that anyone is listening.
            win32_helper.Win32_SetEvent(hAck);
            while (fRunning)
            {
                // A timeout of -1 means wait forever. The loop only notices that fRunning was
                // cleared after this wait returns.
                win32_helper.Win32_WaitForSingleObject(hReady, -1);
                if (!fRunning)
                {
                    break;
                }

                // The shared buffer holds the sender's process id in its first 4 bytes, followed
                // by the message text starting at offset 4.
                UInt32 pid = (UInt32)Marshal.ReadInt32(hShareAddress);
                byte[] lpdata = new byte[2000];
                for (int i = 0; i < 2000; i++)
                {
                    byte b = Marshal.ReadByte(hShareAddress, i + 4);
                    // A carriage return also ends the message, so any text after it is dropped.
                    // Bytes that are never copied stay zero in lpdata.
                    if (b == 0x0d || b == 0)
                    {
                        break;
                    }
                    else
                    {
                        lpdata[i] = b;
                    }
                }
                // lpdata is always decoded in full, so the string carries trailing NUL characters
                // from the unused part of the array. The lines below cut them off.
                String debug_info = Encoding.ASCII.GetString(lpdata);

                // Clearup the \0 ending
                int endl = debug_info.IndexOf("\0");
                if (endl != -1)
                {
                    debug_info = debug_info.Substring(0, endl);
                }
                debug_info = debug_info.Trim();

                // Event Handler Invoke here (delegate in event)
                DebugDataEventArgs EventArgs = new DebugDataEventArgs(pid, debug_info);
                if (DebugHelper.DbgHandler != null)
                {
                    // Handlers run synchronously on the reader thread, so UI subscribers must
                    // marshal to their own thread.
                    DebugHelper.DbgHandler(EventArgs);
                }
                // Acknowledging only after the handlers return keeps the next sender from
                // overwriting the buffer while this message is still being read. A slow handler
                // therefore delays every sending process.
                win32_helper.Win32_SetEvent(hAck);
            }
        }
        #endregion

        #region Thread control function

        // Initialize(void) : Use to create event/handle address mapping for ReadData
        public bool Initialize(out string ErrorMsg)
        {
            // set success flag defalt is false
            bool Result = false;
            ErrorMsg = "";

            // Both events are auto-reset and start unsignalled. Their fixed names are what other
            // processes open when they send debug output, so creation also connects to events that
            // already exist under those names.
            hReady = win32_helper.Win32_CreateEvent(new IntPtr(0), false, false, "DBWIN_DATA_READY");
            // Each step runs only if the previous handle was created. When a later step fails,
            // handles created earlier are closed again.
            if (hReady != new IntPtr(0))
            {
                hAck = win32_helper.Win32_CreateEvent(new IntPtr(0), false, false, "DBWIN_BUFFER_READY");
                if (hAck != new IntPtr(0))
                {
                    // Passing InvalidHandleValue backs the mapping with the paging file instead of
                    // a real file. The mapping is 1024 bytes and is shared by name.
                    hSharedFile = win32_helper.Win32_CreateFileMapping(Win32Helper.InvalidHandleValue, new IntPtr(0), Win32Helper.PAGE_READWRITE, 0, 1024, "DBWIN_BUFFER");
                    if (hSharedFile != new IntPtr(0))
                    {
                        // Only 512 bytes of the mapping are mapped into this process.
                        hShareAddress = win32_helper.Win32_MapViewOfFile(hSharedFile, Win32Helper.FILE_MAP_READ, 0, 0, 512);
                        if (hShareAddress != new IntPtr(0))
                        {
                            Result = true;
                        }
                        else
                        {
                            ErrorMsg = "Error to map file";
                            CloseAndClear(ref hSharedFile);
                            CloseAndClear(ref hAck);
                            CloseAndClear(ref hReady);
                        }
                    }
                    else
                    {
                        ErrorMsg = "Error to create memory map file DBWIN_BUFFER";
                        CloseAndClear(ref hAck);
                        CloseAndClear(ref hReady);
                    }
                }
                else
                {
                    ErrorMsg = "Error to create event DBWIN_BUFFER_READY";
                    CloseAndClear(ref hReady);
                }
            }
            else
            {
                ErrorMsg = "Error to create event DBWIN_DATA_READY";
            }

            return Result;
        } // Initialize(void)

        private static void CloseAndClear(ref IntPtr handle)
        {
            win32_helper.Win32_CloseHandle(handle);
            handle = IntPtr.Zero;
        }

        // DeInitialize(void) : Use to stop other app to sent debug strings
        public bool DeInitialize()
        {
            // set default to false
            bool Result = false;

            // The & operators do not short-circuit, so every handle is released even when an
            // earlier call fails.
            if (win32_helper.Win32_CloseHandle(hReady) & win32_helper.Win32_CloseHandle(hAck) & win32_helper.Win32_UnmapViewOfFile(hShareAddress) & win32_helper.Win32_CloseHandle(hSharedFile))
            {
                Result = true;
            }
            return Result;
        }
        // StartReading(void) : Use  to start the debug strings thread.
        public bool StartReading()
        {
            bool Result = true;

            // The flag must be set before the thread starts, or Run would leave its loop right
            // away.
            fRunning = true;
            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // it is stopped.
            workingThread = new Thread(new ThreadStart(Run));
            workingThread.Start();
            return Result;
        }

        // StopReading(void) : Use to stop the debug strings thread.
        public bool StopReading()
        {
            try
            {
                bool Result = true;

                fRunning = false;
                // Signalling the ready event wakes the reader out of its infinite wait so it can
                // see fRunning is false. Nothing in the buffer was written for that wake-up, so
                // the reader leaves the loop without raising an event.
                win32_helper.Win32_SetEvent(hReady);
                // Any exception thrown here lands in the catch below.
                workingThread.Abort();
                return Result;
            }
            catch
            {
                // False is returned only when stopping threw. The normal path returns true.
                return false;
            }
        }
        #endregion

    } // class Debug_Helper
}
