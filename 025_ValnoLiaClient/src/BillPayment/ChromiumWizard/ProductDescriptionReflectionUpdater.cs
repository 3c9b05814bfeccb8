using System;
using System.ComponentModel;
using System.Reflection;

using MelreVex.Wireless.Business.Sales;
using Newtonsoft.Json.Linq;

namespace ValnoLia.Client.BillPayment.ChromiumWizard
{
    /// <summary>
    /// Sets a property of a product description by name, with a value the web POS sent as JSON.
    /// </summary>
    public static class ProductDescriptionReflectionUpdater
    {
        /// <summary>
        /// Sets the public writable property of that name (compared without regard to case) to the
        /// value converted to the property's type. Returns false when there is no such property or
        /// the value cannot be converted to its type.
        /// </summary>
        public static bool Update(ProductDescription productDescription, string propertyName, object propertyValue)
        {
            if (productDescription == null || string.IsNullOrEmpty(propertyName))
            {
                return false;
            }

            PropertyInfo property = productDescription.GetType().GetProperty(propertyName,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || !property.CanWrite)
            {
                return false;
            }

            object value;
            if (!TryConvert(propertyValue, property.PropertyType, out value))
            {
                return false;
            }

            property.SetValue(productDescription, value, null);
            return true;
        }

        private static bool TryConvert(object source, Type targetType, out object value)
        {
            value = null;
            JToken token = source as JToken;
            if (token != null)
            {
                source = token.Type == JTokenType.Null ? null : token.ToObject<object>();
            }

            if (source == null)
            {
                // Null fits only reference and nullable types.
                return !targetType.IsValueType || Nullable.GetUnderlyingType(targetType) != null;
            }

            Type type = Nullable.GetUnderlyingType(targetType) ?? targetType;
            if (type.IsInstanceOfType(source))
            {
                value = source;
                return true;
            }

            try
            {
                if (type.IsEnum)
                {
                    value = source is string ? Enum.Parse(type, (string)source, true) : Enum.ToObject(type, source);
                    return true;
                }
                if (source is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                {
                    value = Convert.ChangeType(source, type, System.Globalization.CultureInfo.InvariantCulture);
                    return true;
                }
                TypeConverter converter = TypeDescriptor.GetConverter(type);
                if (converter.CanConvertFrom(source.GetType()))
                {
                    value = converter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, source);
                    return true;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException || ex is NotSupportedException)
            {
            }
            return false;
        }
    }
}
