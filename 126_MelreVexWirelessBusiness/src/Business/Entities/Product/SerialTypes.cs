using System;

namespace Business.Entities.Product
{
	/// <summary>
	/// What characters a product's serial number takes (ProductSerialInfo.Type); -1 is the "no
	/// type" of an inactive serial row.
	/// </summary>
	[Serializable]
	public enum SerialType
	{
		AlphaNumeric = 0,
		Numeric = 1
	}

	/// <summary>
	/// The same values as SerialType, under the names the serial rule defaults use.
	/// </summary>
	[Serializable]
	public enum SerialInfoType
	{
		/// <summary>Any characters (alphanumeric).</summary>
		String = (int)SerialType.AlphaNumeric
	}

	/// <summary>
	/// Which of a product's four serial numbers a serial rule is for (ProductSerialInfo.Number).
	/// </summary>
	[Serializable]
	public enum SerialNumberType
	{
		/// <summary>The primary serial (slot 0); slots 1 to 3 are the second to fourth serials.</summary>
		Primary = 0
	}
}
