/*
 * Keeps one process-wide registry that hands out forms by type. Types marked with
 * ManagedFormAttribute are pooled: each instance is wrapped in a MetaForm, and closing an active
 * one is cancelled and turned into hiding and marking it inactive, so a later request can reuse it
 * after ClearControl. The mode picks how a request is served: Singleton reuses the active instance
 * for the same parent and type as is, SingletonInit reuses it but passes the data again, and
 * Multiple takes an inactive or new instance. A managed form opened from a managed parent is
 * listed among the parent's children, and hiding the parent closes, and so hides, those active
 * children.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace WirelessClient.UIProcess
{
    /// <summary>
    /// This code is for handling new style. It will check form style and handle accordingly.
    /// </summary>
    public class FormManager
    {
        /// <summary>
        /// Created on first read of Instance; Reset clears its tables but keeps the same object.
        /// </summary>
        private static FormManager _formManager;    // this will hold value of singleton FormManaget

        private Hashtable _hashForms = new Hashtable();     // this will hold value of form type and its mode.
        private Hashtable _hshNameType = new Hashtable();   // this wil hold Form type and its name.
        /// <summary>
        /// Maps each form type to an ArrayList of its MetaForms, active and inactive alike; entries
        /// leave it only through Reset.
        /// </summary>
        private Hashtable _hshFormPool = new Hashtable(); // this will hold metaFoem instances with key as form type
        /// <summary>
        /// Maps a pooled Form to its MetaForm, so a parent passed to ActivateForm can be recognised
        /// as pooled and given the new child.
        /// </summary>
        private Hashtable _hshFormMetaF = new Hashtable();  // this will hold metaFOrm information with key as form object.

        /// <summary>
        /// Returns the live pool table itself, so changes made through it affect the manager.
        /// </summary>
        public Hashtable TestHash
        {
            get
            {
                return _hshFormPool;
            }
        }

        private FormManager()
        {

        }

        public static FormManager Instance
        {
            get
            {
                if (_formManager == null)
                {
                    _formManager = new FormManager();
                }

                return _formManager;
            }
        }

        /// <summary>
        /// Only the tables are emptied; forms created earlier stay open or hidden as they are, and
        /// active ones keep their Closing handler.
        /// </summary>
        public static void Reset()
        {
            Instance._hashForms.Clear();
            Instance._hshNameType.Clear();
            Instance._hshFormPool.Clear();
            Instance._hshFormMetaF.Clear();
        }

        // Public API methods
        public Form ActivateForm(Form parent, Type formType, Mode mode)
        {
            return GetFormFromPool(parent, formType, mode, null);
        }

        /// <summary>
        /// Overloads without a mode use Singleton; those without objs pass null, which InitForm
        /// turns into a default argument array.
        /// </summary>
        public Form ActivateForm(Form parent, Type formType)
        {
            return GetFormFromPool(parent, formType, Mode.Singleton, null);
        }

        public Form ActivateForm(Form parent, Type formType, Object[] objs, Mode mode)
        {
            return GetFormFromPool(parent, formType, mode, objs);
        }

        public Form ActivateForm(Form parent, Type formType, Object[] objs)
        {
            return GetFormFromPool(parent, formType, Mode.Singleton, objs);
        }

        /// <summary>
        /// For an unmanaged type, mode and objs are ignored and a new form is returned on every
        /// call; a mode outside the three cases gives null. Only the two Singleton modes activate
        /// the form, and showing it is left to the caller.
        /// </summary>
        private Form GetFormFromPool(Form parent, Type formType, Mode mode, Object[] objs)
        {
            if (!IsSupportFormManager(formType))    // form is not new style.
            {
                return GetForm(formType);           // just create a form and return
            }

            Form result = null;
            switch (mode)
            {
                case Mode.Multiple:
                    result = MultipleFormFromPool(parent, formType, objs);
                    break;
                case Mode.Singleton:
                    result = SingletonFormFromPool(parent, formType, objs);
                    break;
                case Mode.SingletonInit:
                    result = SingletonInitFormFromPool(parent, formType, objs);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Never reuses an active instance, so each call gives a separate form, initialized every
        /// time and not activated here.
        /// </summary>
        private Form MultipleFormFromPool(Form parent, Type formType, Object[] objs)
        {
            MetaForm mForm = GetNotActiveMForm(formType);

            mForm.IsActive = true;
            mForm.Mode = Mode.Multiple;
            mForm.Parent = parent;

            // The child link is made only when the parent is itself pooled, and a null parent
            // throws ArgumentNullException because Hashtable.Contains rejects a null key. The
            // Childs check stops a reused instance from being listed twice.
            if (_hshFormMetaF.Contains(parent) && !((MetaForm)_hshFormMetaF[parent]).Childs.Contains(mForm))
            {
                ((MetaForm)_hshFormMetaF[parent]).Childs.Add(mForm);
            }
            Form form = mForm.Form;

            InitForm(mForm, objs);

            return form;
        }

        private Form SingletonFormFromPool(Form parent, Type formType, object[] objs)
        {
            // Matches only an instance active under this same parent in Singleton mode: two calls
            // with parent A return the same form, while parent B gets a second instance.
            MetaForm mForm = GetActiveMForm(parent, formType, Mode.Singleton);
            // if form is not acitve.
            if (mForm == null)
            {
                mForm = GetNotActiveMForm(formType);
                mForm.Parent = parent;
                mForm.IsActive = true;
                mForm.Mode = Mode.Singleton;
                if (_hshFormMetaF.Contains(parent) && !((MetaForm)_hshFormMetaF[parent]).Childs.Contains(mForm))
                {
                    ((MetaForm)_hshFormMetaF[parent]).Childs.Add(mForm);
                }

                // InitForm runs only for a newly activated instance, so objs passed in a repeat
                // call for a form that is already open are ignored.
                InitForm(mForm, objs);
            }

            Form form = mForm.Form;

            form.Activate();

            return form;
        }

        private Form SingletonInitFormFromPool(Form parent, Type formType, object[] objs)
        {
            MetaForm mForm = GetActiveMForm(parent, formType, Mode.SingletonInit);

            // if form is not acitve.
            if (mForm == null)
            {
                mForm = GetNotActiveMForm(formType);
                mForm.Parent = parent;
                mForm.IsActive = true;
                mForm.Mode = Mode.SingletonInit;
                if (_hshFormMetaF.Contains(parent) && !((MetaForm)_hshFormMetaF[parent]).Childs.Contains(mForm))
                {
                    ((MetaForm)_hshFormMetaF[parent]).Childs.Add(mForm);
                }
            }

            // Unlike Singleton, the data is passed again on every call, including to a form that
            // is already open.
            InitForm(mForm, objs);

            Form form = mForm.Form;

            form.Activate();

            return form;
        }

        /// <summary>
        /// Returns the first inactive pooled instance, or a new one that is created and registered
        /// in both tables. A reused WirelessBaseForm is cleared with ClearControl first; a new one
        /// is not. The result is still inactive, and each caller then sets IsActive, Mode and
        /// Parent.
        /// </summary>
        private MetaForm GetNotActiveMForm(Type formType)
        {
            MetaForm mForm = null;

            if (!_hshFormPool.Contains(formType))
            {
                _hshFormPool.Add(formType, new ArrayList());
            }

            foreach (MetaForm eachMForm in ((ArrayList)_hshFormPool[formType]))
            {
                if (!eachMForm.IsActive)
                {
                    mForm = eachMForm;
                    break;
                }
            }

            if (mForm != null && mForm.Form is WirelessBaseForm)
            {
                ((WirelessBaseForm)mForm.Form).ClearControl();
            }

            if (mForm == null)
            {
                mForm = new MetaForm(GetForm(formType));
                ((ArrayList)_hshFormPool[formType]).Add(mForm);
                _hshFormMetaF[mForm.Form] = mForm;
            }

            return mForm;
        }

        /// <summary>
        /// Needs the same parent reference, an active state and the same mode, so a Singleton
        /// instance never serves a SingletonInit request or the other way round; gives null when
        /// the type has no pool yet.
        /// </summary>
        private MetaForm GetActiveMForm(Form parent, Type formType, Mode mode)
        {
            MetaForm mForm = null;

            if (_hshFormPool.Contains(formType))
            {
                foreach (MetaForm eachMForm in ((ArrayList)_hshFormPool[formType]))
                {
                    if (eachMForm.Parent == parent && eachMForm.IsActive && eachMForm.Mode == mode)
                    {
                        mForm = eachMForm;
                        break;
                    }
                } 
            }
            return mForm;
        }

        public static bool IsSupportFormManager(Type formType)
        {
            // inherit is false, so a subclass of a managed form is pooled only if it carries the
            // attribute itself.
            return (formType.GetCustomAttributes(typeof(ManagedFormAttribute), false)).Length != 0;
        }

        private Form GetForm(Type formType)
        {
            // The type needs a public parameterless constructor, or Activator.CreateInstance
            // throws.
            return (Form)Activator.CreateInstance(formType);
        }

        /// <summary>
        /// Forms that do not implement IInitializeForm get no data; with null objs, SetData
        /// receives a two-element array of null and the parent.
        /// </summary>
        private void InitForm(MetaForm metaForm, Object[] objs)
        {
            if (metaForm.Form is IInitializeForm)
            {
                if (objs == null)
                {
                    ((IInitializeForm)metaForm.Form).SetData(new Object[] { null, metaForm.Parent });
                }
                else
                {
                    ((IInitializeForm)metaForm.Form).SetData(objs);
                }
            }
        }

        /// <summary>
        /// This class hold information about formType. 
        ///    whether it is active or inactive
        ///    what is the mode
        ///    what is the parent form.
        ///    The child forms for this form.
        /// </summary>
        public class MetaForm
        {
            /// <summary>
            /// Fixed at construction; the pool and the form-to-MetaForm table refer to this
            /// MetaForm for the form until Reset.
            /// </summary>
            private System.Windows.Forms.Form _form;    // this form object.
            private System.Windows.Forms.Form _parentForm;  // parent form of this form.
            private bool _isActive;                     // whther it is active or inactive
            private Mode _mode;                         // whether Sigleton or Multiple mode.
            private bool _isNew = true;
            private ArrayList _childForms = new ArrayList();    // child forms which are opened from this form.

            public MetaForm(System.Windows.Forms.Form form)
            {
                this._form = form;
            }

            public System.Windows.Forms.Form Form
            {
                get
                {
                    return _form;
                }
            }

            public System.Windows.Forms.Form Parent
            {
                get
                {
                    return _parentForm;
                }
                set
                {
                    _parentForm = value;
                }
            }

            /// <summary>
            /// Activating attaches _form_Closing after first removing it, so the handler is never
            /// attached twice; deactivating removes it, so closing an inactive form is not
            /// intercepted.
            /// </summary>
            public bool IsActive
            {
                get
                {
                    return _isActive;
                }
                set
                {
                    _isActive = value;
                    if (IsActive)
                    {
                        // just remove  the handler and then add it( inorder to make sure that Create Form is added just one time)).
                        _form.Closing -= new CancelEventHandler(_form_Closing);
                        _form.Closing += new CancelEventHandler(_form_Closing);
                    }
                    else
                    {
                        _form.Closing -= new CancelEventHandler(_form_Closing);
                    }
                }
            }

            public Mode Mode
            {
                get
                {
                    return _mode;
                }
                set
                {
                    _mode = value;
                }
            }

            /// <summary>
            /// A live list: callers add to it directly, and _form_Closing clears it.
            /// </summary>
            public ArrayList Childs
            {
                get
                {
                    return _childForms;
                }
            }

            public bool IsNew
            {
                get
                {
                    return _isNew;
                }
            }

            #region Methods

            /// <summary>
            /// Only shows the form; IsActive, Parent and the pool tables stay unchanged.
            /// </summary>
            public void Show()
            {
                Form.Show();
            }

            /// <summary>
            /// Cancels each close of an active managed form that no earlier handler has cancelled.
            /// A WirelessBaseForm reporting HasChanges stays open and active. Otherwise the form is
            /// hidden, unlinked from its parent and marked inactive for reuse, and its active
            /// children opened from it are closed before the list is emptied.
            /// </summary>
            private void _form_Closing(object sender, CancelEventArgs e)
            {
                // form is not controlled by FM. Don't do any thing.
                if (!FormManager.IsSupportFormManager(sender.GetType()))
                {
                    return;
                }

                if (e.Cancel == false)
                {
                    //here, we have to cancel and hide
                    e.Cancel = true;
                    if (this.Form is WirelessBaseForm && ((WirelessBaseForm)this.Form).HasChanges())
                    {
                        //ignore closing if hasChanged is true
                        return;
                    }

                    // if it some unexpected cases closed in some way. Need to reset all this.
                    this.Form.Hide();
                    Parent = null;
                    IsActive = false;

                    foreach (MetaForm metaForm in this.Childs)
                    {
                        if (metaForm.IsActive && metaForm.Parent == this.Form)
                        {
                            // Close raises the child's own handler, which hides it and closes its
                            // children in turn; a child with changes stays visible. Children
                            // reopened under another parent since then are skipped by the Parent
                            // check.
                            metaForm.Form.Close();
                        }
                    }
                    this.Childs.Clear();
                }
            }
            #endregion
        }

        /// <summary>
        /// Chooses which of the three pool methods serves a request in GetFormFromPool.
        /// </summary>
        public enum Mode
        {
            Singleton,
            SingletonInit,
            Multiple
        }
    }
}
