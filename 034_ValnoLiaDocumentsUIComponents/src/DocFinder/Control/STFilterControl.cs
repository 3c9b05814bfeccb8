/*
 * Turns the editors of a document-finder panel into a DocumentFilter and supplies the toolbar
 * rules for the rows that the finder shows. The document-type combo drives everything else. Its
 * Value is passed to Rebind, which reloads the status, sender, receiver and creator lists whenever
 * the selection changes. GetFilter reads every editor at query time. IsToolEnable and OnToolClick
 * decide per grid row from its DocumentTypeId and DocHeaderId cells. The keys and hiddenColumns
 * lists are filled once in the constructor and handed out by reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ValnoLia.Documents.Processes;
using Infragistics.Win.UltraWinGrid;

using MelreVex.Wireless.Business.Dictionaries;
using MelreVex.Wireless.Client;

using ValnoLia.Documents.Contract.SelectDocuments;
using ValnoLia.Documents.UI.Components.Document;

using ValnoLia.Documents.UI.Components.Document.PO.Forms;
using ValnoLia.Documents.UI.Dictionaries;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;

using wscommon;

namespace ValnoLia.Documents.UI.Components.DocFinder.Control
{
  [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Panel))]
  public partial class STFilterControl : ValnoLia.Documents.UI.Components.DocFinder.Control.FilterControlBase
  {
    /// <summary>
    /// Tool keys returned by GetProcessButtons; callers receive this same list instance.
    /// </summary>
    private List<string> keys = new List<string>();
    private List<string> hiddenColumns = new List<string>();

    public STFilterControl()
    {
      InitializeComponent();

      // Both lists stay empty in design mode, so the designer sees no buttons and no hidden
      // columns.
      if (this.DesignMode)
        return;

      this.hiddenColumns.Add("EStatus");

      this.keys.AddRange(new string[] { "PrintBarcodes", "Export" });
    }

    /// <summary>
    /// Each lookup is filtered by the chosen document type. (int)Value throws if no type is
    /// selected, so the combo needs a selection before this runs.
    /// </summary>
    private void Rebind()
    {
        this.BindComboEditor(this.comboEditorStatus, "DocumentStatuses", true, (int)this.comboEditorDocTypes.Value);
        this.BindComboEditor(this.comboEditorSenders, "Stores", true, (int)this.comboEditorDocTypes.Value);
        this.BindComboEditor(this.comboEditorReceiver, "Stores", true, (int)this.comboEditorDocTypes.Value);
        this.BindComboEditor(this.comboEditorCreatedBy, "SysUsers", true, (int)this.comboEditorDocTypes.Value);
    }

    private void STFilterControl_Load(object sender, EventArgs e)
    {
      this.FilterControlBase_Load(sender, e);

      if (this.DesignMode)
        return;

      // Selecting index 0 before Rebind gives the (int) casts in Rebind a non-null Value.
      this.comboEditorDocTypes.SelectedIndex = 0;

      // Removal happens after index 0 is selected, so the current selection survives. Example: of
      // the four designer items, the second is removed, leaving three choices.
      if (!WorkspaceCore.GetConfigurationParameterBool("Documents.STApproving"))
          this.comboEditorDocTypes.Items.RemoveAt(1);

      Rebind();
      // The leading ampersand keeps a mnemonic on the relabelled sender and receiver captions.
      this.labelSender.Text = "&" + this.GetSenderName();
      this.labelReceiver.Text = "&" + this.GetReceiverName();
    }

    private void comboEditorDocTypes_SelectionChanged(object sender, EventArgs e)
    {
        Rebind();
    }
    #region FilterControlBase Implementation

    public override DocumentFilter GetFilter()
    {
      DocumentFilter oF = new DocumentFilter();

      // Only one document type is appended, taken from the selected item, so a selection is
      // required.
      oF.AppendDoumentType((int)this.comboEditorDocTypes.SelectedItem.DataValue);
      oF.DateFrom = this.MakeDateTimeValue(this.dateTimeEditorFrom, false);
      oF.DateTo = this.MakeDateTimeValue(this.dateTimeEditorTo, true);

      oF.Number = this.MakeTextValue(this.textEditorDocNum);
      oF.SenderID = this.MakeComboValue(this.comboEditorSenders);
      oF.ReceiverID = this.MakeComboValue(this.comboEditorReceiver);
      oF.CreatedBy = this.MakeComboValue(this.comboEditorCreatedBy);
      // Index 0 is skipped, so choosing the first status entry adds no status condition.
      if (this.comboEditorStatus.SelectedIndex > 0)
        oF.AppendDocumentStatus(this.MakeComboValue(this.comboEditorStatus));
      oF.Keyword = this.MakeTextValue(this.textEditorKeyword);

      // Sender and receiver signatures are computed from the same document type and so are equal.
      oF.SignatureForSender = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature((int)this.comboEditorDocTypes.SelectedItem.DataValue);
      oF.SignatureForReceiver = ValnoLia.Documents.UI.Components.Document.DocumentFactory.Signature((int)this.comboEditorDocTypes.SelectedItem.DataValue);

      // The filter carries the user's LastVersionID, not the login ID itself.
      SYS_usersItem sysUser = DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as SYS_usersItem;
      oF.UserID = sysUser.LastVersionID;
      return oF;
    }

    public override void Clear()
    {
      // Returns the type combo to its first entry, which fires SelectionChanged and rebinds the
      // dependent lists before they are cleared.
      this.comboEditorDocTypes.SelectedIndex = 0;

      this.ClearControlFilter(this.dateTimeEditorFrom);
      this.ClearControlFilter(this.dateTimeEditorTo);

      this.ClearControlFilter(this.textEditorDocNum);
      this.ClearControlFilter(this.comboEditorSenders);
      this.ClearControlFilter(this.comboEditorReceiver);
      this.ClearControlFilter(this.comboEditorCreatedBy);
      this.ClearControlFilter(this.comboEditorStatus);
      this.ClearControlFilter(this.textEditorKeyword);
    }
    public override string GetSenderName()
    {
      return this.GetLocalizedString("StoreOutWords");
    }
    public override string GetReceiverName()
    {
      return this.GetLocalizedString("StoreInWords");
    }

    public override List<string> GetProcessButtons()
    {
      return this.keys;
    }
    /// <summary>
    /// A tool is enabled only when its key matches a case and the row's type matches. Any other key
    /// or type, and a null row, yield false.
    /// </summary>
    public override bool IsToolEnable(string Key, UltraGridRow Row)
    {
      if (Row == null)
        return false;

      // The DocumentTypeId cell must hold a boxed int; any other boxed type makes the unboxing
      // cast throw.
      DocumentTypes oDocumentType = (DocumentTypes)(int)Row.Cells["DocumentTypeId"].Value;

      switch (Key)
      {
        case "PrintBarcodes":
            if (oDocumentType == DocumentTypes.SOShippingSTApproving)
            { 
                return true;
            }
          break;
        case "ImportShipment":
            if (oDocumentType == DocumentTypes.SOShippingSTApproving)
            {
                return true;
            }
          break;
        case "Export":
            if (oDocumentType == DocumentTypes.ST_Request)
            {
                return true;
            }
          break;
      }

      return false;
    }


    public override void OnToolClick(string Key, UltraGridRow Row)
    {
      if (Row == null)
        return;

      // Reads DocHeaderId before the key is checked, so every click needs that cell to hold a
      // Guid.
      Guid edocumentHeaderid = (Guid)Row.Cells["DocHeaderId"].Value;

      // Only PrintBarcodes acts here; other keys do nothing.
      if (Key == "PrintBarcodes")
      {
        // Hidden and read-only permissions each show an error and stop. Any other level opens the
        // barcode form for the row's header ID.
        Accessible oAccessible = WirelessClient.ApplicationClient.ItemPermission("M031A004S001F010");
        if (Accessible.NoVisible == oAccessible)
        {
          System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.DOM_UserProfilesPermitFunctionalityNotvisible),
           ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        else if (Accessible.ReadOnly == oAccessible)
        {
          System.Windows.Forms.MessageBox.Show(ResManager.GetString(ResourceMessage.DOM_UserProfilesPermitFunctionalityReadonly),
        ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }
        else
        {
          PrintBarcodesComponent.ShowPrintBarcodesForm(edocumentHeaderid);
        }              
      }
    }
    public override List<string> GetColumnsToHide()
    {
        return hiddenColumns;
    }
    #endregion 
  }
}
