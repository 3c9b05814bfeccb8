using System;

namespace MelreVex.Wireless.Business.StoreTransfer
{
	/// <summary>
	/// Query item for the next free store transfer document number.
	/// </summary>
	[Serializable]
	public class StoreTransferNumber : BusinessBase.Entity
	{
		/// <summary>
		/// The next document number, as the server answers it.
		/// </summary>
		public string Next_Number
		{
			get { return Convert.ToString(GetValue("Next_Number")); }
			set { SetValue("Next_Number", value); }
		}

		/// <summary>
		/// In the server's answer to a number check: whether the number asked about is free; when
		/// it is not, <see cref="Next_Number"/> holds a free one.
		/// </summary>
		public bool IsValid
		{
			get { return EntityValue.As<bool>(GetValue("IsValid")); }
			set { SetValue("IsValid", value); }
		}
	}
}
