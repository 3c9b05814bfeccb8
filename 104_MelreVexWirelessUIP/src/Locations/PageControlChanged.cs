/*
 * Tracks whether the user has edited any control on a page. Controls are registered by name
 * through the indexer into a Hashtable. AttachControls then subscribes each control's change event
 * according to its type. Every handler only sets the shared pageChanged flag, which HasChanged
 * reports. Order matters: register the controls first, then call AttachControls, which also clears
 * the flag; RollBackChanges clears it again, and DeattachControls removes the same subscriptions.
 * For example, a registered TextBox that is edited after AttachControls makes HasChanged true
 * until RollBackChanges runs.
 */
namespace MelreVex.Wireless.UIP.Locations
{
	using System;
	using System.Windows.Forms;
	using Infragistics.Win.UltraWinEditors;

    public class PageControlChanged
    {
        #region Filds

        /// <summary>
        /// Maps each control name to its Control; Hashtable throws on a null name, and reading a
        /// name that is not present returns null.
        /// </summary>
        private System.Collections.Hashtable controlList;
        /// <summary>
        /// Guards against subscribing twice; it is true from AttachControls until DeattachControls.
        /// </summary>
        private bool controlsAttachment = false;
        private bool pageChanged;

        #endregion // Filds
        #region Constructor

        public PageControlChanged()
        {
            controlList = new System.Collections.Hashtable();
        }

        #endregion// Constructor
        #region Properties

        /// <summary>
        /// Indexer for control elements.
        /// </summary>
        public Control this[string ControlName]
        {
            get { return (Control)controlList[ControlName]; }
            set 
            {
                // A new name is added and an existing name is replaced. A control registered after
                // AttachControls is not subscribed until DeattachControls and AttachControls run
                // again.
                if (controlList[ControlName] == null)
                    controlList.Add(ControlName, value);
                else
                    controlList[ControlName] = value;
            }
        }

        #endregion //Properties
        #region Mehods

        /// <summary>
        /// Attachment Text Box
        /// </summary>
        private void AttachTextBox(TextBox obj)
        {
            obj.TextChanged += new EventHandler(obj_TextChanged);
        }

        /// <summary>
        /// Dettachment Text Box
        /// </summary>
        private void DeattachTextBox(TextBox obj)
        {
            // Removal works with a fresh delegate because delegates compare equal by target and
            // method.
            obj.TextChanged -= new EventHandler(obj_TextChanged);
        }

        /// <summary>
        /// Attachment Combo Box
        /// </summary>
        private void AttachComboBox(ComboBox obj)
        {
            obj.SelectedIndexChanged += new EventHandler(obj_SelectedIndexChanged);
            // A DropDownList cannot be typed into, so only its selection change counts; other
            // styles also report typed text.
            if (obj.DropDownStyle != ComboBoxStyle.DropDownList)
                obj.TextChanged += new EventHandler(obj_TextChanged);
        }

        /// <summary>
        /// Dettachment Combo Box
        /// </summary>
        private void DeattachComboBox(ComboBox obj)
        {
            obj.SelectedIndexChanged -= new EventHandler(obj_SelectedIndexChanged);
            // Repeats the attach test, so DropDownStyle must stay the same between attach and
            // detach for the text handler to be removed.
            if (obj.DropDownStyle != ComboBoxStyle.DropDownList)
                obj.TextChanged -= new EventHandler(obj_TextChanged);
        }

        /// <summary>
        /// Attachment CheckBox
        /// </summary>
        private void AttachCheckBox(CheckBox obj)
        {
            obj.CheckedChanged += new EventHandler(obj_CheckedChanged);
        }

        /// <summary>
        /// Dettachment CheckBox
        /// </summary>
        private void DeattachCheckBox(CheckBox obj)
        {
            obj.CheckedChanged -= new EventHandler(obj_CheckedChanged);
        }

        /// <summary>
        /// Attachment OptionSet
        /// </summary>
        private void AttachUltraOptionSet(Infragistics.Win.UltraWinEditors.UltraOptionSet obj)
        {
            // Routed to the checked handler; every handler only sets pageChanged, so the choice of
            // handler makes no difference.
            obj.ValueChanged += new EventHandler(obj_CheckedChanged);
        }

