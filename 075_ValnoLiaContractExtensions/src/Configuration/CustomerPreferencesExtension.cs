/*
 * Declares a hook that is given a customer preferences page, which exposes an ArrayList of combo
 * sources and an upload checkbox Control.
 */
using System.Collections;
using System.Windows.Forms;

namespace ValnoLia.Contract.Extensions.Configuration
{
    public interface ICustomerPreferencesExtension
    {
        void Adaptation(ICustomerPreferencesPage page);
    }

    public interface ICustomerPreferencesPage
    {
        ArrayList ComboSources { get; }
        Control CheckBoxUploadingDocument { get; }
    }
}
