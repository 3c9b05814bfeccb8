/*
 * Hosts one document viewer inside a user control. LoadDocument gets the viewer from the virtual
 * CreateViewer, records the pair in a static map, and lets OnAfterLoadDocument cancel the load; if
 * not cancelled, the viewer fills the inner panel. UnloadDocument gives the viewer a veto, then
 * removes and disposes it. GetContainer uses the same static map to find a container from its
 * viewer, and two events let the hosting form close itself or change its title.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ValnoLia.Documents.UI.Core
{
    public class ContainerBase : UserControl
    {
        #region Hashtable

        /// <summary>
        /// Shared by all containers, with one entry for each container whose viewer is loaded;
        /// GetContainer searches it.
        /// </summary>
        private static Dictionary<ContainerBase, ViewerBase> ViewersHash = 
            new Dictionary<ContainerBase, ViewerBase>();

        private object ActiveDocument;

        [Browsable(false)]
        public ViewerBase Viewer
        {
            get
            {
                return ActiveViewer;
            }
        }

        [Browsable(false)]
        public object Document
        {
            get { return ActiveDocument; }
            set { ActiveDocument = value; }
        }


        #endregion Hashtable
        #region Events

        public event EventHandler CloseParentalFormRequested;

        public event EventHandler SetTitleParentalFormRequested;

        #endregion Events
        #region Close Parental Form

        /// <summary>
        /// A silent close hides the control first; subscribers to CloseParentalFormRequested do the
        /// actual closing.
        /// </summary>
        public virtual void CloseParentalForm(bool IsSilent)
        {
            this.Visible = !IsSilent;
            if (CloseParentalFormRequested != null)
                CloseParentalFormRequested(this, new EventArgs());
        }

        #endregion Close Parental Form
        #region Set Title Parental Form

        /// <summary>
        /// The title is passed as the event's sender, so handlers read it from there.
        /// </summary>
        public virtual void SetTitleParentalForm(string Title)
        {
            if (SetTitleParentalFormRequested != null)
                SetTitleParentalFormRequested(Title, new EventArgs());
        }

        #endregion Set Title Parental Form

        private ViewerBase ActiveViewer; // ссылка на объект активного просмотрщика (обертки)
        #region Constructor

        public ContainerBase()
        {
            InitializeComponent();
        }

        protected string lockedStores = string.Empty;

        #endregion Constructor

        #region Actions

        // appearense document
        public void LoadDocument(object NewDocument, string lockedStores)
        {
            // A load is ignored while a live viewer is present; once the previous viewer is
            // disposed, a new one can be created.
            if (Viewer != null && !Viewer.IsDisposed)
                return;
            ActiveDocument = NewDocument;
            this.lockedStores = lockedStores;
            ActiveViewer = CreateViewer(lockedStores);
            // Dictionary.Add throws if this container already has an entry, so the earlier viewer
            // must have gone through UnloadDocument or the cancel path below.
            ViewersHash.Add(this, Viewer);
            bool IsCancel = false;
            OnAfterLoadDocument(ref IsCancel);
            // On cancel the viewer is unregistered and disposed without ever being shown, and
            // IsCancelled stays true afterwards.
            if (IsCancel)
            {
                isCancelled = true;
                ViewersHash.Remove(this);
                Viewer.Dispose();
            }
            else
            {
                this.panelInner.Controls.Add(Viewer);
                Viewer.Dock = DockStyle.Fill;
            }
        }

        bool isCancelled = false;
        [Browsable(false)]
        public bool IsCancelled
        {
            get
            {
                return isCancelled;
            }
        }

        [Browsable(false)]
        internal string LockedStores
        {
            get
            {
                return lockedStores;
            }
        }

        // unloading document
        public void UnloadDocument()
        {
            bool IsCancel = false;
            // If the viewer cancels, it stays loaded and registered.
            Viewer.OnBeforeUnload(ref IsCancel);
            if (IsCancel)
                return;
            this.Controls.Remove(Viewer);
            Viewer.OnAfterUnload();
            ViewersHash.Remove(this);
            Viewer.Dispose();
        }

        /// <summary>
        /// Compares each viewer by reference and returns null when the viewer belongs to no
        /// container.
        /// </summary>
        public static ContainerBase GetContainer(ViewerBase Viewer)
        {
            foreach (var item in ViewersHash)
            {
                if (item.Value == Viewer)
                    return item.Key;
            }
            return null;
        }

        //вызывается после загрузки документа
        public virtual void OnAfterLoadDocument(ref bool IsCancel)
        {
            ActiveViewer.OnAfterLoadDocument(ref IsCancel);
        }

        /// <summary>
        /// The base returns null; derived containers override this to build their viewer.
        /// </summary>
        public virtual ViewerBase CreateViewer(string lockedStores)
        {
            	return null;
        }

        #endregion Actions

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private IContainer components;
        private Panel panelInner;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelInner = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panelInner
            // 
            this.panelInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInner.Location = new System.Drawing.Point(0, 0);
            this.panelInner.Name = "panelInner";
            this.panelInner.Size = new System.Drawing.Size(378, 198);
            this.panelInner.TabIndex = 0;
            // 
            // ContainerBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelInner);
            this.Name = "ContainerBase";
            this.Size = new System.Drawing.Size(378, 198);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
