namespace ValnoLia.Client.Widgets.Core
{
    /// <summary>
    /// A control that shows widgets (the screen, the bar, the list): its caption, and the
    /// WidgetManager's changes it follows.
    /// </summary>
    public interface IWidgetContainer
    {
        /// <summary>
        /// The caption of the pane that holds the container.
        /// </summary>
        string Title { get; }

        void WidgetStateChanged(object sender, WidgetEventArg e);

        void WidgetDataChanged(object sender, WidgetEventArg e);

        void WidgetDeleted(object sender, WidgetEventArg e);
    }
}
