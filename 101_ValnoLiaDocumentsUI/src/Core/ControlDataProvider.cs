/*
 * Gives code that holds a viewer access to the container hosting it and to that container's
 * document. Document reads and writes ContainerBase.Document through the viewer's
 * ContainerControl.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Core
{
    public class ControlDataProvider
    {
        private ViewerBase ThisViewer;

        public ControlDataProvider(ViewerBase Viewer)
        {
            ThisViewer = Viewer;
        }

        [Browsable(false)]
        public object Document
        {
            get { return ContainerControl.Document; }
            set { ContainerControl.Document = value; }
        }

        [Browsable(false)]
        public ContainerBase ContainerControl
        {
            get { return Viewer.ContainerControl; }
        }

        [Browsable(false)]
        public ViewerBase Viewer
        {
            get
            {
                return ThisViewer;
            }
        }
    }
}
