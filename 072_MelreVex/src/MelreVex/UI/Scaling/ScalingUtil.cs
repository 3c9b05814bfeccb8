/*
 * Scales controls and their fonts by one factor measured once for the whole process. The factor
 * comes from building a reference form laid out at 300 by 300 client pixels and dividing 300 by
 * the client size it actually gets. ScaleFactor and IsEmpty both build it lazily on first read,
 * under a lock on the type. When both factors are exactly 1, IsEmpty is true and each public
 * method returns without touching the control. Font scaling walks the child tree recursively and
 * uses only the height factor.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing;

namespace MelreVex.UI.Scaling
{
    internal partial class ScalingForm300x300 : Form
    {
        internal ScalingForm300x300()
        {
            InitializeComponent();
        }
    }

    public static class ScalingUtil
    {
        /// <summary>
        /// Null until BuildStatics runs; the getters test only _scale.HasValue, so _isempty must be
        /// set in the same call.
        /// </summary>
        private static SizeF? _scale;
        private static bool? _isempty;

        public static void ScaleControl(Control control)
        {
            if (IsEmpty) return;
            // Control.Scale(SizeF) scales this control's position and size and those of its
            // children.
            control.Scale(ScaleFactor);
        }

        public static void ScaleControlFont(Control control)
        {
            if (IsEmpty) return;

            float basesize = control.Font.Size;
            string basefontname = control.Font.Name;

            if (control.Font.Size != basesize || control.Name != basefontname)
            {
                ScaleControlFontInternal(control);
            }

            // Children are compared with the parent's font as it is now (already scaled), so a
            // child that inherits it is not scaled a second time.
            ScaleControlFontProc(control, control.Font.Size, control.Font.Name);
        }

        private static void ScaleControlFontProc(Control control, float basesize, string basefontname)
        {
            // A failure on one child shows its message and does not stop the walk: that child's
            // own children are still visited below.
            foreach (Control c in control.Controls)
            {
                try
                {
                    if (c.Font.Size != basesize || c.Font.Name != basefontname)
                    {
                        ScaleControlFontInternal(c);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                ScaleControlFontProc(c, c.Font.Size, c.Font.Name);
            }
        }

        private static void ScaleControlFontInternal(Control control)
        {
            // Controls with an Infragistics appearance that has an explicit point size get that
            // size scaled. Otherwise Control.Font is replaced with a scaled copy. Only the height
            // factor is used for fonts. The most derived Appearance is taken: the tab control and
            // check box stand-ins hide WinForms' own, so a lookup by name alone finds two.
            System.Reflection.PropertyInfo pi = null;
            // Walks from the runtime type upward and stops at the first type that declares a
            // public Appearance, since DeclaredOnly looks at one level at a time.
            for (Type type = control.GetType(); pi == null && type != null; type = type.BaseType)
                pi = type.GetProperty("Appearance", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
            if (!Object.ReferenceEquals(pi, null))
            {
                Infragistics.Win.AppearanceBase ap = pi.GetValue(control, null) as Infragistics.Win.AppearanceBase;
                if (!Object.ReferenceEquals(ap, null))
                {
                    if (ap.FontData.SizeInPoints > 0)
                    {
                        ap.FontData.SizeInPoints = ap.FontData.SizeInPoints * ScaleFactor.Height;
                    }
                    else
                    {
                        control.Font = new Font(control.Font.Name, control.Font.Size * ScaleFactor.Height, control.Font.Style, GraphicsUnit.Point, 204);
                    }
                }
            }
            else
            {
                control.Font = new Font(control.Font.Name, control.Font.Size * ScaleFactor.Height, control.Font.Style, GraphicsUnit.Point, 204);
            }
        }

        private static bool IsEmpty
        {
            get
            {
                if (!_scale.HasValue)
                {
                    // Both getters take the same lock and call BuildStatics, so whichever is read
                    // first fills both fields.
                    lock (typeof(ScalingUtil))
                    {
                        BuildStatics();
                    }
                }
                return _isempty.Value;
            }
        }

        private static SizeF ScaleFactor
        {
            get
            {
                if (!_scale.HasValue)
                {
                    lock (typeof(ScalingUtil))
                    {
                        BuildStatics();
                    }
                }
                return _scale.Value;
            }
        }

        private static void BuildStatics()
        {
            // The form is disposed as soon as its size has been read; only the numbers are kept.
            using(ScalingForm300x300 form = new ScalingForm300x300())
            {
                System.Drawing.Size size = form.ClientSize;
                // Worked case: a client size of 240 by 250 gives factors 1.25 and 1.2; a size of
                // exactly 300 by 300 gives 1 and 1 and marks scaling as empty.
                float widthScale = 300F / ((float)size.Width);
                float heightScale = 300F / ((float)size.Height);
                _scale = new SizeF(widthScale, heightScale);
                _isempty = _scale.Value.Width == _scale.Value.Height && _scale.Value.Height == 1F;
            }
        }
    }
}
