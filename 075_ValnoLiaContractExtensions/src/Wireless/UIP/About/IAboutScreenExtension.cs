/*
 * Declares a hook that returns a WPF UserControl built from an about screen view model.
 */
using System.Windows.Controls;

namespace ValnoLia.Contract.Extensions.Wireless.UIP.About
{
    public interface IAboutScreenExtension
    {
        UserControl GetAboutScreen(IAboutScreenViewModel viewmodel);
    }
}