        /// <summary>
        /// Dettachment OptionSet
        /// </summary>
        private void DeattachUltraOptionSet(Infragistics.Win.UltraWinEditors.UltraOptionSet obj)
        {
            obj.ValueChanged -= new EventHandler(obj_CheckedChanged);
        }

        /// <summary>
        /// Attachment CheckBox
        /// </summary>
        private void AttachUltraCheckBox(UltraCheckEditor obj)
        {
            obj.CheckedChanged += new EventHandler(obj_CheckedChanged);
        }

        /// <summary>
        /// Dettachment CheckBox
        /// </summary>
        private void DeattachUltraCheckBox(UltraCheckEditor obj)
        {
            obj.CheckedChanged -= new EventHandler(obj_CheckedChanged);
        }

        /// <summary>
        /// Attachment Base Control
        /// </summary>
        private void AttachControl(Control obj)
        {
            obj.TextChanged += new EventHandler(obj_TextChanged);
        }

        /// <summary>
        /// Dettachment Base Control
        /// </summary>
        private void DeattachControl(Control obj)
        {
            obj.TextChanged -= new EventHandler(obj_TextChanged);
        }

        /// <summary>
        /// Event Handler for TextBox, ComboBox, Control
        /// </summary>
        private void obj_TextChanged(object sender, EventArgs e)
        {
            pageChanged = true;
        }

        /// <summary>
        /// Event Handler for ComboBox
        /// </summary>
        private void obj_SelectedIndexChanged(object sender, EventArgs e)
        {
            pageChanged = true;
        }

        /// <summary>
        /// Event Handler for CheckBox
        /// </summary>
        private void obj_CheckedChanged(object sender, EventArgs e)
        {
            pageChanged = true;
        }

        public void RollBackChanges()
        {
            pageChanged = false;
        }

        #endregion // Methods
        #region Publik Methods

        /// <summary>
        /// Changes Attribute Form
        /// </summary>
        public bool HasChanged
        { 
            get { return pageChanged; }
            set { pageChanged = true; }
        }
       
        public void AttachControls()
        {
            if (!controlsAttachment)
            {
                foreach (System.Collections.DictionaryEntry d in controlList)
                {
                    // The specific types are tested before the generic Control branch. A Control
                    // subclass matched only by that branch gets TextChanged alone, so a ComboBox
                    // caught there would miss SelectedIndexChanged.
                    if (d.Value is UltraOptionSet)
                        AttachUltraOptionSet((UltraOptionSet)d.Value);
                    else if (d.Value is UltraCheckEditor)
                        AttachUltraCheckBox((UltraCheckEditor)d.Value);
                    else if (d.Value is TextBox)
                        AttachTextBox((TextBox)d.Value);
                    else if (d.Value is ComboBox)
                        AttachComboBox((ComboBox)d.Value);
                    else if (d.Value is CheckBox)
                        AttachCheckBox((CheckBox)d.Value);
                    else if (d.Value is Control)
                        AttachControl((Control)d.Value);
                }
                controlsAttachment = true;
            }
            // Runs even when the controls are already attached, so each call starts the page as
            // unchanged.
            pageChanged = false;
        }

        public void DeattachControls()
        {
            // Leaves pageChanged as it is, so HasChanged still reports edits made while the
            // controls were attached.
            if (controlsAttachment)
            {
                foreach (System.Collections.DictionaryEntry d in controlList)
                {
                    if (d.Value is UltraOptionSet)
                        DeattachUltraOptionSet((UltraOptionSet)d.Value);
                    else if (d.Value is UltraCheckEditor)
                        DeattachUltraCheckBox((UltraCheckEditor)d.Value);
                    else if (d.Value is TextBox)
                        DeattachTextBox((TextBox)d.Value);
                    else if (d.Value is ComboBox)
                        DeattachComboBox((ComboBox)d.Value);
                    else if (d.Value is CheckBox)
                        DeattachCheckBox((CheckBox)d.Value);
                    else if (d.Value is Control)
                        DeattachControl((Control)d.Value);
                }
                controlsAttachment = false;
            }
        }

        #endregion // Public Methods
   
    }
}
