/*
 * Data shapes for the rules SalesSdk holds: response-header rewrites, script injections and
 * response-header removals. Each is keyed by a url substring and exposes IsValid to check that its
 * required fields are filled.
 */
using System.Linq;

namespace ValnoLia.Client.BillPayment.ChromiumWizard.Models
{
    public class ChangeHeaderRule
    {
        public string url { get; set; }

        public string header { get; set; }

        public string fromPattern { get; set; }

        public string to { get; set; }

        /// <summary>
        /// The replacement text is not required, so a rule with an empty to deletes whatever
        /// fromPattern matches.
        /// </summary>
        public bool IsValid => !string.IsNullOrWhiteSpace(url)
            && !string.IsNullOrWhiteSpace(header)
            && !string.IsNullOrWhiteSpace(fromPattern);
    }

    public class InjectionRule
    {
        public string url { get; set; }

        public string script { get; set; }

        public bool inline { get; set; } = false;

        public bool IsValid => !string.IsNullOrWhiteSpace(url)
            && !string.IsNullOrWhiteSpace(script);
    }

    public class IgnoreHeadersRule
    {
        public string url { get; set; }

        public string[] headers { get; set; }

        /// <summary>
        /// Needs a url and at least one header name; blank entries inside headers are not checked.
        /// </summary>
        public bool IsValid => !string.IsNullOrWhiteSpace(url)
            && headers != null && (headers.Any());
    }
}
