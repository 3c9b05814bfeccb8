namespace ValnoLia.Client.Widgets.Core.Controls
{
    /// <summary>
    /// Tells a widget which container it is on. WidgetScreen sets WelcomeScreen in user mode and
    /// AdminScreen otherwise.
    /// </summary>
    public enum EnWidgetContainer
    {
        /// <summary>
        /// Виджет на экране управления виджетами
        /// </summary>
        AdminScreen = 1,

        /// <summary>
        /// Виджет на экране приветствия
        /// </summary>
        WelcomeScreen = 2,

        /// <summary>
        /// Виджет на рабочем поле
        /// </summary>
        WorkSpace = 3

    }


}
