/*
 * Declares a hook that is given a product preferences page, which exposes its activation sale
 * group box as a Control.
 */
using System.Windows.Forms;

namespace ValnoLia.Contract.Extensions.Configuration
{
    public interface IProductPreferenceExtension
    {
        void Adaptation(IProductPreferencePage page);
    }

    public interface IProductPreferencePage
    {
        Control ActivationSaleGroupBox { get; }
    }
}
