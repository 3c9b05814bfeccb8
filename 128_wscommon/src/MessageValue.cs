using System;
using System.Globalization;
using System.Xml;

namespace wscommon
{
    /// <summary>
    /// Writes a parameter value as a "Type" attribute and the invariant text of the value, and
    /// reads it back as the same CLR type. Null and DBNull are written as Type="DBNull"; an enum
    /// is written as its underlying number; byte[] as base64; any other type as its text
    /// (Type="String").
    /// </summary>
    internal static class MessageValue
    {
        public static void Write(XmlWriter writer, object value)
        {
            if (value == null || value is DBNull)
            {
                writer.WriteAttributeString("Type", "DBNull");
                return;
            }
            if (value is Enum)
            {
                value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
            }
            if (value is byte[])
            {
                writer.WriteAttributeString("Type", "Base64");
                writer.WriteString(Convert.ToBase64String((byte[])value));
                return;
            }
            if (value is DateTime)
            {
                writer.WriteAttributeString("Type", "DateTime");
                writer.WriteString(((DateTime)value).ToString("o", CultureInfo.InvariantCulture));
                return;
            }
            if (value is Guid)
            {
                writer.WriteAttributeString("Type", "Guid");
                writer.WriteString(((Guid)value).ToString("D"));
                return;
            }
            switch (Type.GetTypeCode(value.GetType()))
            {
                case TypeCode.Boolean:
                case TypeCode.Char:
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Decimal:
                    writer.WriteAttributeString("Type", value.GetType().Name);
                    writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
                    return;
                case TypeCode.Single:
                    writer.WriteAttributeString("Type", "Single");
                    writer.WriteString(((float)value).ToString("R", CultureInfo.InvariantCulture));
                    return;
                case TypeCode.Double:
                    writer.WriteAttributeString("Type", "Double");
                    writer.WriteString(((double)value).ToString("R", CultureInfo.InvariantCulture));
                    return;
                default:
                    writer.WriteAttributeString("Type", "String");
                    writer.WriteString(Convert.ToString(value, CultureInfo.InvariantCulture));
                    return;
            }
        }

        public static object Read(XmlElement element)
        {
            string text = element.InnerText;
            switch (element.GetAttribute("Type"))
            {
                case "DBNull":
                    return DBNull.Value;
                case "Base64":
                    return Convert.FromBase64String(text);
                case "DateTime":
                    return DateTime.ParseExact(text, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                case "Guid":
                    return new Guid(text);
                case "Boolean":
                    return bool.Parse(text);
                case "Char":
                    return text[0];
                case "SByte":
                    return sbyte.Parse(text, CultureInfo.InvariantCulture);
                case "Byte":
                    return byte.Parse(text, CultureInfo.InvariantCulture);
                case "Int16":
                    return short.Parse(text, CultureInfo.InvariantCulture);
                case "UInt16":
                    return ushort.Parse(text, CultureInfo.InvariantCulture);
                case "Int32":
                    return int.Parse(text, CultureInfo.InvariantCulture);
                case "UInt32":
                    return uint.Parse(text, CultureInfo.InvariantCulture);
                case "Int64":
                    return long.Parse(text, CultureInfo.InvariantCulture);
                case "UInt64":
                    return ulong.Parse(text, CultureInfo.InvariantCulture);
                case "Decimal":
                    return decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
                case "Single":
                    return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                case "Double":
                    return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                default:
                    return text;
            }
        }
    }
}
