using System;
using System.Windows.Forms;
using wscommon;

namespace WirelessClient.Manage.Inventory
{
  /// <summary>
  /// Returns to vendor and inventory adjustments of the default store; the transfer code given at
  /// creation picks which. It lists the store's transfers of that kind and records a new one (a
  /// product's SKU, a quantity — negative to take stock out in an adjustment — and a note).
  /// </summary>
  public class InventoryTransferWizard : ProcedureListForm
  {
    private readonly TRANSFER_CODE _transferCode;
    private TextBox txtSku;
    private NumericUpDown numQuantity;
    private TextBox txtNotes;
    private Button btnSave;

    public InventoryTransferWizard()
    {
    }

    public InventoryTransferWizard(ApplicationClient applicationClient, TRANSFER_CODE transferCode)
      : base(applicationClient, transferCode == TRANSFER_CODE.ReturnToVendor ? "Return to Vendor" : "Inventory Adjustment",
             "spInventoryTransfer_GetList", "InventoryTransfers")
    {
      _transferCode = transferCode;

      txtSku = new TextBox();
      txtSku.Name = "txtSku";
      txtSku.Width = 160;
      numQuantity = new NumericUpDown();
      numQuantity.Name = "numQuantity";
      numQuantity.Maximum = 100000;
      numQuantity.Minimum = transferCode == TRANSFER_CODE.InventoryAdjustment ? -100000 : 1;
      numQuantity.Value = 1;
      txtNotes = new TextBox();
      txtNotes.Name = "txtNotes";
      txtNotes.Width = 240;
      btnSave = new Button();
      btnSave.Name = "btnSave";
      btnSave.Text = "Save";
      btnSave.Click += new EventHandler(btnSave_Click);

      toolPanel.Controls.Add(NewLabel("SKU:"));
      toolPanel.Controls.Add(txtSku);
      toolPanel.Controls.Add(NewLabel("Quantity:"));
      toolPanel.Controls.Add(numQuantity);
      toolPanel.Controls.Add(NewLabel("Notes:"));
      toolPanel.Controls.Add(txtNotes);
      toolPanel.Controls.Add(btnSave);
    }

    protected override void AddParameters(RequestMessage request)
    {
      request.addParameter("StoreID", (Int64)ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
      request.addParameter("TransferCode", (int)_transferCode);
    }

    private void btnSave_Click(object sender, EventArgs e)
    {
      if (txtSku.Text.Trim().Length == 0 || numQuantity.Value == 0)
      {
        MessageBox.Show(this, "Enter the product's SKU and a quantity.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      RequestMessage request = new RequestMessage("sp_execute", "spInventoryTransfer_Insert");
      AddParameters(request);
      request.addParameter("SKU", txtSku.Text.Trim());
      request.addParameter("Quantity", (int)numQuantity.Value);
      request.addParameter("Notes", txtNotes.Text);
      request.addParameter("RETURN_TABLE", "ww_ErrorMessage");
      btnSave.Enabled = false;
      SendRequest(new onResponseFunctionPointer(OnSaveResponse), request.ToString());
    }

    private void OnSaveResponse(string response)
    {
      btnSave.Enabled = true;
      if (!TryResponse(response))
        return;

      txtSku.Clear();
      txtNotes.Clear();
      numQuantity.Value = 1;
      RefreshList();
    }

    private static Label NewLabel(string text)
    {
      Label label = new Label();
      label.Text = text;
      label.AutoSize = true;
      label.Padding = new Padding(0, 6, 0, 0);
      return label;
    }
  }
}
