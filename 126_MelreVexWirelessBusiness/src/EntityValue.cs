using System;
using System.Globalization;

namespace MelreVex.Wireless.Business
{
	/// <summary>
	/// Reads the values that the entities of this namespace keep by name.
	/// </summary>
	internal static class EntityValue
	{
		/// <summary>
		/// The value as T; the default of T for null or DBNull. A value the server sent as another
		/// number type (or a number for an enum, text for a Guid) is converted.
		/// </summary>
		public static T As<T>(object value)
		{
			if (value == null || value == DBNull.Value)
				return default(T);
			if (value is T)
				return (T)value;
			Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			if (type.IsEnum)
				return (T)Enum.ToObject(type, value);
			if (type == typeof(Guid))
				return (T)(object)new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
			return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}
	}
}
