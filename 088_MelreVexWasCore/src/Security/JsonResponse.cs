/*
 * A result shape that pairs a validity flag with an attached Rule.
 */
using System.Web;

namespace MelreVex.Was.Core.Security
{
    public class JsonResponse
    {
        public bool IsValid { get; set; }
        public Rule Rule { get; set; }
    }
}
