using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
	/// <summary>
	/// This method encapsulates decode data received from the imager.  Use this class to get
	/// all the results of a barcode read.  Below is a model of the structure.<br/><br/>
	/// [StructLayout(LayoutKind.Sequential)]<br/>
	/// internal struct RawDecodeDataStruct<br/>
	/// {<br/>
	///    public int structSize;<br/>
	///    [MarshalAs(UnmanagedType.ByValArray, SizeConst=MAX_MESSAGE_LENGTH)] // MAX = 4096<br/>
	///    public byte[] m_message;<br/>
	/// &nbsp;
	///   public byte m_codeID;<br/>
	///   public byte m_symLetter;<br/>
	///   public byte m_symModifier;<br/>
	///   public byte reserved;<br/>
	///   public int m_length;<br/>
	/// }	<br/>
	/// </summary>
	public class DecodeData
	{
		/// <summary>
		/// Each instance owns one 4096-byte buffer that the driver fills through ref m_raw.
		/// </summary>
		internal RawDecodeDataStruct m_raw = new RawDecodeDataStruct(0);
		public DecodeData () {}
		public void Initialize()
		{
			// Array.Initialize does nothing on a byte array, so the message bytes keep their old
			// contents and only the fields below are reset.
			m_raw.m_message.Initialize();
			m_raw.m_codeID = 0;
			m_raw.m_symLetter = 0;
			m_raw.m_symModifier = 0;
			m_raw.m_length = 0;
		}
		/// <summary>
		/// Raw barcode message data.  Use length field to retrieve the length of the
		/// decoded barcode message.  Any barcode message length is allowed here.
		/// </summary>
		public byte [] rawMessage
		{ 
			get
			{
				byte [] message=null;
				if( m_raw.m_length > 0 )
				{
					// The array is one byte longer than the message, so the final element is
					// always 0. It returns null when the length is zero or negative.
					message = new Byte[m_raw.m_length+1];
					for( int i = 0; i < m_raw.m_length; i++ )
					{
						message[i] = m_raw.m_message[i];
                    }
				}
				return message;
			}
			set
			{
				if (( value == null ) || ( value.Length == 0 ))
					m_raw.m_message.Initialize();
				else
					value.CopyTo( m_raw.m_message, 0 );
			}
		}
		/// <summary>
		/// The decoded barcode message represented as a string.
		/// </summary>
		public string message
		{
			get
			{
				if( m_raw.m_length > 0 )
				{
                    return StringUtils.ByteArrayToString(m_raw.m_message, m_raw.m_length);
				}
				return null;
			}
			set
			{
				// Neither this branch nor the one below updates length, so callers must set length
				// separately.
				if (( value == null ) || ( value.Length == 0 ))
					m_raw.m_message.Initialize();
				else
				{
					byte[] rawBytes = StringUtils.StringToByteArray(value);
					rawBytes.CopyTo( m_raw.m_message, 0 );
				}
			}
		}
		/// <summary>
		/// Returns the decoded barcode type as an enum type, see multiaim.h for a list of
		/// all AimIds.
		/// </summary>
		public AimChar codeID	
		{ 
			get { return (AimChar) m_raw.m_codeID; } 
			set{ m_raw.m_codeID = (byte) value; }
		}
		/// <summary>
		/// Returns the decoded barcode type as a char type, see multiaim.h for a list of
		/// all AimIds.
		/// </summary>
		public char codeIDChar	
		{ 
			// The getter maps the byte directly to a char in the range 0 to 255. The setter throws
			// OverflowException for chars above 255.
			get { return System.Convert.ToChar(m_raw.m_codeID); } 
			set{ m_raw.m_codeID = System.Convert.ToByte(value); }
		}
		/// <summary>
		/// Decoded barcode Symbol character returned as an enum type, see multiaim.h for a list
		/// of all available values.
		/// </summary>
		public SymChar symLetter
		{ 
			get { return (SymChar) m_raw.m_symLetter; } 
			set{ m_raw.m_symLetter = (byte) value; }
		}
		/// <summary>
		/// Decoded barcode symbol character returned as a char type.
		/// </summary>
		public char symLetterChar
		{ 
			get { return System.Convert.ToChar(m_raw.m_symLetter); } 
			set{ m_raw.m_symLetter = System.Convert.ToByte(value); }
		}
		/// <summary>
		/// Decoded barcode symbol modifier returned as a char type.
		/// </summary>
		public char symModifier	
		{ 
			get { return System.Convert.ToChar(m_raw.m_symModifier); }
			set{ m_raw.m_symModifier = System.Convert.ToByte(value); }
		}
		/// <summary>
		/// The length of the decoded barcode message.  Use this field to retrieve raw message data.
		/// </summary>
		public int length		
		{ 
			get { return m_raw.m_length; } 
			set { m_raw.m_length = value; }
		}
	}
}
