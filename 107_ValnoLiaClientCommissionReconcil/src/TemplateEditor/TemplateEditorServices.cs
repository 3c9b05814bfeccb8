/*
 * Small services attach to TemplateEditorForm through OwnerControl and, in OnInitialized,
 * subscribe to the form's control events to keep the editor in step with user input. They set the
 * window title from the template name and reset an emptied first-row box to 0. They switch between
 * combo and grid entry for actions and product types, and open ValueEditorForm from grid cell
 * buttons. They also fill the payment rules grid's value lists and set its new-row defaults.
 */
namespace ValnoLia.Client.CommissionReconciliationManager.TemplateEditor
{
    using ValnoLia.Client.CommissionReconciliationManager.Properties;
    using ValnoLia.Contract.CommissionReconciliationManager;
    using ValnoLia.Documents.UI;
    using ValnoLia.Documents.UI.Core;
    using System;
    using System.Resources;
    using System.Windows.Forms;

    #region TemplateEditorServiceBase
    internal class TemplateEditorServiceBase : ServiceBase
    {
        /// <summary>
        /// Editor is OwnerControl cast with as, so it is null when the owner is any other control
        /// type.
        /// </summary>
        public TemplateEditorForm Editor
        {
            get
            {
                return OwnerControl as TemplateEditorForm;
            }
        }
    }
    #endregion

    #region NameService
    internal class NameService : TemplateEditorServiceBase
    {
        /// <summary>
        /// The handler runs once right after subscribing, so the title is set before the first
        /// keystroke.
        /// </summary>
        protected override void OnInitialized()
        {
            Editor.textTemplateName.TextChanged += TextTemplateName_TextChanged;
            TextTemplateName_TextChanged(null, null);
        }

        private void TextTemplateName_TextChanged(object sender, EventArgs e)
        {
            // An Id of -1 selects the Text_NewTemplate captions, and any other Id selects the
            // Text_Template ones. The variants ending in 2 insert the typed name; for example,
            // typing into an empty new-template name switches the title from Text_NewTemplate to
            // Text_NewTemplate2.
            if (Editor.Template.Id == -1)
            {
                if (string.IsNullOrEmpty(Editor.textTemplateName.Text))
                {
                    Editor.Text = Resources.ResourceManager.GetString("Text_NewTemplate");
                }
                else
                {
                    Editor.Text = string.Format(Resources.ResourceManager.GetString("Text_NewTemplate2"), Editor.textTemplateName.Text);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(Editor.textTemplateName.Text))
                {
                    Editor.Text = string.Format(Resources.ResourceManager.GetString("Text_Template"), Editor.textTemplateName.Text);
                }
                else
                {
                    Editor.Text = string.Format(Resources.ResourceManager.GetString("Text_Template2"), Editor.textTemplateName.Text);
                }
            }
        }
    }
    #endregion

    #region RowsNumsService
    internal class RowsNumsService : TemplateEditorServiceBase
    {
        protected override void OnInitialized()
        {
            Editor.numericFirstRow.BeforeExitEditMode += numericRow_BeforeExitEditMode;
        }

        /// <summary>
        /// An emptied box becomes 0 when edit mode ends, which BuildCollection then reports as
        /// ErrorRowMoreZero.
        /// </summary>
        private void numericRow_BeforeExitEditMode(object sender, Infragistics.Win.BeforeExitEditModeEventArgs e)
        {
            if (Convert.ToString(Editor.numericFirstRow.Value).Length == 0)
                Editor.numericFirstRow.Value = 0;
        }
    }
    #endregion

    #region ActionsService
    internal class ActionsService : TemplateEditorServiceBase
    {
        protected override void OnInitialized()
        {
            Editor.optionAction.ValueChanged += OptionAction_ValueChanged;

            Editor.gridActions.ClickCellButton += GridActions_ClickCellButton;
            Editor.gridActions.Error += gridActions_Error;
        }

        private void gridActions_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            e.Cancel = false;
        }

        /// <summary>
        /// CheckedIndex 0 enables the combo and disables the grid, and any other index does the
        /// reverse, so only one way of entering actions is editable at a time.
        /// </summary>
        private void OptionAction_ValueChanged(object sender, EventArgs e)
        {
            bool isComboActionEnabled = (Editor.optionAction.CheckedIndex == 0);
            Editor.comboActions.Enabled = isComboActionEnabled;

            Editor.gridActions.Enabled = !isComboActionEnabled;
        }

