// Stand-in for the Infragistics WinForms controls (not the original library): application styling.
// A style library (.isl) names colours and looks for every control; the stand-in's controls keep
// their own appearances, so loading a library only records which one is in use.
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.AppStyling
{
    public static partial class StyleManager
    {
        /// <summary>The style library loaded last (null before any).</summary>
        internal static string LoadedLibrary { get; private set; }

        public static void Load(string fileName)
        {
            LoadedLibrary = fileName;
        }
    }
}

namespace Infragistics.Win.AppStyling.Runtime
{
    /// <summary>A component that names the style library of the application.</summary>
    public partial class AppStylistRuntime : Component
    {
        public AppStylistRuntime()
        {
        }

        public AppStylistRuntime(IContainer container)
        {
            container?.Add(this);
        }

        public string StyleLibraryName { get; set; }
    }

    /// <summary>The style settings of one plain WinForms control: its style set and whether it is styled.</summary>
    public partial class InboxControlStyleSettings
    {
        public InboxControlStyleSettings(string styleSetName, DefaultableBoolean useAppStyling)
        {
            StyleSetName = styleSetName;
            UseAppStyling = useAppStyling;
        }

        public string StyleSetName { get; }

        public DefaultableBoolean UseAppStyling { get; }
    }

    /// <summary>Keeps the style settings of plain WinForms controls.</summary>
    public partial class InboxControlStyler : Component, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private readonly Dictionary<Control, InboxControlStyleSettings> settings = new Dictionary<Control, InboxControlStyleSettings>();

        public InboxControlStyler()
        {
        }

        public InboxControlStyler(IContainer container)
        {
            container?.Add(this);
        }

        public void SetStyleSettings(Control control, InboxControlStyleSettings styleSettings)
        {
            settings[control] = styleSettings;
        }
    }
}
