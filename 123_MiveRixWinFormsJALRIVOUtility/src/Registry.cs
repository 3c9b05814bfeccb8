/*
 * Wraps the Win32 registry functions in AdvApi32 through P/Invoke, so a caller can open one key by
 * a backslash path and then read, write, enumerate and delete the values and subkeys under it. One
 * Registry instance holds at most one open key handle at a time. OpenRegistryPath walks the path
 * one segment at a time, opening each child from the previous handle and then closing the parent,
 * and the other public methods work on the handle left at the end. Every public method first
 * resets LastError and then stores the Win32 result code there, returning only a bool or an
 * object. Raw value bytes land in one shared scratch buffer, and ObjectFromByteArray converts them
 * to .NET objects before the next native call reuses it.
 */
namespace MiveRix.WinForms.JALRIVO.Utility
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Calls go in this order: OpenRegistryPath, then any reads, writes, enumerations or deletes,
    /// then CloseRegistryPath or Dispose; opening another path closes the current one first. A
    /// method that needs a key, called with no path open, returns false or null and sets LastError
    /// to ERROR_INVALID_HANDLE.
    /// </summary>
    public class Registry : IDisposable
    {
        /// <summary>
        /// Caps how many backslash-separated segments ParseCharArray splits off; once the cap is
        /// reached, the rest of the text, separators included, becomes the final segment.
        /// </summary>
        public const int MaxPathDepth = 32;
        /// <summary>
        /// Size of the scratch token array in ParseCharArray; splitting stops at MaxPathDepth, so
        /// at most MaxPathDepth + 1 slots are filled.
        /// </summary>
        public const int MaxParseDepth = 512;
        /// <summary>
        /// Upper bound on the names ReadSubKeys returns; enumeration stops at this count even when
        /// the key has more subkeys.
        /// </summary>
        public const int MaxSubKeys = 256;
        /// <summary>
        /// Upper bound on the entries ReadAllValues returns, enforced by its loop condition.
        /// </summary>
        public const int MaxValues = 1024;
        /// <summary>
        /// Byte size of m_ubTmp, which is the largest value payload that ReadValue and
        /// ReadAllValues can receive in one call.
        /// </summary>
        private const int TmpBuffSize = 16384;
        /// <summary>
        /// Access mask passed as samDesired for read-only opens and for every segment except the
        /// last of a multi-segment path.
        /// </summary>
        private const int keyRead = 131097;
        /// <summary>
        /// Combined with keyRead by bitwise OR when the caller asks for write access.
        /// </summary>
        private const int keyWrite = 131078;

        /// <summary>
        /// Byte size of the name and class buffers that ReadSubKeys hands to RegEnumKeyEx;
        /// ReadAllValues also uses it to size its name length.
        /// </summary>
        private const int MaxNameLen = 256;

        #region Public Enums
        /// <summary>
        /// Root key choice seen by callers; BaseKeyToIntPtr maps each member to the matching
        /// predefined handle in HKEYS.
        /// </summary>
        public enum eRegBaseKey : int
        {
            hKeyClassesRoot,
            hKeyCurrentUser,
            hKeyLocalMachine,
            hKeyUsers,
            hKeyPerformanceData,
            hKeyPerformanceText,
            hKeyPerformanceNlsText,
            hKeyCurrentConfig,
        }

        /// <summary>
        /// Disposition that RegCreateKeyEx writes back, telling whether it created the key or
        /// opened one that already existed.
        /// </summary>
        public enum eRegDisp : int
        {
            REG_CREATED_NEW_KEY = 0x00000001,
            REG_OPENED_EXISTING_KEY = 0x00000002
        }
        /// <summary>
        /// Registry value types with their Win32 numbering; REG_DWORD and REG_DWORD_LITTLE_ENDIAN
        /// share the value 4, so a switch case on one also matches the other.
        /// </summary>
        public enum eRegValueType : int
        {
            REG_NONE = 0,
            REG_SZ,
            REG_EXPAND_SZ,
            REG_BINARY,
            REG_DWORD,
            REG_DWORD_LITTLE_ENDIAN = 4,
            REG_DWORD_BIG_ENDIAN,
            REG_LINK,
            REG_MULTI_SZ,
            REG_RESOURCE_LIST
        }

        /// <summary>
        /// Predefined root handle values in the form the native API expects; BaseKeyToIntPtr turns
        /// them into IntPtr handles.
        /// </summary>
        enum HKEYS : uint
        {
            HKEY_CLASSES_ROOT      = 0x80000000,
            HKEY_CURRENT_USER      = 0x80000001,
            HKEY_LOCAL_MACHINE     = 0x80000002,
            HKEY_USERS             = 0x80000003,
            HKEY_PERFORMANCE_DATA  = 0x80000004,
            HKEY_PERFORMANCE_TEXT  = 0x80000050,
            HKEY_PERFORMANCE_NLSTEXT = 0x80000060,
            HKEY_CURRENT_CONFIG    = 0x80000005,
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Records the bReadOnly argument of the last OpenRegistryPath call.
        /// </summary>
        private bool m_bReadOnly;
        /// <summary>
        /// True only while m_curKey holds a fully opened path; each public read, write, enumerate
        /// and delete method checks it before calling native code.
        /// </summary>
        private bool m_bPathOpen;
        /// <summary>
        /// Guards Dispose(bool) so that the key is closed only once, whether Dispose or the
        /// finalizer gets there first.
        /// </summary>
        private bool m_bDisposed;

        /// <summary>
        /// Result code of the most recent public call, exposed through LastError.
        /// </summary>
        private Win32Errors m_nLastError;

        private IntPtr m_baseKey = IntPtr.Zero;
        /// <summary>
        /// Handle of the deepest key opened so far; during a path walk it holds the parent for the
        /// next segment, and IntPtr.Zero means there is nothing to close.
        /// </summary>
        private IntPtr m_curKey = IntPtr.Zero;

        /// <summary>
        /// Shared receive buffer for value data; ObjectFromByteArray reads from it, so a result
        /// must be converted before another query overwrites the buffer.
        /// </summary>
        private byte[] m_ubTmp = new byte[TmpBuffSize];
        #endregion

        #region Constructors
        public Registry() 
        {
        }

        /// <summary>
        /// Finalizer path: closes any key that is still open when Dispose was never called.
        /// </summary>
        ~Registry()
        {
            this.Dispose(false);
        }


        #endregion
        #region Public Methods
        public void Dispose()
        {
            this.Dispose(true);
            // The key is already closed at this point, so the finalizer has nothing left to do.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Holds the code set by the last public call; this includes ERROR_ALREADY_EXISTS after a
        /// successful create-open and ERROR_NO_MORE_ITEMS after a complete enumeration.
        /// </summary>
        public Win32Errors LastError
        {
            get
            {
                return (m_nLastError);
            }
        }

        //------------------------------------------------------------------
        // Open a registry specified key
        //------------------------------------------------------------------
        public bool OpenRegistryPath(eRegBaseKey hKey, string fullPath, bool bReadOnly, bool bCreateKey)
        {
            string[] path;

            // Splits on backslashes, so Software\Vendor\App becomes three segments; a null
            // fullPath throws at ToCharArray, and an empty string gives a single empty segment.
            path = SplitFullPath(fullPath);

            return OpenRegistryPath(hKey, path, bReadOnly, bCreateKey);
        }
        /// <summary>
        /// Opens or creates each segment in turn below the root and keeps only the final handle in
        /// m_curKey. Returns true only when every segment succeeded; otherwise it closes the
        /// partial handle and LastError holds the failing code.
        /// </summary>
        public bool OpenRegistryPath(eRegBaseKey hKey, string[] path, bool bReadOnly, bool bCreateKey)
        {
            int nFlags;
            eRegDisp dispFlags = 0;
            IntPtr hTmpKey = IntPtr.Zero;

            // Starts with read access; the write bits are added below only for a writable open.
            nFlags = keyRead;
            m_nLastError = Win32Errors.ERROR_SUCCESS;

            // Any earlier key is released first; if that close fails, the method returns false and
            // the earlier path stays open.
            if (!CloseRegistryPath()) { return (false); }
            // Reached with an empty array only through this overload, because SplitFullPath always
            // returns at least one element.
            if (path == null || path.Length == 0)
            {
                m_nLastError = Win32Errors.ERROR_BAD_PATHNAME;
                return (false);
            }

            m_bReadOnly = bReadOnly;
            if (!bReadOnly)
                nFlags |= keyWrite;

            // The first segment is opened with nFlags only when it is the whole path, else with
            // keyRead; nFlags, and with it write access, applies from the second segment on.
            try
            {
            // With bCreateKey, a missing key is created; without it, a missing segment fails with
            // the code from RegOpenKeyEx.
            if (bCreateKey)
            {
            // IntPtr hkResult, int Reserved, string lpClass, int dwOptions, int samDesired, IntPtr lpSecurityAttributes, IntPtr hKey, ref IntPtr phkResult, ref regDisp lpdwDisp);
                m_nLastError = (Win32Errors)sysRegCreateKeyEx(
                    BaseKeyToIntPtr(hKey), path[0], 0, String.Empty,
                    0, (path.Length == 1) ? nFlags : keyRead, IntPtr.Zero, ref m_curKey, ref dispFlags);
            }
            else
            {
                // hKey, lpSubKey, ulOptions, samDesired, phkResult
                m_nLastError = (Win32Errors)sysRegOpenKeyEx(
                    BaseKeyToIntPtr(hKey), path[0], 0, (path.Length == 1) ? nFlags : keyRead, ref m_curKey);
            }
            }
            catch (DllNotFoundException)
            {
                // no Windows registry (Mono on Linux): the path stays closed
                m_nLastError = Win32Errors.ERROR_INVALID_HANDLE;
                return (false);
            }

            if (m_nLastError == Win32Errors.ERROR_SUCCESS)
            {
                // Marked open before the walk, so that a failed segment can clear the flag and
                // trigger the cleanup below.
                m_bPathOpen = true;
                // Each later segment is opened relative to the handle from the previous step; for
                // A\B\C, A is opened under the root, then B under A, then C under B.
                for (int i = 1; i < path.Length; i++)
                {
                    if (bCreateKey)
                    {
                    //IntPtr hkResult, int Reserved, string lpClass, int dwOptions, int samDesired, IntPtr lpSecurityAttributes, IntPtr phkResult, ref regDisp lpdwDisp);
                        m_nLastError = (Win32Errors)sysRegCreateKeyEx(
                            m_curKey, path[i], 0, String.Empty,
                            0, nFlags, IntPtr.Zero, ref hTmpKey,
                            ref dispFlags);
                    }
                    else
                    {
                        //IntPtr hkResult, string lpSubKey, int ulOptions, int samDesired, IntPtr phkResult
                        m_nLastError = (Win32Errors)sysRegOpenKeyEx(
                            m_curKey, path[i], 0, nFlags,
                            ref hTmpKey);
                    }
                    // On failure m_curKey still holds the parent handle; the loop stops and
                    // ClosePath below releases that handle.
                    if (m_nLastError != Win32Errors.ERROR_SUCCESS)
                    {
                        m_bPathOpen = false;
                        break;
                    }
                    else
                    {
                        // Reports that the key already existed while the method still returns
                        // true. A later segment's result overwrites this code, so it reflects only
                        // the last segment, and the first segment's disposition is never checked.
                        if (bCreateKey &&
                            dispFlags == eRegDisp.REG_OPENED_EXISTING_KEY)

                        {
                            m_nLastError = Win32Errors.ERROR_ALREADY_EXISTS;
                        }
                        // The parent is closed only after the child is open, because the child is
                        // opened through the parent handle; the child handle then takes its place.
                        sysRegCloseKey(m_curKey);
                        m_curKey = hTmpKey;
                    }
                }
            }

            // Cleanup passes false, so ClosePath keeps the failing code in LastError instead of
            // replacing it with the close result.
            if (!m_bPathOpen)
            {
                ClosePath(false);
            }
            return (m_bPathOpen);
        }
        /// <summary>
        /// Closes the open key and sets LastError to the close result. Returns true when nothing
        /// was open, and false when RegCloseKey fails.
        /// </summary>
        public bool CloseRegistryPath()
        {
            return (ClosePath(true));
        }

        /// <summary>
        /// Reads one value of the open key into m_ubTmp and converts it; the native call fills in
        /// dataType with the stored type. Returns null when no path is open, when the query fails
        /// (including ERROR_MORE_DATA for a value larger than the buffer), or when
        /// ObjectFromByteArray does not handle the type.
        /// </summary>
        public Object ReadValue(string valueName, ref eRegValueType dataType)
        {
            Object obj = null;
            int nLen;

            // The buffer capacity goes in, and the call replaces it with the byte count actually
            // written; ObjectFromByteArray then uses that count.
            nLen = m_ubTmp.Length;
            m_nLastError = Win32Errors.ERROR_SUCCESS;

            if (!m_bPathOpen)
            {
                m_nLastError = Win32Errors.ERROR_INVALID_HANDLE;
                return (null);
            }
            // hKey, lpValueName, lpReserved, dataType, *data, cbData);
            m_nLastError = (Win32Errors)sysRegQueryValueEx(m_curKey, valueName,
                0, ref dataType, m_ubTmp, ref nLen);
            if (m_nLastError == Win32Errors.ERROR_SUCCESS)
            {
                obj = ObjectFromByteArray(dataType, nLen);
            }
            return (obj);
        }

        /// <summary>
        /// Writes one value under the open key, picking a native overload by dataType, and returns
        /// true only when RegSetValueEx succeeds. Types other than binary, DWORD and the three
        /// string types return false without any native call.
        /// </summary>
        public bool WriteValue(string valueName, Object data, eRegValueType dataType)
        {
            bool bRet = false;
            int iTempValue = 0;
            string sTempValue = null;
            byte[] bTempValue = null;
            int nLen = 0;

            m_nLastError = Win32Errors.ERROR_SUCCESS;

            if (!m_bPathOpen)
            {
                m_nLastError = Win32Errors.ERROR_INVALID_HANDLE;
                return (false);
            }

            // For the binary and string types, data of the wrong .NET type gives false while
            // LastError stays ERROR_SUCCESS; for DWORD it sets ERROR_INVALID_PARAMETER.
            switch (dataType)
            {
                case eRegValueType.REG_BINARY:
                {
                    if (data is byte[])
                    {
                        nLen = (data as byte[]).Length;
                        bTempValue = data as byte[];
                        m_nLastError = (Win32Errors)sysRegSetValueEx(
                            m_curKey, valueName, 0,
                            dataType, bTempValue, nLen);
                        if (m_nLastError == Win32Errors.ERROR_SUCCESS)
                        {
                            bRet = true;
                        }
                    }
                    break;
                }
                // Accepts the four listed integer types and widens them to 32 bits; a uint keeps
                // its bit pattern, so 4294967295 is stored as the same four bytes as -1.
                case eRegValueType.REG_DWORD:  //also REG_DWORD_LITTLE_ENDIAN
                {
                    iTempValue = 0;
                    nLen = Marshal.SizeOf(typeof(int));

                    if(data is int || data is Int32)
                        iTempValue = (int)data;
                    else if (data is Int16)
                        iTempValue = (Int16)data;
                    else if (data is uint || data is UInt32)
                        iTempValue = (int)(uint)data;
                    else if (data is UInt16)
                        iTempValue = (UInt16)data;
                    else
                    {
                        // Any other type, long included, is rejected here, before the native call.
                        m_nLastError = Win32Errors.ERROR_INVALID_PARAMETER;
                        break;
                    }




                    m_nLastError = (Win32Errors)sysRegSetValueEx(
                        m_curKey, valueName, 0, dataType, ref iTempValue, nLen);
                    if (m_nLastError == Win32Errors.ERROR_SUCCESS)
                    {
                        bRet = true;
                    }
                    break;
                }
                case eRegValueType.REG_SZ:
                case eRegValueType.REG_EXPAND_SZ:
                case eRegValueType.REG_MULTI_SZ:
                {
                    if (data is string)
                    {
                        sTempValue = data as string;
                        // string length + terminator
                        nLen = (sTempValue.Length) + 1;
                        // For single-byte text, "abc" gives an nLen of 4 bytes. A REG_MULTI_SZ
                        // string is written as given, so any entry separators must already be
                        // inside it.
                        m_nLastError = (Win32Errors)sysRegSetValueEx(
                            m_curKey, valueName, 0,
                            dataType, sTempValue, nLen);
                        if (m_nLastError == Win32Errors.ERROR_SUCCESS)
                        {
                            bRet = true;
                        }
                    }
                    break;
                }
            }
            return (bRet);
        }

        /// <summary>
        /// Lists the names of the open key's direct subkeys, up to MaxSubKeys. Returns true when
        /// enumeration ends with ERROR_NO_MORE_ITEMS or reaches the cap; any other error returns
        /// false and leaves subKeys null.
        /// </summary>
        public bool ReadSubKeys(out string[] subKeys)
        {
            bool bOpened = false;
            int nLen = 0;
            int nIndex = 0;
            string[] arrKeys = new string[MaxSubKeys];
            byte[] chName = new byte[MaxNameLen];
            int nNameLen = 0;
            byte[] chClass = new byte[MaxNameLen];
            int nClassLen = 0;

            m_nLastError = Win32Errors.ERROR_SUCCESS;
            subKeys = null;
            nLen = chName.Length;

            if (!m_bPathOpen)
            {
                m_nLastError = Win32Errors.ERROR_INVALID_HANDLE;
                return (false);
            }

            nNameLen = nLen;
            nClassLen = nLen;

            // Indexes run 0, 1, 2 and so on until the native call stops returning success; a key
            // with no subkeys fails at index 0 with ERROR_NO_MORE_ITEMS and yields an empty array.
            while(nIndex < MaxSubKeys)
            {
                /* hKey, dwIndex, lpName, lpcbName, lpReserved,
                 * lpClass, lpcbClass, lpftLastWriteTime
                 */
                m_nLastError = (Win32Errors)sysRegEnumKeyEx(
                    m_curKey, nIndex, chName, ref nNameLen,
                    0, chClass, ref nClassLen, 0);
                if (m_nLastError != Win32Errors.ERROR_SUCCESS)
                {
                    break;
                }
                // nNameLen now holds the name's length without its terminator, so only those bytes
                // are decoded.
                arrKeys[nIndex++] = new string(
                    ByteStringToCharArray(chName, nNameLen));

                // Reset because the previous call replaced both values with the lengths it
                // produced; without the reset, the capacity for the next name would shrink.
                nNameLen = nLen;
                nClassLen = nLen;
            }
            // Reaching MaxSubKeys leaves ERROR_SUCCESS in place, so a capped list also counts as
            // success.
            if (m_nLastError == Win32Errors.ERROR_SUCCESS ||
                m_nLastError == Win32Errors.ERROR_NO_MORE_ITEMS)
            {
                bOpened = true;
                // Trims the fixed-size scratch array down to the number of names actually read.
                subKeys = new string[nIndex];
                for (int i = 0; i < nIndex; ++i)
                {
                    subKeys[i] = arrKeys[i];
                }
            }
            return (bOpened);
        }
        /// <summary>
        /// Enumerates every value of the open key in index order and returns name, type and
        /// converted data as three parallel arrays of equal length. The success rules match
        /// ReadSubKeys, with MaxValues as the cap; a value whose type is not converted appears with
        /// null data.
        /// </summary>
        public bool ReadAllValues(out string[] valueNames, out eRegValueType[] valueTypes, out object[] data)
        {
            bool bOpened = false;
            int i = 0;
            int nNameLen = MaxNameLen * Marshal.SizeOf(typeof(Char));
            int nCurLen = nNameLen;
            eRegValueType eTmpType = eRegValueType.REG_NONE;
            // Data capacity starts at the full shared buffer and is restored after each entry.
            int nDataLen = m_ubTmp.Length;

            string[] arrNames = new string[MaxValues];
            eRegValueType[] arrType = new eRegValueType[MaxValues];
            object[] arrData = new object[MaxValues];

            byte[] ubName = new byte[2048];
            m_nLastError = Win32Errors.ERROR_SUCCESS;
            valueNames = null;
            valueTypes = null;
            data = null;

            if (!m_bPathOpen)
            {
                m_nLastError = Win32Errors.ERROR_INVALID_HANDLE;
                return (false);
            }


            /* hKey, dwIndex, lpValueName, lpValueNameLen, lpReserved
             * valueType, lpData, lpData_bufferLen
             */

            for (; i < MaxValues && (m_nLastError = (Win32Errors)sysRegEnumValue(
                       m_curKey, i, ubName, ref nCurLen,
                       0, ref eTmpType, m_ubTmp, ref nDataLen)) == Win32Errors.ERROR_SUCCESS; ++i)
            {
                // The loop condition stores each call's code in m_nLastError and stops at the
                // first non-success, so after the loop that field tells why enumeration ended.
                arrNames[i] = new string(ByteStringToCharArray(
                    ubName, nCurLen));
                arrType[i] = eTmpType;
                // Converted at once, because the next RegEnumValue call reuses m_ubTmp.
                arrData[i] = ObjectFromByteArray(eTmpType, nDataLen);



                // Both lengths were overwritten with actual sizes, so they are set back to
                // capacities before the next index.
                nCurLen = nNameLen;
                nDataLen = m_ubTmp.Length;
            }
            if (m_nLastError == Win32Errors.ERROR_SUCCESS ||
                m_nLastError == Win32Errors.ERROR_NO_MORE_ITEMS)
            {
                valueNames = new string[i];
                valueTypes = new eRegValueType[i];
                data = new object[i];
                for (int j = 0; j < i; ++j)
                {
                    valueNames[j] = arrNames[j];
                    valueTypes[j] = arrType[j];
                    data[j] = arrData[j];
                }
                bOpened = true;
            }

            return (bOpened);
        }

        /// <summary>
        /// Removes one named value from the open key; returns true only when RegDeleteValue reports
        /// success.
        /// </summary>
        public bool DeleteValue(string valueName)
        {
            bool bRet = false;

            m_nLastError = Win32Errors.ERROR_SUCCESS;

            if (!m_bPathOpen)
            {
                m_nLastError = Win32Errors.ERROR_INVALID_HANDLE;
                return (false);
            }
            // IntPtr hKey, string lpValueName
            m_nLastError = (Win32Errors)sysRegDeleteValue(
                m_curKey, valueName);
            if (m_nLastError == Win32Errors.ERROR_SUCCESS)
            {
                bRet = true;
            }
            return (bRet);
        }
        /// <summary>
        /// Deletes the subkey that keyName names, relative to the open key; returns true only when
        /// RegDeleteKey reports success, and LastError carries its code either way.
        /// </summary>
        public bool DeleteKey(string keyName)
        {
            bool bRet = false;

            m_nLastError = Win32Errors.ERROR_SUCCESS;

            if (!m_bPathOpen)
            {
                m_nLastError = Win32Errors.ERROR_INVALID_HANDLE;
                return (false);
            }

            m_nLastError = (Win32Errors)sysRegDeleteKey(
                m_curKey, keyName);
            if (m_nLastError == Win32Errors.ERROR_SUCCESS)
            {
                bRet = true;
            }
            return (bRet);
        }

        #endregion

        #region Private Functions
        /// <summary>
        /// The disposing path and the finalizer path do the same work, closing the native key
        /// handle; m_bDisposed prevents a second close.
        /// </summary>
        private void Dispose(bool bDisposing)
        {
            if (!m_bDisposed)
            {
                this.CloseRegistryPath();

                m_bDisposed = true;
            }
        }
        private string[] SplitFullPath(string fullPath)
        {
            // Backslash separates registry path segments.
            return(this.ParseCharArray(fullPath.ToCharArray(), '\\'));
        }

        /// <summary>
        /// Each separator found ends a token, and after the loop everything from iStart onward
        /// becomes the last token, so n separators give n+1 tokens. A trailing separator yields a
        /// final empty token, so A\ gives "A" and an empty string. Once MaxPathDepth tokens exist,
        /// the remainder is kept whole.
        /// </summary>
        private string [] ParseCharArray(char []chSrc, char parseChar)
        {
            string[] arrTokens = new string[MaxParseDepth];
            char[] chTmp = null;
            int iIndex = 0;
            int iStart = 0;
            bool bScanComplete = false;

            // The loop ends when iStart reaches the end (the text ended on a separator), when
            // bScanComplete stays true (no separator left), or at the depth cap.
            while (iStart < chSrc.Length && iIndex < MaxPathDepth && !bScanComplete)
            {
                bScanComplete = true;

                for (int iSrc = iStart; iSrc < chSrc.Length; iSrc++)
                {
                    if (chSrc[iSrc] == parseChar)
                    {
                        // The token excludes the separator, and iStart then moves past it.
                        chTmp = new char[iSrc - iStart];
                        Array.Copy(chSrc, iStart, chTmp, 0, iSrc - iStart);

                        arrTokens[iIndex++] = new string (chTmp);

                        iStart = iSrc + 1;
                        bScanComplete = false;
                        break;
                    }
                }
            }

            // Runs even for empty input, which produces one empty token.
            chTmp = new char[chSrc.Length - iStart];
            Array.Copy(chSrc, iStart, chTmp, 0, chSrc.Length - (iStart));
            arrTokens[iIndex++] = new string(chTmp);

            string[] retStrings = new string[iIndex];
            for (int i = 0; i < iIndex; ++i)
            {
                retStrings[i] = arrTokens[i];
            }
            return (retStrings);
        }
        /// <summary>
        /// Maps the caller's enum member to a predefined root handle; hKeyLocalMachine and any
        /// value outside the enum fall through to the HKEY_LOCAL_MACHINE default.
        /// </summary>
        private IntPtr BaseKeyToIntPtr(eRegBaseKey baseKey)
        {
            uint hKey = (uint)HKEYS.HKEY_LOCAL_MACHINE;

            switch (baseKey)
            {
                case eRegBaseKey.hKeyClassesRoot:
                    hKey = (uint)HKEYS.HKEY_CLASSES_ROOT;
                    break;
                case eRegBaseKey.hKeyCurrentUser:
                    hKey = (uint)HKEYS.HKEY_CURRENT_USER;
                    break;
                case eRegBaseKey.hKeyUsers:
                    hKey = (uint)HKEYS.HKEY_USERS;
                    break;
                case eRegBaseKey.hKeyPerformanceData:
                    hKey = (uint)HKEYS.HKEY_PERFORMANCE_DATA;
                    break;
                case eRegBaseKey.hKeyPerformanceText:
                    hKey = (uint)HKEYS.HKEY_PERFORMANCE_TEXT;
                    break;
                case eRegBaseKey.hKeyPerformanceNlsText:
                    hKey = (uint)HKEYS.HKEY_PERFORMANCE_NLSTEXT;
                    break;
                case eRegBaseKey.hKeyCurrentConfig:
                    hKey = (uint)HKEYS.HKEY_CURRENT_CONFIG;
                    break;
            }
            // Casting through int sign-extends on 64-bit, so 0x80000002 becomes
            // 0xFFFFFFFF80000002, which is the pointer-sized form of the predefined keys in
            // winreg.h.
            return (new IntPtr((int)hKey));
        }

        //------------------------------------------------------------------
        // Closes the current registry path and resets the member variables
        // Sets the appropriate error code if necessary.
        //------------------------------------------------------------------
        private bool ClosePath(bool bSetErrorCode)
        {
            // Stays true when no handle is open, so closing with nothing open counts as success.
            bool bClosed = true;

            if (m_curKey != IntPtr.Zero)
            {
                int nTmp = sysRegCloseKey(m_curKey);
                // With bSetErrorCode false the earlier code stays, so bClosed below reflects that
                // code rather than the close result; the handle is zeroed either way.
                if (bSetErrorCode)
                {
                    m_nLastError = (Win32Errors)nTmp;
                }

                bClosed = (m_nLastError == Win32Errors.ERROR_SUCCESS);

                m_curKey = IntPtr.Zero;
            }
            else if (bSetErrorCode)
            {
                m_nLastError = Win32Errors.ERROR_SUCCESS;
            }

            // The open flag is cleared only when the close counted as successful.
            if (bClosed) { m_bPathOpen = false; }

            return (bClosed);
        }

        /// <summary>
        /// Converts the first nLen bytes of m_ubTmp by type: a byte[] copy for binary, an int for
        /// DWORD, a string for REG_SZ and REG_EXPAND_SZ, a string[] for REG_MULTI_SZ, and null for
        /// every other type.
        /// </summary>
        private Object ObjectFromByteArray(eRegValueType dataType, int nLen)
        {
            Object obj = null;
            switch (dataType)
            {
                case eRegValueType.REG_BINARY:
                {
                    byte[] ubTmp = new byte[nLen];
                    Array.Copy(m_ubTmp, ubTmp, nLen);
                    obj = ubTmp;
                    break;
                }
                case eRegValueType.REG_DWORD:  //also REG_DWORD_LITTLE_ENDIAN
                {
                    // Assembles the first four bytes little-endian; the hex bytes 10 27 00 00 give
                    // 10000.
                    int iTmp = (int)((m_ubTmp[0]) | (m_ubTmp[1] << 8) |
                        (m_ubTmp[2] << 16) | (m_ubTmp[3] << 24));
                    obj = iTmp;
                    break;
                }
                case eRegValueType.REG_SZ:
                case eRegValueType.REG_EXPAND_SZ:
                case eRegValueType.REG_MULTI_SZ:
                {
                    // Each byte becomes one char, matching the single-byte text that the Ansi
                    // entry points return; the two extra slots guarantee trailing zeros even when
                    // the stored data has none.
                    char[] chTmp = new char[nLen + 2];
                    for (int i = 0; i < nLen; ++i)
                    {
                        chTmp[i] = (char)m_ubTmp[i];
                    }
                    chTmp[nLen] = '\0';

                    if (dataType != eRegValueType.REG_MULTI_SZ)
                    {
                        // Drops the trailing zeros, so the bytes for "abc" plus one zero (nLen 4)
                        // give "abc". REG_EXPAND_SZ is returned with its variables unexpanded.
                        obj = new string(chTmp).TrimEnd('\0');
                    }
                    else
                    {
                        // Splits on zero chars, and the terminators produce trailing empty
                        // entries; a\0b\0\0 with nLen 5 gives "a", "b" and four empty strings.
                        string[] strTmp = ParseCharArray(chTmp, '\0');
                        obj = strTmp;
                    }
                    break;
                }
            }
            return (obj);
        }

        /// <summary>
        /// Decodes nLen bytes as ASCII, so any byte above 127 becomes '?'.
        /// </summary>
        private char[] ByteStringToCharArray(byte[] uchStr, int nLen)
        {
            System.Text.ASCIIEncoding aeStr = new System.Text.ASCIIEncoding();
            return (aeStr.GetChars(uchStr, 0, nLen));
        }
        #endregion

        #region DLL Imports
        // GRRR Types should be uint in these, for some reason the DllImport code chokes
        // on unsigned numbers
        //===================================================================
        // LONG RegCloseKey( HKEY hKey );
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegCloseKey", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegCloseKey(IntPtr hKey);

        //===================================================================
        //LONG RegCreateKeyEx(
        // HKEY hKey, LPCTSTR lpSubKey, DWORD Reserved, LPTSTR lpClass, 
        // DWORD dwOptions, REGSAM samDesired, 
        // LPSECURITY_ATTRIBUTES lpSecurityAttributes,
        // PHKEY phkResult, LPDWORD lpdwDisposition);
        //-------------------------------------------------------------------
        //Notes: The class and security attributes should not be necessary
        //       unless you are trying to use them to do something very
        //       specific.  
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegCreateKeyEx", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegCreateKeyEx(
            IntPtr hKey, string lpSubKey, int Reserved, string lpClass,
            int dwOptions, int samDesired, IntPtr lpSecurityAttributes,
            ref IntPtr phkResult, ref eRegDisp lpdwDisposition);

        //===================================================================
        // LONG RegDeleteValue( HKEY hKey, LPCTSTR lpValueName );
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegDeleteValue", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegDeleteValue(
            IntPtr hKey, string lpValueName);

        //===================================================================
        // LONG RegDeleteKey( HKEY hKey, LPCTSTR lpSubKey );
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegDeleteKey", CharSet=CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegDeleteKey(
            IntPtr hKey, string lpSubKey);

        //===================================================================
        //LONG RegEnumKeyEx(
        //  HKEY hKey,
        //  DWORD dwIndex, //:OOPS: should be uint
        //  LPTSTR lpName,
        //  LPDWORD lpcbName, //:OOPS: should be uint
        //  LPDWORD lpReserved, //:OOPS: should be uint
        //  LPTSTR lpClass,
        //  LPDWORD lpcbClass, //:OOPS: should be uint
        //  PFILETIME lpftLastWriteTime
        //);
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegEnumKeyEx", CharSet=CharSet.Ansi, SetLastError=true)]
        internal static extern int sysRegEnumKeyEx(
            IntPtr hKey, int dwIndex, byte[] lpName, ref int lpcbName,
            int lpReserved, byte[] lpClass, ref int lpcbClass,
            int lpftLastWriteTime);

        //===================================================================
        // LONG RegEnumValue(
        //  HKEY hKey,
        //  DWORD dwIndex,
        //  LPTSTR lpValueName,
        //  LPDWORD lpcbValueName, //:OOPS: should be uint
        //  LPDWORD lpReserved, //:OOPS: should be uint
        //  LPDWORD lpType, //:OOPS: should be uint
        //  LPBYTE lpData,
        //  LPDWORD lpcbData //:OOPS: should be uint
        //);
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegEnumValue", CharSet=CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegEnumValue(
           IntPtr hKey, int dwIndex, byte[] lpValueName, ref int lpcbValueName,
           int lpReserved, ref eRegValueType lpType, byte[] lpData, ref int lpcbData);

        //===================================================================
        //LONG RegOpenKeyEx(
        //  HKEY hKey,
        //  LPCTSTR lpSubKey,
        //  DWORD ulOptions, //:OOPS: should be uint
        //  REGSAM samDesired,  //:OOPS: programmer intended to use uint
        //  PHKEY phkResult
        //);
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegOpenKeyEx", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegOpenKeyEx(
            IntPtr hKey, string lpSubKey, int ulOptions,
            int samDesired, ref IntPtr phkResult);

        //===================================================================
        // LONG RegQueryValueEx( HKEY hKey, LPCTSTR lpValueName, LPDWORD lpReserved,
        //                 LPDWORD lpType, LPBYTE pData, LPDWORD lpcbData );
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegQueryValueEx", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegQueryValueEx(
            IntPtr hKey, string lpValueName, int Res1,
            ref eRegValueType lpType,
		    byte[] ubData, ref int lpcbData);

        //===================================================================
        //LONG RegQueryValueEx(
        // HKEY hKey, ptr chValueName, ptr res1, ptr lpType, ptr piData, ptr lpcbData)
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegQueryValueEx", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegQueryValueEx(
            IntPtr hKey, string lpValueName, int Res1,
            ref eRegValueType lpType, ref int piData, ref int lpcbData);

        //===================================================================
        //LONG RegSetValue(
        //  HKEY hKey,
        //  LPCTSTR lpSubKey,
        //  DWORD dwType,
        //  LPCTSTR lpData,
        //  DWORD cbData //:OOPS: should be uint
        //);
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegSetValue", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegSetValue(
            IntPtr hKey, string lpSubKey, int dwType,
            string lpData, int cbData);

        //===================================================================
        // LONG RegSetValueEx( HKEY hKey, LPCTSTR lpValueName, DWORD Res1,
        //                      DWORD dwType, LPBYTE ubData, DWORD cbData );
        //===================================================================
        [DllImport("AdvApi32.DLL", EntryPoint = "RegSetValueEx", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegSetValueEx(
            IntPtr hKey, string lpValueName, int Res1,
            eRegValueType dwType, ref int piData, int cbData);

        /// <summary>
        /// Overload used for REG_BINARY writes: the byte array is passed directly, with cbData set
        /// to its length.
        /// </summary>
        [DllImport("AdvApi32.DLL", EntryPoint = "RegSetValueEx", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegSetValueEx(
            IntPtr hKey, string lpValueName, int Res1,
            eRegValueType dwType, byte[] ubData, int cbData);

        /// <summary>
        /// Overload used for the string types; the Ansi CharSet converts strData to single-byte
        /// text with a terminator, which is why WriteValue passes Length + 1 as cbData.
        /// </summary>
        [DllImport("AdvApi32.DLL", EntryPoint = "RegSetValueEx", CharSet = CharSet.Ansi, SetLastError = true)]
        internal static extern int sysRegSetValueEx(
            IntPtr hKey, string lpValueName, int Res1,
            eRegValueType dwType, string strData, int cbData);


        #endregion DLL Imports
    }
}
