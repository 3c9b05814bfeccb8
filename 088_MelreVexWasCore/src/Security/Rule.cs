/*
 * A rule data shape with a numeric type, a numeric value and a description.
 */
using System.Web;

namespace MelreVex.Was.Core.Security
{
    public class Rule
    {
        public int RuleType { get; set; }
        public int Value { get; set; }
        public string Description { get; set; }
    }
}
