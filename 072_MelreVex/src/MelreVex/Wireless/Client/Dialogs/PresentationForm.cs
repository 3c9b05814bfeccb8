/*
 * Hosts at most one control at a time, docked to fill the form. SetPresentationControl passes the
 * control to AssignPresentationControl, which removes and disposes the control shown before and
 * then adds, docks and shows the new one. The form therefore owns the hosted control: one that has
 * been replaced is disposed and must not be used again. Each change suspends layout and resumes it
 * in a finally block without forcing a layout pass.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace MelreVex.Wireless.Client.Dialogs
{
    public class PresentationForm : Form
    {
        #region fields
        /// <summary>
        /// The one hosted control, or null when the form is empty; PresentationControl returns it.
        /// </summary>
        private Control _presentationPageControl = null;
        private System.ComponentModel.Container components = null;
        #endregion

        #region constructor
        public PresentationForm()
        {
            _presentationPageControl = null;
            InitializeComponent();
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(616, 350);
            this.Name = "PresentationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        }

        #endregion
        #endregion

        #region supporting methods
        private void ReleaseCurrentPresentationControl()
        {
            if (null == _presentationPageControl)
            {
                // With nothing hosted, there is nothing to remove or dispose.
                return;
            }

            try
            {
                this.SuspendLayout();
                this.Controls.Remove(_presentationPageControl);
                // Disposing here is what ties the control's lifetime to the form; a caller that
                // keeps a reference ends up holding a dead control.
                _presentationPageControl.Dispose();
                _presentationPageControl = null;
            }
            finally
            {
                // Runs even if Remove or Dispose throws, so layout is never left suspended.
                this.ResumeLayout(false);
            }
        }

        private void AssignPresentationControl(Control presentationControl)
        {
            // The current control is released first unless it is passed again, so passing null empties the form.
            if (object.ReferenceEquals(presentationControl, _presentationPageControl))
            {
                // Without this early return, the control passed in would be disposed just before
                // it was added back.
                return;
            }
            ReleaseCurrentPresentationControl();
            if (null == presentationControl)
            {
                return;
            }

            try
            {
                this.SuspendLayout();
                _presentationPageControl = presentationControl;
                // Fill docking makes the control take the whole client area and resize with the
                // form.
                _presentationPageControl.Dock = DockStyle.Fill;
                // As a child in Controls it is also disposed when the form itself is disposed.
                Controls.Add(_presentationPageControl);
                _presentationPageControl.Show();
            }
            finally
            {
                this.ResumeLayout(false);
            }
        }

        #endregion

        #region public members
        public void SetPresentationControl(Control presentationControl)
        {
            AssignPresentationControl(presentationControl);
        }

        public Control PresentationControl { get { return _presentationPageControl; } }
        #endregion
    }
}