        /// <summary>
        /// The cell's value, converted to a string, seeds a modal ValueEditorForm. The cell changes
        /// only when the dialog returns OK, and the form is disposed once the dialog closes.
        /// </summary>
        private void GridActions_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            var valueEditorForm = new ValueEditorForm(Convert.ToString(e.Cell.Value));
            valueEditorForm.MdiParent = null;
            if (valueEditorForm.ShowDialog() == DialogResult.OK)
            {
                e.Cell.Value = valueEditorForm.Value;
            }
            valueEditorForm.Dispose();
        }
    }
    #endregion

    #region ProductTypesService
    internal class ProductTypesService : TemplateEditorServiceBase
    {
        protected override void OnInitialized()
        {
            Editor.optionProductTypes.ValueChanged += OptionProductTypes_ValueChanged;

            Editor.gridProductTypes.ClickCellButton += GridProductTypes_ClickCellButton;
        }

        private void OptionProductTypes_ValueChanged(object sender, EventArgs e)
        {
            bool isComboActionEnabled = (Editor.optionProductTypes.CheckedIndex == 0);
            Editor.comboProductTypes.Enabled = isComboActionEnabled;

            Editor.gridProductTypes.Enabled = !isComboActionEnabled;
        }

        private void GridProductTypes_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            var valueEditorForm = new ValueEditorForm(Convert.ToString(e.Cell.Value));
            valueEditorForm.MdiParent = null;
            if (valueEditorForm.ShowDialog() == DialogResult.OK)
            {
                e.Cell.Value = valueEditorForm.Value;
            }
            valueEditorForm.Dispose();
        }
    }
    #endregion

    #region CommissionsService
    internal class CommissionsService : TemplateEditorServiceBase
    {
        protected override void OnInitialized()
        {
            Editor.gridCommissions.ClickCellButton += GridCommissions_ClickCellButton;
        }

        /// <summary>
        /// Only CommissionAmount cells open the editor with IsItColumns set, matching the
        /// ';'-separated column references that BuildCollection expects in that field.
        /// </summary>
        private void GridCommissions_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            var valueEditorForm = new ValueEditorForm(Convert.ToString(e.Cell.Value));
            valueEditorForm.MdiParent = null;
            if (e.Cell.Column.Key == "CommissionAmount")
            {
                valueEditorForm.IsItColumns = true;
            }
            if (valueEditorForm.ShowDialog() == DialogResult.OK)
            {
                e.Cell.Value = valueEditorForm.Value;
            }
            valueEditorForm.Dispose();
        }
    }
    #endregion

    #region PaymentStatusRulesService

    internal class PaymentStatusRulesService : TemplateEditorServiceBase
    {
        GridHelper _gridHelper;
        /// <summary>
        /// The four value lists map stored values to display text. Payment types and states come
        /// from the template, action types come from Template.Actions by Id and Name, and a fixed
        /// true/false list is shown as Close/Open. Handlers are attached only after the lists are
        /// filled, so an exception, which is passed to WorkspaceCore.HandleException, leaves them
        /// unattached.
        /// </summary>
        protected override void OnInitialized()
        {
            try
            {
                foreach (Item item in Editor.Template.PaymentTypes)
                {
                    Editor.gridPaymentRules.DisplayLayout.ValueLists["PaymentTypes"].ValueListItems.Add(item.Id, item.Value);
                }
                foreach (FieldMapValue actionValue in Editor.Template.Actions)
                {
                    Editor.gridPaymentRules.DisplayLayout.ValueLists["ActionTypes"].ValueListItems.Add(actionValue.Id, actionValue.Name);
                }
                Editor.gridPaymentRules.DisplayLayout.ValueLists["PaymentStatuses"].ValueListItems.Add(true, "Close");
                Editor.gridPaymentRules.DisplayLayout.ValueLists["PaymentStatuses"].ValueListItems.Add(false, "Open");
                foreach (Item item in Editor.Template.PaymentStates)
                {
                    Editor.gridPaymentRules.DisplayLayout.ValueLists["PaymentStates"].ValueListItems.Add(item.Id, item.Value);
                }
                _gridHelper = new GridHelper(Editor.gridPaymentRules);
                Editor.gridPaymentRules.InitializeTemplateAddRow += GridPaymentRules_InitializeTemplateAddRow;
                Editor.gridPaymentRules.AfterCellListCloseUp += Grid_AfterCellListCloseUp;
                Editor.gridPaymentRules.MouseDown += Grid_MouseDown;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
            }
        }

        /// <summary>
        /// A new row starts with -1 in the three id cells and null in IsClosed, which are the unset
        /// values BuildCollection checks for. A row left like this is removed from PaymentRules
        /// during validation, while a partly set row is reported.
        /// </summary>
        private void GridPaymentRules_InitializeTemplateAddRow(object sender, Infragistics.Win.UltraWinGrid.InitializeTemplateAddRowEventArgs e)
        {
            e.TemplateAddRow.Cells["TypeId"].Value = -1;
            e.TemplateAddRow.Cells["ActionTypeId"].Value = -1;
            e.TemplateAddRow.Cells["IsClosed"].Value = null;
            e.TemplateAddRow.Cells["StateId"].Value = -1;
        }

        /// <summary>
        /// Commits the row as soon as a dropdown list closes, so the choice is applied without the
        /// user leaving the row.
        /// </summary>
        private void Grid_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            e.Cell.Row.Update();
        }

        /// <summary>
        /// A right-click selects the row under the pointer through _gridHelper, which OnInitialized
        /// creates.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _gridHelper.SelectRowUnderCursor(e.Location);
            }
        }
    }

    #endregion
}
