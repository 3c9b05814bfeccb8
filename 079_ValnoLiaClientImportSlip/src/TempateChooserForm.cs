/*
 * Shows a modal combo-box dialog listing template names and returns the template row the user
 * picks, or null on cancel. The private constructor fills the list in table order and preselects
 * the first entry, so a confirmed dialog always has a selection. The chosen name is mapped back to
 * a row by filtering the table's default view.
 */
using System;
using System.Windows.Forms;
using WirelessClient;
using ValnoLia.Contract.ImportSlip;

namespace ValnoLia.Client.ImportSlip
{
    internal sealed partial class TempateChooserForm : WirelessBaseForm
    {
        /// <summary>
        /// Rejects a null parent, null templates or an empty table. The form is disposed after use.
        /// </summary>
        internal static TemplateSchema.TemplateRow ChooseTemplate(Form parent, TemplateSchema templates)
        {
            if (null == parent)
                throw new ArgumentNullException("parent", "Please specify parent form.");
            if (null == templates)
                throw new ArgumentNullException("templates", "Please specify data for operations over template.");
            if (templates.Template.Count == 0)
                throw new ArgumentException("You must specify at least one template.", "templates");

            using (TempateChooserForm instance = new TempateChooserForm(templates))
            {
                DialogResult res = instance.ShowDialog(parent);
                if (DialogResult.Cancel == res)
                    return null;

                // Quotes in the name are doubled for the filter. With duplicate names, the first
                // row in the view is returned. The filter stays set on the table's default view
                // after this returns.
                templates.Template.DefaultView.RowFilter = string.Format(@"TemplateName = '{0}'", instance.cmbTemplates.SelectedItem.ToString().Replace("'", "''"));
                if (templates.Template.DefaultView.Count == 0)
                    throw new Exception(string.Format(@"Can't find template with the name {0}",
                        instance.cmbTemplates.SelectedItem));
                return templates.Template.DefaultView[0].Row as TemplateSchema.TemplateRow;
            }
        }

        #region Constructors

        private TempateChooserForm(TemplateSchema templates)
        {
            InitializeComponent();
            this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;

            foreach (TemplateSchema.TemplateRow template in templates.Template)
                cmbTemplates.Items.Add(template.TemplateName);
            
            // Selecting index 0 needs at least one template, which ChooseTemplate checks before
            // constructing the form.
            cmbTemplates.SelectedIndex = 0;
        }

        #endregion

    
    }
}
