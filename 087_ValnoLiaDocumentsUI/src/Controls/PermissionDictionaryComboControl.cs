using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Documents.UI.Core;
using ValnoLia.Documents.UI.Dictionaries;

namespace ValnoLia.Documents.UI.Controls
{
    /// <summary>
    /// Dictionary dropdown limited by a permission: when Signature is set, it lists only the
    /// entries the user may use for that permission item (DictionarySource.GetPermissionsDictionary,
    /// the stores allowed for it), otherwise the whole dictionary.
    /// </summary>
    [ToolboxBitmap(typeof(ComboBox))]
    public class PermissionDictionaryComboControl : DictionaryComboControl
    {
        private string signature = string.Empty;

        public PermissionDictionaryComboControl()
            : base()
        {
        }

        /// <summary>
        /// The permission item whose allowed entries are listed; empty lists the whole dictionary.
        /// </summary>
        [System.ComponentModel.Category("Wireless")]
        [System.ComponentModel.Description("Permission item whose allowed entries are listed")]
        public string Signature
        {
            get { return this.signature; }
            set
            {
                this.signature = value ?? string.Empty;
                ApplyPermissions();
            }
        }

        public override string DictionaryName
        {
            get { return base.DictionaryName; }
            set
            {
                base.DictionaryName = value;
                ApplyPermissions();
            }
        }

        public override void OnBindDocument()
        {
            base.OnBindDocument();
            ApplyPermissions();
        }

        /// <summary>
        /// Replaces the loaded dictionary with its entries allowed for Signature (a copy, so the
        /// empty row does not reach the shared list) and puts the empty row back when it is on.
        /// </summary>
        private void ApplyPermissions()
        {
            if (DesignMode || Document == null || this.signature.Length == 0 || string.IsNullOrEmpty(DictionaryName))
                return;

            try
            {
                List<DictionaryItem> allowed = DictionarySource.GetPermissionsDictionary(DictionaryName, this.signature);
                ComboEditor.DataSource = allowed == null ? new List<DictionaryItem>() : new List<DictionaryItem>(allowed);
                ComboEditor.DataBind();
                HasEmptyItem = HasEmptyItem;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
