// Stand-in for the Infragistics WinForms controls (not the original library): the grid's
// customizable strings.
namespace Infragistics.Win.UltraWinGrid
{
    using Infragistics.Shared;

    /// <summary>The grid's texts; a string set on the customizer replaces the grid's own.</summary>
    public static class Resources
    {
        public static ResourceCustomizer Customizer { get; } = new ResourceCustomizer();
    }
}
