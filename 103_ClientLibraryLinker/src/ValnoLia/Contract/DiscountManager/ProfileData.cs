using System;

namespace ValnoLia.Contract.DiscountManager
{
	/// <summary>
	/// A price profile of the discount manager, as its profile manager returns it.
	/// </summary>
	[Serializable]
	public class ProfileData
	{
		/// <summary>
		/// The profile's key.
		/// </summary>
		public long ID { get; set; }

		/// <summary>
		/// The profile's name as shown to the user.
		/// </summary>
		public string ProfileName { get; set; }
	}
}
