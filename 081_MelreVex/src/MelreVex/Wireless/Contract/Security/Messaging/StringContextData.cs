/*
 * Reads and writes strings in the remoting CallContext. The remote setter wraps the text in this
 * ILogicalThreadAffinative type so it flows with remote calls, while the thread setter stores the
 * raw string, which stays local.
 */
using System;
using System.Runtime.Remoting.Messaging;

namespace MelreVex.Wireless.Contract.Security.Messaging
{
	[Serializable]
	public class StringContextData : ILogicalThreadAffinative
	{
		/// <summary>
		/// Shared instance whose empty text is the fallback result of both getters.
		/// </summary>
		[NonSerialized]
		public static StringContextData Empty = new StringContextData(String.Empty);

		public StringContextData(string text)
		{
			_text = text;
		}

		public string Text { get { return _text; } }

		/// <summary>
		/// Returns empty text when the slot is empty or holds anything but this wrapper, including
		/// a raw string set by SetThreadDataText.
		/// </summary>
		public static string GetRemoteDataText(string dataSlotName)
		{
			Object value = System.Runtime.Remoting.Messaging.CallContext.GetData(dataSlotName);

			if (value is StringContextData)
				return ((StringContextData)value).Text;

			return StringContextData.Empty.Text;
		}

		public static void SetRemoteDataText(string dataSlotName, string value)
		{
			System.Runtime.Remoting.Messaging.CallContext.SetData(dataSlotName, new StringContextData(value));
		}

		/// <summary>
		/// Accepts both the wrapper and a raw string, so it reads values from either setter, and
		/// anything else gives an empty string.
		/// </summary>
		public static string GetThreadDataText(string dataSlotName)
		{
			Object value = System.Runtime.Remoting.Messaging.CallContext.GetData(dataSlotName);

			if (value is StringContextData)
				return ((StringContextData)value).Text;
			else if (value is string)
				return (string)value;
			else

				return StringContextData.Empty.Text;
		}

		public static void SetThreadDataText(string dataSlotName, string value)
		{
			System.Runtime.Remoting.Messaging.CallContext.SetData(dataSlotName, value);

		}


		private string _text;


	}
}
