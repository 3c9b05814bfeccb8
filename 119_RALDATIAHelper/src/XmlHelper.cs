/*
 * Reads values out of LINQ to XML trees by element name, and builds and saves small documents.
 * Lookups compare local names only, so namespaces are ignored, and they return the first match in
 * document order among descendants at any depth. GetElement feeds GetStrElement, which trims the
 * text; the bool, int, double and date getters parse that string and fall back to null, 0 or the
 * current time instead of throwing. GetElm follows a dotted path through repeated lookups, and the
 * NewXElement overloads and SaveAnsi build and write documents.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RALDATIA.Helper
{
    public static class XmlHelper
    {
        public const string XmlHeader = @"<?xml version=""1.0"" encoding=""UTF-8""?>";

        /// <summary>
        /// Finds the element with GetElement and reads its attribute; a missing element and a
        /// missing attribute both give string.Empty, so the two cases look alike.
        /// </summary>
        public static string GetAttribute(this XDocument document, string elementName, string attributeName)
        {
            var element = document.GetElement(elementName);
            if (element != null)
            {
                var attr = element.Attribute(attributeName);
                if (attr != null)
                {
                    return attr.Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Works like the document overload but searches below e, and it also returns string.Empty
        /// when e is null.
        /// </summary>
        public static string GetAttribute(this XElement e, string elementName, string attributeName)
        {
            if (e != null)
            {
                var element = e.GetElement(elementName);
                if (element != null)
                {
                    var attr = element.Attribute(attributeName);
                    if (attr != null)
                    {
                        return attr.Value;
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the attribute of e itself, without any search.
        /// </summary>
        public static string GetAttribute(this XElement e, string attributeName)
        {
            if (e != null)
            {
                var attr = e.Attribute(attributeName);
                if (attr != null)
                {
                    return attr.Value;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns null when the element is missing, empty or not parseable as a bool, so callers
        /// see three states.
        /// </summary>
        public static bool? GetBoolElement(this XDocument document, string elementName)
        {
            var result = document.GetStrElement(elementName);

            bool b;
            if (!string.IsNullOrEmpty(result) && bool.TryParse(result, out b))
            {
                return b;
            }
            return null;
        }

        public static bool? GetBoolElement(this XElement element, string elementName)
        {
            // A null elementName reads the element's own Value, which concatenates the text of all
            // its descendants.
            var result = (elementName == null)
                             ? element.Value
                             : element.GetStrElement(elementName);

            bool b;
            if (!string.IsNullOrEmpty(result) && bool.TryParse(result, out b))
            {
                return b;
            }
            return null;
        }

        /// <summary>
        /// A missing or unparseable date gives DateTime.Now, so the fallback differs on every call;
        /// parsing uses the current culture.
        /// </summary>
        public static DateTime GetDateElement(this XDocument document, string elementName)
        {
            var result = document.GetStrElement(elementName);

            DateTime d;
            if (!string.IsNullOrEmpty(result) && DateTime.TryParse(result, out d))
            {
                return d;
            }
            return DateTime.Now;
        }

        public static DateTime GetDateElement(this XElement element, string elementName)
        {
            var result = (elementName == null)
                             ? element.Value
                             : element.GetStrElement(elementName);

            DateTime d;
            if (!string.IsNullOrEmpty(result) && DateTime.TryParse(result, out d))
            {
                return d;
            }
            return DateTime.Now;
        }

        public static double GetDoubleElement(this XDocument document, string elementName)
        {
            var result = document.GetStrElement(elementName);

            double d;
            // Invariant culture with thousands separators makes "1,234.5" give 1234.5 whatever the
            // machine culture is; a failed parse gives 0.
            if (!string.IsNullOrEmpty(result) && double.TryParse(result, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }
            return 0;
        }

        public static double GetDoubleElement(this XElement element, string elementName)
        {
            var result = (elementName == null)
                             ? element.Value
                             : element.GetStrElement(elementName);

            double d;
            if (!string.IsNullOrEmpty(result) && double.TryParse(result, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out d))
            {
                return d;
            }
            return 0;
        }

        /// <summary>
        /// Descendants excludes the root itself, so the root element can never be found by its own
        /// name.
        /// </summary>
        public static XElement GetElement(this XDocument document, string elementName)
        {
            if (document.Root != null)
            {
                var element = document.Root.Descendants().Where(item => item.Name.LocalName == elementName);
                if (element.Any())
                {
                    return element.First();
                }
            }
            return null;
        }

        public static XElement GetElement(this XDocument document, string elementName, string attributeName, string attributeValue)
        {
            if (document.Root != null)
            {
                // Matches by local name and exact, case-sensitive attribute value; an element that
                // lacks the attribute is skipped rather than throwing.
                var element = document.Root.Descendants().Where(item => item.Name.LocalName == elementName &&
                                                                       item.Attribute(attributeName) != null &&
                                                                       item.Attribute(attributeName).Value == attributeValue);

                if (element.Any())
                {
                    return element.First();
                }
            }
            return null;
        }

        /// <summary>
        /// Searches any depth below element, not only its direct children; a null element returns
        /// null.
        /// </summary>
        public static XElement GetElement(this XElement element, string elementName)
        {
            if (element != null)
            {
                var elm = element.Descendants().Where(item => item.Name.LocalName == elementName);

                if (elm.Any())
                {
                    return elm.First();
                }
            }
            return null;
        }

        /// <summary>
        /// Follows a dotted path such as "a.b.c": it finds the first descendant named "a", then
        /// calls itself on that element with "b.c", until no path remains. Each step searches any
        /// depth, so "a.b" also matches a b nested several levels under a. Any missing step returns
        /// null.
        /// </summary>
        public static XElement GetElm(this XElement element, string elementName)
        {

            var nextLevel = string.Empty;
            // The loop below rebuilds the remainder after the first segment: for [a,b,c] it skips
            // a, sets "b", then extends it to "b.c".
            var levels = elementName.Split('.');

            var pos = 0;
            foreach (var pt in levels)
            {
                switch (pos)
                {
                    case 0: //First level already taken in first iteration to return the found element!
                        break;
                    case 1:
                        nextLevel = pt;
                        break;
                    default:
                        nextLevel = nextLevel + "." + pt;
                        break;
                }
                pos++;
            }

            if (element != null)
            {
                var elm = element.Descendants().Where(item => item.Name.LocalName == levels[0]);

                if (elm != null && elm.Count() > 0)
                {
                    var nextLevelElement = elm.First();
                    // An empty remainder means the last segment has just been found.
                    if (string.IsNullOrEmpty(nextLevel))
                    {
                        return nextLevelElement;
                    }
                    else
                    {
                        return nextLevelElement.GetElm(nextLevel);
                    }
                }
            }
            return null;
        }

        public static int GetIntElement(this XDocument document, string elementName)
        {
            var result = document.GetStrElement(elementName);

            int i;
            // Parses with the current culture; missing or invalid text gives 0, the same as a
            // literal "0".
            if (!string.IsNullOrEmpty(result) && int.TryParse(result, out i))
            {
                return i;
            }
            return 0;
        }

        public static int GetIntElement(this XElement element, string elementName)
        {
            var result = (elementName == null)
                             ? element.Value
                             : element.GetStrElement(elementName);

            int i;
            if (!string.IsNullOrEmpty(result) && int.TryParse(result, out i))
            {
                return i;
            }
            return 0;
        }

        /// <summary>
        /// Returns the trimmed Value of the first matching descendant, which includes the text of
        /// nested children; it returns string.Empty when nothing is found.
        /// </summary>
        public static string GetStrElement(this XDocument document, string elementName)
        {
            var element = document.GetElement(elementName);
            if (element != null)
            {
                return element.Value.Trim();
            }
            return string.Empty;
        }

        public static string GetStrElement(this XElement element, string elementName)
        {
            if (element != null)
            {
                var elm = element.GetElement(elementName);

                if (elm != null)
                {
                    return elm.Value.Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Always adds attribute1, and adds the second and third attributes only when their names
        /// are non-empty. XAttribute rejects a null value, so any given name needs a non-null
        /// value.
        /// </summary>
        public static XElement NewXElement(string elementName, string attribute1, object value1, string attribute2 = "", object value2 = null, string attribute3 = "", object value3 = null)
        {
            var elm = new XElement(elementName);
            elm.Add(new XAttribute(attribute1, value1));
            if (!string.IsNullOrEmpty(attribute2))
            {
                elm.Add(new XAttribute(attribute2, value2));
            }
            if (!string.IsNullOrEmpty(attribute3))
            {
                elm.Add(new XAttribute(attribute3, value3));
            }

            return elm;
        }

        public static XElement NewXElement(string elementName, string attribute, object value, object value2)
        {
            var elm = new XElement(elementName);
            elm.Add(new XAttribute(attribute, value));
            // value2 is added as content, not as an attribute, so it may be a child element, text
            // or anything else XElement.Add accepts.
            elm.Add(value2);

            return elm;
        }

        public static void SaveAnsi(this XDocument document, string file)
        {
            // The settings carry ASCII encoding, so the declaration and the output bytes follow
            // it; the using block disposes the writer, which flushes the file.
            var settings = new System.Xml.XmlWriterSettings { Encoding = new System.Text.ASCIIEncoding() };
            using (var w = System.Xml.XmlWriter.Create(file, settings))
            {
                document.Save(w);
            }
        }
    }
}
