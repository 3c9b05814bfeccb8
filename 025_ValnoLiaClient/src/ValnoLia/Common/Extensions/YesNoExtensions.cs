using System;

namespace ValnoLia.Common.Extensions
{
	/// <summary>
	/// Reads the "Y"/"N" flags the configuration parameters store.
	/// </summary>
	public static class YesNoExtensions
	{
		/// <summary>
		/// True for "Y" or "Yes" (any case, surrounding spaces ignored); false for anything else,
		/// null included.
		/// </summary>
		public static bool FromYesNo(this string value)
		{
			if (value == null)
				return false;

			string trimmed = value.Trim();
			return string.Equals(trimmed, "Y", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(trimmed, "YES", StringComparison.OrdinalIgnoreCase);
		}
	}
}
