using System;

namespace Business.Entities.Product
{
	/// <summary>
	/// A body style a rate inventory product can have (the "BodyStyles" query of the business
	/// entity service); a product keeps the ID in its BodyStyle field, 0 meaning none set.
	/// </summary>
	[Serializable]
	public class BodyStyle : BusinessBase.Entity
	{
		/// <summary>
		/// An empty body style (as a query, it asks for every body style).
		/// </summary>
		public BodyStyle()
		{
		}

		/// <summary>
		/// A body style with the given ID and name, as loaded.
		/// </summary>
		public BodyStyle(int bodyStyleID, string bodyStyleName)
		{
			FastSetValue("BodyStyleID", bodyStyleID);
			FastSetValue("BodyStyleName", bodyStyleName);
		}

		public int BodyStyleID
		{
			get { return MelreVex.Wireless.Business.EntityValue.As<int>(GetValue("BodyStyleID")); }
			set { SetValue("BodyStyleID", value); }
		}

		public string BodyStyleName
		{
			get { return (string)GetValue("BodyStyleName"); }
			set { SetValue("BodyStyleName", value); }
		}

		public override object PrimaryKey
		{
			get { return BodyStyleID; }
		}

		public override string ToString()
		{
			return BodyStyleName ?? string.Empty;
		}
	}
}
