/*
 * Declares a hook that is given a sales customer return page, which exposes three controls: an ESN
 * exchange price checkbox and two group boxes.
 */
using System.Windows.Forms;

namespace ValnoLia.Contract.Extensions.Configuration
{
    public interface ISalesCustomerReturnExtension
    {
        void Adaptation(ISalesCustomerReturnPage page);
    }

    public interface ISalesCustomerReturnPage
    {
        Control CheckboxSourcesEsnExchangePrice { get; }
        Control FRUGroupBox { get; }
        Control ReturnPolicyGroupBox { get; }
    }
}
