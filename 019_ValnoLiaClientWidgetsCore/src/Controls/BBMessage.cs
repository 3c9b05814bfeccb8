using System;
using System.Collections.Generic;

namespace ValnoLia.Client.Widgets.Core.Controls
{
    /// <summary>
    /// One message of the bulletin board widget: its title and text, who wrote it and when. Kept
    /// in the widget's data (WidgetBBoardDescriptor.messages, XML).
    /// </summary>
    [Serializable]
    public class BBMessage
    {
        public BBMessage()
        {
            Created = DateTime.Now;
        }

        public string Title { get; set; }

        public string Content { get; set; }

        public string UserFullName { get; set; }

        public DateTime Created { get; set; }
    }

    /// <summary>
    /// The messages of a bulletin board, in the order they were added.
    /// </summary>
    [Serializable]
    public class BBMessageCollection : List<BBMessage>
    {
    }
}
