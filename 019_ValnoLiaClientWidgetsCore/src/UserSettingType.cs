/*
 * Identifies which screen or component a saved user setting belongs to.
 */
namespace ValnoLia.Client.Widgets.Core
{
    public enum UserSettingType
    {
        WelcomeScreen = 1,
        AdminScreen = 2,
        WidgetBar = 3,
        Manager = 4
    }
}
