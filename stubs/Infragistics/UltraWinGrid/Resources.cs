// Stand-in for the Infragistics WinForms grid (not the original library): the grid's customizable strings.
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinGrid
{
    public static partial class Resources
    {
        /// <summary>Strings set here replace the grid's own (e.g. ColumnChooserDialogCaption).</summary>
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();

        internal static string GetString(string name, string defaultText) => Customizer.GetCustomizedString(name) ?? defaultText;
    }
}
