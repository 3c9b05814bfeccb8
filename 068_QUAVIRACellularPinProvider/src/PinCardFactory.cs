using System;
using System.Data;
using System.Text;

namespace QUAVIRA.CellularPinProvider
{
	/// <summary>
	/// Makes the card of a sold PIN for its carrier: the carrier's name is looked up in the
	/// client's carrier list, and the carrier's own card is used when there is one; any other
	/// carrier gets the common template card.
	/// </summary>
	public static class PinCardFactory
	{
		/// <summary>
		/// A new card for the carrier with that ID, its Carrier set to the carrier's name (empty
		/// when the client does not know the carrier).
		/// </summary>
		public static IPinCardView CreateCard(int carrierId)
		{
			string carrierName = GetCarrierName(carrierId);
			aPinCardViewTemplateControl card = CreateCardFor(Normalize(carrierName));
			card.Carrier = carrierName;
			return card;
		}

		/// <summary>
		/// The carrier's own card, chosen by its name with spaces and punctuation removed. New Era
		/// is tested before STI Mobile, because both names start with "STI".
		/// </summary>
		private static aPinCardViewTemplateControl CreateCardFor(string name)
		{
			if (name.Contains("tracfone"))
				return new PinCardViewTracfone();
			if (name.Contains("pageplus"))
				return new PinCardViewPagePlus();
			if (name.Contains("liberty"))
				return new PinCardViewLiberty();
			if (name.Contains("locus"))
				return new PinCardViewLocus();
			if (name.Contains("justalk") || name.Contains("justtalk"))
				return new PinCardViewJustTalk();
			if (name.Contains("octilla"))
				return new PinCardViewOctilla();
			if (name.Contains("newera"))
				return new PinCardViewSTINewEra();
			if (name.Contains("stimobile"))
				return new PinCardViewSTIMobile();
			return new aPinCardViewTemplateControl();
		}

		/// <summary>
		/// The name of the carrier with that Id in the client's carrier list (carriername), or an
		/// empty string.
		/// </summary>
		private static string GetCarrierName(int carrierId)
		{
			if (WirelessClient.ApplicationClient.dataset == null)
				return String.Empty;
			DataTable carriers = WirelessClient.ApplicationClient.dataset.carrier;
			if (!carriers.Columns.Contains("Id") || !carriers.Columns.Contains("carriername"))
				return String.Empty;
			foreach (DataRow row in carriers.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row["Id"] != DBNull.Value && Convert.ToInt32(row["Id"]) == carrierId)
					return Convert.ToString(row["carriername"]);
			}
			return String.Empty;
		}

		private static string Normalize(string name)
		{
			StringBuilder letters = new StringBuilder();
			foreach (char c in name ?? String.Empty)
			{
				if (Char.IsLetterOrDigit(c))
					letters.Append(Char.ToLowerInvariant(c));
			}
			return letters.ToString();
		}
	}
}
