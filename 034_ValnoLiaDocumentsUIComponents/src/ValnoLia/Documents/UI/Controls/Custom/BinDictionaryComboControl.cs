namespace ValnoLia.Documents.UI.Controls.Custom
{
    using System;
    using System.Windows.Forms;

    using ValnoLia.Documents.Client.Management;
    using ValnoLia.Documents.UI.Core;

    /// <summary>
    /// Bin chooser of a document: lists the bins the work center allows for the current document
    /// type (BinManager.Bins) by name and binds the chosen bin's id to the document field named
    /// by BindingMember.
    /// </summary>
    public class BinDictionaryComboControl : ComboControlBase
    {
        public BinDictionaryComboControl()
            : base()
        {
        }

        public override void OnBindDocument()
        {
            if (DesignMode || Document == null)
                return;

            try
            {
                // Cleared first so binding again does not bind Value twice.
                ComboEditor.DataBindings.Clear();
                ComboEditor.DataSource = BinManager.Bins;
                ComboEditor.DisplayMember = "BinName";
                ComboEditor.ValueMember = "BinID";
                // Bound after the list and members are set, so the document's bin is matched
                // against the list.
                ComboEditor.DataBindings.Add("Value", Document, BindingMember, true, DataSourceUpdateMode.OnPropertyChanged);
                ComboEditor.DataBind();
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }
    }
}
