using System;

namespace MelreVex.Business
{

	/// <summary>
	/// A business partner (e.g. a product manufacturer), keyed by its BAN; an empty one queries all.
	/// </summary>
	[Serializable]
	public class BusinessPartner : BusinessBase.Entity
	{

		public BusinessPartner()
		{
		}

		/// <summary>
		/// The partner's business account number, its key.
		/// </summary>
		public object BAN
		{
			get { return GetValue("BAN"); }
			set { SetValue("BAN", value); }
		}

		/// <summary>
		/// The name shown in lists.
		/// </summary>
		public string ShortName
		{
			get { return (string)GetValue("ShortName"); }
			set { SetValue("ShortName", value); }
		}

	}
}
