/*
 * A wizard filter page that lets the user pick carriers, plan options, plan characteristics, plan
 * types, plan terms and contract start and end ranges, all held in one FilterDocument. SetData
 * must run before the page is used: it ties each selector to a named document member, binds the
 * four date editors, and links carrier changes to the dependent selectors before pushing the
 * current carrier list once. Pressing Next runs the checks in a fixed order and stops at the first
 * failure. Clicking or opening any date editor hides the warning icons that a failed range check
 * shows.
 */
#region Using directives

using System;
using System.ComponentModel;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Core;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;

#endregion

namespace ValnoLia.Client.CRM.FilterScreen
{
  internal partial class CarrierScreenPage : FilterPageBase
  {
    /// <summary>
    /// Set by SetData and returned as is by GetData; if the passed object is not a FilterDocument
    /// this becomes null.
    /// </summary>
    private FilterDocument _document;
    
    public override void OnShowPage()
    {
      SetWizardTitle(CRM.Properties.Resources.FilterWizardCarrierPageTitle);
      SetWizardSubTitle(CRM.Properties.Resources.FilterWizardCarrierPageSubtitle);

      ShowClearButton(true);
    }

    public override void SetData(object data)
    {
      _document = data as FilterDocument;
      
      try
      {
        multiSelectCarriers.OnInitialize(_document, "FilterCarriers");
        multiSelectPlanOptions.OnInitialize(_document, "FilterPlanOptions");
        multiSelectPlanCharacteristics.OnInitialize(_document, "FilterPlanCharacteristics");
        multiSelectTypes.OnInitialize(_document, "FilterContractTypes");
        multiSelectTerms.OnInitialize(_document, "FilterContractTerms");

        // OnPropertyChanged writes each date into the document's Filters as soon as the editor's
        // Value changes, not when focus leaves.
        dateTimeContractStartDateFrom.DataBindings.Add("Value", _document, "Filters.ContractStartFrom", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        dateTimeContractStartDateTo.DataBindings.Add("Value", _document, "Filters.ContractStartTo", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        dateTimeContractEndDateFrom.DataBindings.Add("Value", _document, "Filters.ContractEndFrom", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        dateTimeContractEndDateTo.DataBindings.Add("Value", _document, "Filters.ContractEndTo", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

        // These links are made before InformSubscribers so options, types and terms receive the
        // initial carrier list; plan characteristics are not linked and ignore carrier changes.
        multiSelectCarriers.CarrierListChanged += multiSelectPlanOptions.OnCarrierListChanged;
        multiSelectCarriers.CarrierListChanged += multiSelectTypes.OnCarrierListChanged;
        multiSelectCarriers.CarrierListChanged += multiSelectTerms.OnCarrierListChanged;

        multiSelectCarriers.InformSubscribers();
      }
      catch (Exception exc)
      {
        // Failures while wiring are passed to WorkspaceCore.HandleException rather than thrown to
        // the wizard.
        WorkspaceCore.HandleException(exc);
      }
    }

    public override object GetData()
    {
      return _document;
    }

    public override void OnClear()
    {
      try
      {
        multiSelectCarriers.OnClear();
        multiSelectPlanOptions.OnClear();
        multiSelectPlanCharacteristics.OnClear();
        multiSelectTypes.OnClear();
        multiSelectTerms.OnClear();

        // A null Value leaves that end of a range open, which the Next check treats as no limit.
        dateTimeContractStartDateFrom.Value = null;
        dateTimeContractStartDateTo.Value = null;
        dateTimeContractEndDateFrom.Value = null;
        dateTimeContractEndDateTo.Value = null;
      }
      catch (Exception exc)
      {
        WorkspaceCore.HandleException(exc);
      }
    }
    
    private void CarrierScreenPage_OnBeforeButtonPressed(WizardButtons button, CancelEventArgs args)
    {
      // Cancel is reset first so only a failed check below blocks the move; buttons other than
      // Next always pass.
      args.Cancel = false;

      if (button != WizardButtons.Next)
      {
        return;
      }

      // Checks run carriers, options, characteristics, types, terms, then the two date ranges; the
      // first failure cancels and skips the rest, so one problem is reported at a time.
      if (multiSelectCarriers.OnValidate() == false)
      {
        args.Cancel = true;
        return;
      }

      if (multiSelectPlanOptions.OnValidate() == false)
      {
        args.Cancel = true;
        return;
      }

      if (multiSelectPlanCharacteristics.OnValidate() == false)
      {
        args.Cancel = true;
        return;
      }

      if (multiSelectTypes.OnValidate() == false)
      {
        args.Cancel = true;
        return;
      }

      if (multiSelectTerms.OnValidate() == false)
      {
        args.Cancel = true;
        return;
      }

      // Compared only when both ends are set: a start range whose from is a day after its to
      // fails, while equal days pass because the test is strictly greater.
      if (dateTimeContractStartDateFrom.Value != null &&
          dateTimeContractStartDateTo.Value != null &&
          dateTimeContractStartDateFrom.DateTime > dateTimeContractStartDateTo.DateTime)
      {
        dateTimeContractStartDateTo.Focus();
        dateTimeContractStartDateTo.SelectAll();

        pictureBoxValidationStartFrom.Visible = true;
        pictureBoxValidationStartTo.Visible = true;

        // The tooltip is placed at the icon's top-left screen point; DoEvents lets the icons and
        // tooltip paint before the handler returns.
        toolTipManager.ShowToolTip(pictureBoxValidationStartFrom, pictureBoxValidationStartFrom.PointToScreen(System.Drawing.Point.Empty));
        System.Windows.Forms.Application.DoEvents();

        args.Cancel = true;
        return;
      }

      if (dateTimeContractEndDateFrom.Value != null &&
          dateTimeContractEndDateTo.Value != null &&
          dateTimeContractEndDateFrom.DateTime > dateTimeContractEndDateTo.DateTime)
      {
        dateTimeContractEndDateTo.Focus();
        dateTimeContractEndDateTo.SelectAll();

        pictureBoxValidationEndFrom.Visible = true;
        pictureBoxValidationEndTo.Visible = true;
        
        toolTipManager.ShowToolTip(pictureBoxValidationEndFrom, pictureBoxValidationEndFrom.PointToScreen(System.Drawing.Point.Empty));
        System.Windows.Forms.Application.DoEvents();

        args.Cancel = true;
        return;
      }
    }

    #region Events

    /// <summary>
    /// Also wired to the Click of the other three date editors, so touching any date clears both
    /// pairs of icons.
    /// </summary>
    private void dateTimeContractStartDateFrom_Click(object sender, EventArgs e)
    {
      pictureBoxValidationEndFrom.Visible = false;
      pictureBoxValidationEndTo.Visible = false;

      pictureBoxValidationStartFrom.Visible = false;
      pictureBoxValidationStartTo.Visible = false;
    }

    /// <summary>
    /// Handles AfterDropDown and AfterCloseUp for all four date editors.
    /// </summary>
    private void dateTimeContractStartDateFrom_AfterDropDown(object sender, EventArgs e)
    {
      pictureBoxValidationEndFrom.Visible = false;
      pictureBoxValidationEndTo.Visible = false;

      pictureBoxValidationStartFrom.Visible = false;
      pictureBoxValidationStartTo.Visible = false;
    }

    #endregion Events

    #region Construction and Destruction

    public CarrierScreenPage()
    {
      InitializeComponent();

      pictureBoxValidationStartFrom.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
      pictureBoxValidationStartTo.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
      pictureBoxValidationEndFrom.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();
      pictureBoxValidationEndTo.Image = ImageHelper.GetImage16("Scanner_WrongItem").ToBitmap();

      // Subscribed once here so the checks apply to every button press for the page's lifetime.
      OnBeforeButtonPressed += CarrierScreenPage_OnBeforeButtonPressed;
    }

    #endregion Construction and Destruction
  }
}
