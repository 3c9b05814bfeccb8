using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
	#region Structures
	/// <summary>
	/// NOTE: This structure is used internally - do not create or use a reference to it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
    internal struct SymFlagsOnlyStruct 
	{
		/// <summary>
		/// Sent by value to the native side, which relies on structSize matching the marshaled
		/// size.
		/// </summary>
		public int structSize;
		public SymBitMask m_mask;
		public SymFlags m_flags;
		/// <summary>
		/// The parameter is unused. By default it selects every symbology flag and sets only the
		/// enable flag.
		/// </summary>
		public SymFlagsOnlyStruct(int v)
		{
			structSize = Marshal.SizeOf(typeof(SymFlagsOnlyStruct));
			m_mask = SymBitMask.ALL;
			m_flags = SymFlags.SYMBOLOGY_ENABLE;
		}
	};
	#endregion
}
