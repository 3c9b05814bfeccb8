namespace ValnoLia.Client.Widgets.Core.Controls
{
    public partial class WidgetScreen
    {
        /// <summary>
        /// The caption of the pane that holds the screen: the control's text.
        /// </summary>
        public string Title
        {
            get { return Text; }
        }
    }
}
