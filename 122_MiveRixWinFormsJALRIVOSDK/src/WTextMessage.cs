using System;
using System.Runtime.InteropServices;

namespace MiveRix.WinForms.JALRIVO.SDK
{
	/* TextMessage from device0 */
	internal struct TextMessageStruct
	{
		public int												structSize;
		/// <summary>
		/// The message buffer holds up to 8192 bytes inline. The array must stay at least that long
		/// for marshalling.
		/// </summary>
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=8192)] public byte[]	m_message;				//!< Buffer holding the message.
		public int												m_length;				//!< Byte length of the message to be sent.

		public TextMessageStruct(int n)
		{
			structSize	= Marshal.SizeOf(typeof(TextMessageStruct));
			m_message	= new byte[8192];
			// The constructor argument becomes the initial length. The field initializer passes 0,
			// so the message starts empty.
			m_length 	= n;
		}
	}

/// <summary>
/// Text message to Imager
/// This configuration item setup message sending to imager.
/// </summary>
public class TextMessage
{
	internal TextMessageStruct m_textStruct = new TextMessageStruct(0);

	/// <summary>
	/// Creates a TextMessage Object.
	/// </summary>
    public TextMessage()
    {
    }

    /// <summary>
    /// Text (millennium) command used to setup imager device operation mode.
    /// The ASCII uese MDP command character '#' to indicate start of command.
    /// Refer to Imager Command and Text messaging guide for deatils.
    /// </summary>
    public string message
    {
        get
        {
			// Only the first m_length bytes are turned into the string. A length of 0 covers none
			// of the buffer.
			return StringUtils.ByteArrayToString(m_textStruct.m_message, m_textStruct.m_length);
        }
        set
        {
            // This copies into the buffer but does not change m_length. Set length to match, or the
            // getter returns the old number of bytes.
            byte[] bytes = StringUtils.StringToByteArray(value);
            Array.Clear(m_textStruct.m_message, 0, m_textStruct.m_message.Length);
            Array.Copy(bytes, m_textStruct.m_message, Math.Min(bytes.Length, m_textStruct.m_message.Length));
        }
    }

    /// <summary>
    /// length of default or message text
    /// </summary>
    public int length
    {
        get
        {
            return m_textStruct.m_length;
        }
        set
        {
            // This is not checked against the buffer size. It should stay between 0 and 8192.
            m_textStruct.m_length = value;    
        }
    }
}

}
