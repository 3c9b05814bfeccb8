// Stand-in for the Infragistics WinForms controls (not the original library): the docked strip
// area at one edge of a form, holding the ToolStrips of the manager's toolbars at that edge.
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class UltraToolbarsDockArea : Control
    {
        private DockedPosition dockedPosition = DockedPosition.Top;
        private UltraToolbarsManager manager;

        public UltraToolbarsDockArea()
        {
            Dock = DockStyle.Top;
        }

        public DockedPosition DockedPosition
        {
            get => dockedPosition;
            set
            {
                dockedPosition = value;
                Dock = StripDock;
                manager?.OnStructureChanged();
            }
        }

        public UltraToolbarsManager ToolbarsManager
        {
            get => manager;
            set
            {
                manager?.RemoveArea(this);
                manager = value;
                manager?.AddArea(this);
            }
        }

        /// <summary>Set by the manager for an area it made itself.</summary>
        internal UltraToolbarsManager Manager
        {
            set => manager = value;
        }

        public AlphaBlendMode AlphaBlendMode { get; set; }

        private DockStyle StripDock
        {
            get
            {
                switch (dockedPosition)
                {
                    case DockedPosition.Bottom: return DockStyle.Bottom;
                    case DockedPosition.Left: return DockStyle.Left;
                    case DockedPosition.Right: return DockStyle.Right;
                    case DockedPosition.Floating: return DockStyle.None;
                    default: return DockStyle.Top;
                }
            }
        }

        /// <summary>Shows the strips of the manager's visible toolbars at this edge, row 0 outermost.</summary>
        internal void Rebuild()
        {
            if (manager == null)
                return;
            SuspendLayout();
            var toolbars = manager.ToolbarsAt(dockedPosition == DockedPosition.Floating ? DockedPosition.Top : dockedPosition).ToList();
            foreach (Control control in Controls.Cast<Control>().ToList())
            {
                control.SizeChanged -= StripSizeChanged;
                Controls.Remove(control);
            }
            // Docking lays out the last control first (outermost), so the rows go in backwards.
            for (int i = toolbars.Count - 1; i >= 0; i--)
            {
                var strip = toolbars[i].BuildStrip(dockedPosition == DockedPosition.Floating ? DockStyle.Top : StripDock);
                strip.SizeChanged += StripSizeChanged;
                Controls.Add(strip);
            }
            ResumeLayout(true);
            FitToStrips();
        }

        private void StripSizeChanged(object sender, System.EventArgs e) => FitToStrips();

        /// <summary>Makes this area as deep as its strips (zero when it has none).</summary>
        private void FitToStrips()
        {
            var strips = Controls.Cast<Control>().ToList();
            if (dockedPosition == DockedPosition.Left || dockedPosition == DockedPosition.Right)
                Width = strips.Sum(c => c.Width);
            else
                Height = strips.Sum(c => c.Height);
        }

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            manager?.RebuildIfDirty();
        }
    }
}
