/*
 * Base user control for document viewers. It finds its container through
 * ContainerBase.GetContainer and reads and writes the current document through that container. It
 * also defines virtual lifecycle hooks for derived viewers to override. On its own Load it waits
 * for a parent form, then attaches to that form's Load and Shown events so that OnLoadForm and
 * OnShownForm run at those moments. Each runtime member returns early in design mode, so the
 * designer never triggers container lookups or form wiring.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace ValnoLia.Documents.UI.Core
{
    /// <summary>
    /// cote client entre de l'ecran
    /// </summary>
    public partial class ViewerBase : ValnoLia.Localization.LocalizationUserControlBase
    {
        public ViewerBase()
        {
            InitializeComponent();
        }

       

        [System.ComponentModel.Browsable(false)]
        public ContainerBase ContainerControl
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }

                // The container is looked up again on every access rather than cached.
                return ContainerBase.GetContainer(this);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public object Document
        {
            get
            {
                if (DesignMode)
                {
                    return null;
                }
                return ContainerControl.Document;
            }
            set
            {
                if (DesignMode)
                {
                    return;
                }
                ContainerControl.Document = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public virtual Form Form
        {
            get
            {
                return this.FindForm();
            }
        }

        public string LockedStores
        {
            get
            {
                if (ContainerControl != null)
                {
                    return ContainerControl.LockedStores;
                }
                // Without a container, an empty string is returned rather than null.
                return string.Empty;
            }
        }

        public virtual void OnLoadForm()
        {
        }

        public virtual void OnShownForm()
        { }

        public virtual void OnAfterLoadDocument(ref bool IsCancel)
        { }

        /// <summary>
        /// The default implementation always allows unloading.
        /// </summary>
        public virtual void OnBeforeUnload(ref bool Cancel)
        {
            Cancel = false;
        }

        public virtual void OnAfterUnload()
        { }

        protected virtual void ValidateDocument()
        {
        }

        private void ViewerBase_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            // The control can load before it is placed on a form. In that case it pumps messages
            // for up to 300 × 10 ms (about 3 seconds), checking for a parent form after each wait.
            if (ParentForm == null)
            {
                for (int i = 0; i < 300; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                    if (this.ParentForm != null)
                    {
                        break;
                    }
                }
            }

            // If no parent form appears, the hooks are never wired and OnLoadForm and OnShownForm
            // never run. They also run only for Load and Shown events raised after this point.
            if (this.ParentForm != null)
            {
                ParentForm.Load += new EventHandler(ParentForm_Load);
                ParentForm.Shown += new EventHandler(ParentForm_Shown);
            }
        }

        private void ParentForm_Shown(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            OnShownForm();
        }

        private void ParentForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
            {
                return;
            }

            OnLoadForm();
        }

        /// <summary>
        /// Derived viewers that handle custom tools must override this method; the base version
        /// always throws.
        /// </summary>
        public virtual void OnClickCustomTool(string Key)
        {
            throw new DocumentsUIException("You need to override OnToolClick()");
        }
    }
}
