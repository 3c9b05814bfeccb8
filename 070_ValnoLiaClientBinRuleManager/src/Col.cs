/*
 * Pairs a column name with its display caption as two public, writable string fields.
 */
using System.Resources;

namespace ValnoLia.Client.BinRuleManager
{
    internal struct Col
    {
        public string ColName;
        public string ColCaption;
        public Col(string _ColName, string _ColCaption)
        {
            ColName = _ColName;
            ColCaption = _ColCaption;
        }

    }
}
