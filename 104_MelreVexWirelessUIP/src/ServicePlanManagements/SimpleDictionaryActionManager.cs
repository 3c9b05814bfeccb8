/*
 * Adds a toolbar with four buttons (create, delete, mark active, mark inactive) to a supplied
 * UltraToolbarsManager and turns their clicks into four .NET events. The constructor builds the
 * tools, registers them on the manager, then places them by key on a toolbar keyed
 * "simpleDictionaryAction". The string keys tie together construction, the enable properties and
 * the click switch, so a renamed key must change in every place. Button icons come from embedded
 * resources and are loaded once into static fields that all instances share under one lock.
 */
using System;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Drawing;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public class SimpleDictionaryActionManager : Component
    {
        /// <summary>
        /// Inserted into each tooltip; for example, "plan" gives "Create new plan" and "Delete plan
        /// item".
        /// </summary>
        private String _itemTitle;
        private UltraToolbarsManager _toolBarManager;

        /// <summary>
        /// One lock guards all four static image fields, so concurrent first calls load each image
        /// at most once.
        /// </summary>
        private static Object so_image_access = new Object();
        /// <summary>
        /// Shared by every instance; stays null when the resource is absent, and in that case each
        /// later call tries to load it again.
        /// </summary>
        private static System.Drawing.Image _imageCreateNew;
        private static System.Drawing.Image _imageDelete;
        private static System.Drawing.Image _imageMarkInactive;
        private static System.Drawing.Image _imageMarkActive;

        #region Events
        public event EventHandler ActionCreateFired;

        public event EventHandler ActionDeletedFired;

        public event EventHandler ActionMarkInactiveFired;

        public event EventHandler ActionMarkActiveFired;
        #endregion Events

        #region Ctor

        /// <summary>
        /// toolBarManager must not be null, because it is dereferenced immediately to add the
        /// toolbar.
        /// </summary>
        public SimpleDictionaryActionManager(String itemTitle, UltraToolbarsManager toolBarManager)
        {
            this._toolBarManager = toolBarManager;
            this._itemTitle = itemTitle;

            _toolBarManager.Toolbars.AddToolbar("simpleDictionaryAction");

            // create tool cllection
            _toolBarManager.Tools.Add(this.CreateButtonNew());
            // The tools are registered on the manager first because the AddTool calls below place
            // them on the toolbar by key, so this order must stay.
            _toolBarManager.Tools.Add(this.CreateButtonDelete());
            _toolBarManager.Tools.Add(this.CreateButtonMarkActive());
            _toolBarManager.Tools.Add(this.CreateButtonMarkInactive());

            // fils tool bar
            _toolBarManager.Toolbars["simpleDictionaryAction"].Tools.AddTool("actionCreateNew");
            // The order of these calls sets the button order on the toolbar: new, delete, mark
            // active, mark inactive.
            _toolBarManager.Toolbars["simpleDictionaryAction"].Tools.AddTool("actionDelete");
            _toolBarManager.Toolbars["simpleDictionaryAction"].Tools.AddTool("actionMarkActive");
            _toolBarManager.Toolbars["simpleDictionaryAction"].Tools.AddTool("actionMarkInactive");

            // One handler receives clicks for every tool on the manager; keys not matched in the
            // switch are ignored.
            _toolBarManager.ToolClick += new ToolClickEventHandler(toolBarManager_ToolClick);
            
        }

        #endregion Ctor

        #region Properties

        /// <summary>
        /// Enabled is set on SharedProps, so it applies to every instance of the tool. The create
        /// button has no such property and keeps its initial enabled state.
        /// </summary>
        public Boolean ButtonMarkInactiveEnabled
        {
            get { return _toolBarManager.Tools["actionMarkInactive"].SharedProps.Enabled; }
            set { _toolBarManager.Tools["actionMarkInactive"].SharedProps.Enabled = value; }
        }

        public Boolean ButtonMarkActiveEnabled
        {
            get { return _toolBarManager.Tools["actionMarkActive"].SharedProps.Enabled; }
            set { _toolBarManager.Tools["actionMarkActive"].SharedProps.Enabled = value; }
        }

        public Boolean ButtonDeleteEnabled
        {
            get { return _toolBarManager.Tools["actionDelete"].SharedProps.Enabled; }
            set { _toolBarManager.Tools["actionDelete"].SharedProps.Enabled = value; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The key "actionCreateNew" must match the toolbar placement and the click switch.
        /// </summary>
        private ButtonTool CreateButtonNew()
        {
            ButtonTool buttonNew = new ButtonTool("actionCreateNew");
            buttonNew.SharedProps.Caption = "New ...";
            // The image can be null when the resource is missing, and the button then gets no
            // image.
            buttonNew.SharedProps.AppearancesSmall.Appearance.Image = GetImageCreateNew();
            buttonNew.SharedProps.ToolTipText = String.Format("Create new {0}", _itemTitle);

            return buttonNew;
        }

        private ButtonTool CreateButtonDelete()
        {
            ButtonTool buttonDelete = new ButtonTool("actionDelete");
            buttonDelete.SharedProps.Caption = "Delete";
            buttonDelete.SharedProps.AppearancesSmall.Appearance.Image = GetImageDelete();
            buttonDelete.SharedProps.ToolTipText = String.Format("Delete {0} item", _itemTitle);

            return buttonDelete;
        }
 
        private ButtonTool CreateButtonMarkActive()
        {
            ButtonTool buttonMarkActive = new ButtonTool("actionMarkActive");
            buttonMarkActive.SharedProps.Caption = "Mark Active";
            buttonMarkActive.SharedProps.AppearancesSmall.Appearance.Image = GetImageMarkActive();
            buttonMarkActive.SharedProps.ToolTipText = String.Format("set selected {0} item on active status", _itemTitle);

            return buttonMarkActive;
        }

        private ButtonTool CreateButtonMarkInactive()
        {
            ButtonTool buttonMarkInactive = new ButtonTool("actionMarkInactive");
            buttonMarkInactive.SharedProps.Caption = "Mark Inactive";
            buttonMarkInactive.SharedProps.AppearancesSmall.Appearance.Image = GetImageMarkInactive();
            buttonMarkInactive.SharedProps.ToolTipText = String.Format("set selected {0} item on inactive status", _itemTitle);

            return buttonMarkInactive;
        }

        /// <summary>
        /// The null check and the assignment sit inside the lock, and the field is read after the
        /// lock is released. The other three getters follow the same pattern.
        /// </summary>
        private static System.Drawing.Image GetImageCreateNew()
        {
            lock (so_image_access)
            {
                if (_imageCreateNew == null)
                {
                    _imageCreateNew = LoadImage("add.gif");
                }
            }

            return _imageCreateNew;
        }

        private static System.Drawing.Image GetImageDelete()
        {
            lock (so_image_access)
            {
                if (_imageDelete == null)
                {
                    _imageDelete = LoadImage("delete.gif");
                }
            }

            return _imageDelete;
        }

        private static System.Drawing.Image GetImageMarkInactive()
        {
            lock (so_image_access)
            {
                if (_imageMarkInactive == null)
                {
                    _imageMarkInactive = LoadImage("mark_Inactive.gif");
                }
            }

            return _imageMarkInactive;
        }

        private static System.Drawing.Image GetImageMarkActive()
        {
            lock (so_image_access)
            {
                if (_imageMarkActive == null)
                {
                    _imageMarkActive = LoadImage("mark_Active.gif");
                }
            }

            return _imageMarkActive;
        }


        /// <summary>
        /// resourceName is qualified with the namespace: "add.gif" becomes
        /// "MelreVex.Wireless.UIP.ServicePlanManagements.Icons.add.gif". The name must match the
        /// embedded resource exactly. A missing resource returns null, not an exception.
        /// </summary>
        private static System.Drawing.Image LoadImage(String resourceName)
        {
            const string resourceTemplateName = "MelreVex.Wireless.UIP.ServicePlanManagements.Icons.{0}";

            String controlReferenceName = String.Format(resourceTemplateName, resourceName);

            using (Stream stream = typeof(SimpleDictionaryActionManager).Assembly.GetManifestResourceStream(controlReferenceName))
            {
                if (stream != null)
                {
                    // GDI+ requires the source stream to stay open for the lifetime of an Image
                    // made by FromStream; copying into a new Bitmap detaches the result, so
                    // disposing both the stream and the temporary image afterward is allowed.
                    using (System.Drawing.Image image = System.Drawing.Image.FromStream(stream))
                    {
                        return new Bitmap(image);
                    }
                }
            }

            // Reached only when GetManifestResourceStream returned null.
            return null;
        }

        /// <summary>
        /// Routes a click to the event that matches the tool key, raising one event per click.
        /// </summary>
        private void toolBarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "actionCreateNew":
                    OnCreateFired();
                    break;
                case "actionDelete":
                    OnDeleteFired();
                    break;
                case "actionMarkActive":
                    OnMarkActiveFired();
                    break;
                case "actionMarkInactive":
                    OnMarkInactiveFired();
                    break;
            }
        }

        /// <summary>
        /// Raises nothing when no handler is attached; handlers get this manager as sender and a
        /// new EventArgs.
        /// </summary>
        private void OnCreateFired()
        {
            if (ActionCreateFired != null)
                ActionCreateFired(this, new EventArgs());
        }

        /// <summary>
        /// Raises ActionDeletedFired; note the "Deleted" spelling, which differs from the other
        /// event names.
        /// </summary>
        private void OnDeleteFired()
        {
            if (ActionDeletedFired != null)
                ActionDeletedFired(this, new EventArgs());
        }

        private void OnMarkActiveFired()
        {
            if (ActionMarkActiveFired != null)
                ActionMarkActiveFired(this, new EventArgs());
        }

        private void OnMarkInactiveFired()
        {
            if (ActionMarkInactiveFired != null)
                ActionMarkInactiveFired(this, new EventArgs());
        }

        #endregion Methods
    }
}
