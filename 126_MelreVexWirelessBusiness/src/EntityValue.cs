using System;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Reads the values that the entities of this namespace keep by name.
	/// </summary>
	internal static class EntityValue
	{
		/// <summary>
		/// The value as T; the default of T for null or DBNull.
		/// </summary>
		public static T As<T>(object value)
		{
			if (value == null || value == DBNull.Value)
				return default(T);
			return (T)value;
		}
	}
}
