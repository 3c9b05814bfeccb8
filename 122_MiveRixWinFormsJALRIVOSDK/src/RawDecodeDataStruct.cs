/*
 * Mirrors the native decode result record for marshalling; the constructor sets structSize to the
 * marshalled size and allocates the fixed message buffer.
 */
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct RawDecodeDataStruct
    {
        public int structSize;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4096)]
        public byte[] m_message;
        public byte m_codeID;
        public byte m_symLetter;
        public byte m_symModifier;
        public byte reserved;
        /// <summary>
        /// Counts the valid bytes at the start of m_message.
        /// </summary>
        public int m_length;

        public RawDecodeDataStruct(int n)
        {
            structSize = Marshal.SizeOf(typeof(RawDecodeDataStruct));
			// Must be exactly SizeConst bytes long; the default struct value leaves this array
			// null.
			m_message = new byte[4096];
			m_codeID = m_symLetter = m_symModifier = reserved = 0;
			m_length = 0;
		}
	}
}
