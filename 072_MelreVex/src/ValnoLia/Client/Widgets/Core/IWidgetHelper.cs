using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Client.Widgets.Core
{
    /// <summary>
    /// Contract for the host of the dashboard widgets; InitManager takes the signed-in user's data
    /// before any screen is opened.
    /// </summary>
    public interface IWidgetHelper
    {
        void InitManager(CurrentUserData userData);
        void EnableDocking(bool value);
        /// <summary>
        /// Initialize the form
        /// </summary>
        /// <param name="form">The form.</param>
        /// <param name="components">The components.</param>
        /// <param name="ctrls">The control</param>
        void InitializeComponent(Form form, IContainer components, params Control[] ctrls);

        /// <summary>
        /// Creates the main frame widget bar.
        /// </summary>
        Control CreateMainFrameWidgetBar();

        /// <summary>
        /// The refresh interval is given in seconds.
        /// </summary>
        void OpenWelcomeScreen(int refreshIntervalInSeconds);
        void OpenAdminScreen();
        void ExecuteCommand(string commandName, string commandValue);
    }
}
