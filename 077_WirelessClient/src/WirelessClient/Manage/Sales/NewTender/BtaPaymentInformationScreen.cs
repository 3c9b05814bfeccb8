/*
 * A dialog that lists a receipt's products in a grid, asks for a service phone number on each row
 * and an account number, and checks both before closing with OK. The constructor fills the grid
 * from CreateProductTable. It makes only the phone column editable, with a "(###) ###-####" input
 * mask. The account box stays read-only unless no account number is passed in. After the dialog
 * closes, callers read AccountNumber. They can merge the grid's phones into an XML list with
 * UpdateServicePhoneNumber, which matches row i to the Item whose Id is i + 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using MelreVex.Wireless.Business;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.Manage.Sales.NewTender
{
public class BtaPaymentInformationScreen : Form
{
private IContainer components;

	private Label label1;

	private Label label2;

	private Button btnCancel;

	private Button btnOK;

	private Panel panel1;

	private UltraGrid dgProducts;

	private TextBox txtAccountNumber;

	public string AccountNumber => txtAccountNumber.Text;

	public BtaPaymentInformationScreen(Receipt currReceipt, string accountNumber)
	{
		InitializeComponent();
		if (!string.IsNullOrEmpty(accountNumber))
		{
			txtAccountNumber.Text = accountNumber;
		}
		else
		{
			// The account box can be edited only when the caller passed a null or empty account
			// number.
			txtAccountNumber.ReadOnly = false;
		}
		dgProducts.DataSource = CreateProductTable(currReceipt);
		// The designer sets row-select clicks for the whole grid. These settings turn on
		// click-to-edit for the phone column alone.
		dgProducts.DisplayLayout.Bands[0].Columns["Service phone #"].CellClickAction = CellClickAction.Edit;
		dgProducts.DisplayLayout.Bands[0].Columns["Service phone #"].CellActivation = Activation.AllowEdit;
		dgProducts.DisplayLayout.Bands[0].Columns["Service phone #"].MaskInput = "(###) ###-####";
		dgProducts.DisplayLayout.Bands[0].Columns["Product ID"].PerformAutoResize();
		dgProducts.DisplayLayout.Bands[0].Columns["WS Short desc"].PerformAutoResize();
		dgProducts.DisplayLayout.Bands[0].Columns["WS Long desc"].PerformAutoResize();
		dgProducts.DisplayLayout.Bands[0].Columns["IMEI"].PerformAutoResize();
		dgProducts.DisplayLayout.Bands[0].Columns["Price after Disc"].PerformAutoResize();
		dgProducts.DisplayLayout.Bands[0].Columns["Total Tax"].PerformAutoResize();
		dgProducts.DisplayLayout.Bands[0].Columns["Service phone #"].PerformAutoResize();
		dgProducts.DataBind();
	}

	private DataTable CreateProductTable(Receipt currReceipt)
	{
		DataTable dataTable = new DataTable();
		if (currReceipt != null)
		{
			dataTable.Columns.Add("Product ID");
			dataTable.Columns.Add("WS Short desc");
			dataTable.Columns.Add("WS Long desc");
			dataTable.Columns.Add("IMEI");
			dataTable.Columns.Add("Price after Disc");
			dataTable.Columns.Add("Total Tax");
			dataTable.Columns.Add("Service phone #");
			foreach (SaleItem saleItem in currReceipt.SaleItems)
			{
				// Items with a product ID of zero or less are skipped, so grid row i need not
				// match receipt item i.
				if (saleItem.ProductID <= 0)
				{
					continue;
				}
				DataRow dataRow = dataTable.NewRow();
				dataRow["Product ID"] = saleItem.ProductID;
				dataRow["WS Short desc"] = saleItem.ProductDescription.ShortDescription;
				dataRow["WS Long desc"] = saleItem.Description;
				dataRow["IMEI"] = saleItem.Serial;
				dataRow["Price after Disc"] = ((decimal?)saleItem.ExtendedPrice)?.ToString("C");
				// Adds Item3 from both tax lists, counting a null list as zero. For example, 1.20
				// and 0.80 show as 2.00 in the current culture's currency format.
				dataRow["Total Tax"] = (((saleItem.CapTaxList != null) ? saleItem.CapTaxList.Sum((Tuple<int, decimal, decimal, decimal, decimal> t) => t.Item3) : 0m) + ((saleItem.TaxList != null) ? saleItem.TaxList.Sum((Tuple<int, decimal, decimal> t) => t.Item3) : 0m)).ToString("C");
				dataRow["Service phone #"] = saleItem.PhoneNumber;
				dataTable.Rows.Add(dataRow);
			}
		}
		return dataTable;
	}

	public string UpdateServicePhoneNumber(string phoneNumberListXml)
	{
		try
		{
			XElement xElement = XElement.Parse(phoneNumberListXml);
			for (int i = 0; i < dgProducts.Rows.Count; i++)
			{
				// The loop variable is copied so the query compares against this row's own
				// position. The Ids are 1-based.
				int index = i;
				XElement xElement2 = (from item in xElement.Elements("Item")
				where (int)item.Element("Id") == index + 1
				select item).FirstOrDefault();
				// An existing Item has its Phone text replaced, and a missing one is appended. For
				// example, with two rows and XML holding only Id 1, Id 1 is updated and Id 2 is
				// added.
				if (xElement2 != null)
				{
					// An Item without a Phone element throws here, and the catch below returns the
					// input unchanged.
					xElement2.Element("Phone").Value = dgProducts.Rows[i].Cells["Service phone #"].Text;
				}
				else
				{
					xElement.Add(new XElement("Item", new XElement("Id", index + 1), new XElement("Phone", dgProducts.Rows[i].Cells["Service phone #"].Text)));
				}
			}
			return xElement.ToString(SaveOptions.DisableFormatting);
		}
		catch (Exception e)
		{
			ApplicationClient.WriteExceptionToLog(e);
			return phoneNumberListXml;
		}
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		Close();
		base.DialogResult = DialogResult.Cancel;
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		foreach (UltraGridRow row in dgProducts.Rows)
		{
			// In the masked cell, unfilled positions show as '_'. A value starting "(_" has no
			// area code and is treated as empty. Any other '_' means the number is only partly
			// entered.
			if (string.IsNullOrEmpty(row.Cells["Service phone #"].Text) || row.Cells["Service phone #"].Text.Contains("(_"))
			{
				MessageBox.Show(this, "Please enter Service phone.", "Wireless Standard", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			if (row.Cells["Service phone #"].Text.Contains("_"))
			{
				MessageBox.Show(this, "Incorrect phone number format.", "Wireless Standard", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
		}
		if (string.IsNullOrEmpty(txtAccountNumber.Text))
		{
			MessageBox.Show(this, "Please enter Account number.", "Wireless Standard", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		// Setting DialogResult on a modal form closes it. Each earlier return leaves the dialog
		// open for correction.
		base.DialogResult = DialogResult.OK;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
		Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
		Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
		Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
		Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList(6007238);
		Infragistics.Win.ValueListItem valueListItem = new Infragistics.Win.ValueListItem();
		Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(WirelessClient.Manage.Sales.NewTender.BtaPaymentInformationScreen));
		label1 = new System.Windows.Forms.Label();
		label2 = new System.Windows.Forms.Label();
		btnCancel = new System.Windows.Forms.Button();
		btnOK = new System.Windows.Forms.Button();
		panel1 = new System.Windows.Forms.Panel();
		dgProducts = new Infragistics.Win.UltraWinGrid.UltraGrid();
		txtAccountNumber = new System.Windows.Forms.TextBox();
		panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)dgProducts).BeginInit();
		base.SuspendLayout();
		label1.AutoSize = true;
		label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
		label1.Location = new System.Drawing.Point(13, 13);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(270, 13);
		label1.TabIndex = 0;
		label1.Text = "Please validate/enter required information and press OK";
		label2.AutoSize = true;
		label2.Location = new System.Drawing.Point(13, 48);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(97, 13);
		label2.TabIndex = 1;
		label2.Text = "Primary Account #:";
		btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		btnCancel.Location = new System.Drawing.Point(969, 296);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new System.Drawing.Size(75, 23);
		btnCancel.TabIndex = 3;
		btnCancel.Text = "Cancel";
		btnCancel.UseVisualStyleBackColor = true;
		btnCancel.Click += new System.EventHandler(btnCancel_Click);
		btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
		btnOK.Location = new System.Drawing.Point(871, 296);
		btnOK.Name = "btnOK";
		btnOK.Size = new System.Drawing.Size(75, 23);
		btnOK.TabIndex = 4;
		btnOK.Text = "OK";
		btnOK.UseVisualStyleBackColor = true;
		btnOK.Click += new System.EventHandler(btnOK_Click);
		panel1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		panel1.Controls.Add(dgProducts);
		panel1.Location = new System.Drawing.Point(13, 76);
		panel1.Name = "panel1";
		panel1.Size = new System.Drawing.Size(1029, 214);
		panel1.TabIndex = 5;
		dgProducts.DisplayLayout.AddNewBox.Prompt = "Add ...";
		appearance.BackColor = System.Drawing.SystemColors.Window;
		dgProducts.DisplayLayout.Appearance = appearance;
		dgProducts.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
		appearance2.FontData.BoldAsString = "True";
		ultraGridBand.Header.Appearance = appearance2;
		dgProducts.DisplayLayout.BandsSerializer.Add(ultraGridBand);
		appearance3.BackColor = System.Drawing.Color.FromArgb(242, 241, 240);
		dgProducts.DisplayLayout.CaptionAppearance = appearance3;
		dgProducts.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
		dgProducts.DisplayLayout.GroupByBox.Prompt = "Drag a column header here to group by that column.";
		dgProducts.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
		dgProducts.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
		dgProducts.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
		dgProducts.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
		appearance4.FontData.BoldAsString = "True";
		dgProducts.DisplayLayout.Override.HeaderAppearance = appearance4;
		dgProducts.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
		dgProducts.DisplayLayout.Override.NullText = "";
		dgProducts.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
		dgProducts.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
		dgProducts.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
		dgProducts.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
		appearance5.BackColor = System.Drawing.SystemColors.Control;
		scrollBarLook.Appearance = appearance5;
		scrollBarLook.ShowMinMaxButtons = Infragistics.Win.DefaultableBoolean.True;
		appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
		scrollBarLook.TrackAppearance = appearance6;
		dgProducts.DisplayLayout.ScrollBarLook = scrollBarLook;
		dgProducts.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
		appearance7.BackColor = System.Drawing.SystemColors.Control;
		dgProducts.DisplayLayout.SplitterBarHorizontalAppearance = appearance7;
		appearance8.BackColor = System.Drawing.SystemColors.Control;
		dgProducts.DisplayLayout.SplitterBarVerticalAppearance = appearance8;
		dgProducts.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControlOnLastCell;
		valueList.DisplayStyle = Infragistics.Win.ValueListDisplayStyle.Picture;
		valueListItem.DataValue = "P";
		valueListItem.DisplayText = "Personal";
		valueListItem2.DataValue = "B";
		valueListItem2.DisplayText = "Business";
		valueList.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[2] { valueListItem, valueListItem2 });
		dgProducts.DisplayLayout.ValueLists.AddRange(new Infragistics.Win.ValueList[1] { valueList });
		dgProducts.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
		dgProducts.Dock = System.Windows.Forms.DockStyle.Fill;
		dgProducts.Location = new System.Drawing.Point(0, 0);
		dgProducts.Name = "dgProducts";
		dgProducts.Size = new System.Drawing.Size(1029, 214);
		dgProducts.TabIndex = 1;
		dgProducts.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(DgProductsOnCellDataError);
		txtAccountNumber.Location = new System.Drawing.Point(116, 45);
		txtAccountNumber.MaxLength = 1000;
		txtAccountNumber.Name = "txtAccountNumber";
		txtAccountNumber.ReadOnly = true;
		txtAccountNumber.Size = new System.Drawing.Size(134, 20);
		txtAccountNumber.TabIndex = 6;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(1054, 331);
		base.Controls.Add(txtAccountNumber);
		base.Controls.Add(panel1);
		base.Controls.Add(btnOK);
		base.Controls.Add(btnCancel);
		base.Controls.Add(label2);
		base.Controls.Add(label1);
		base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		base.Name = "BtaPaymentInformationScreen";
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "BTA Payment Information";
		panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)dgProducts).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}

	/// <summary>
	/// Suppresses the grid's own data-error message and keeps the cell in edit mode, so an invalid
	/// entry stays in place for the user to correct.
	/// </summary>
	private void DgProductsOnCellDataError(object sender, CellDataErrorEventArgs cellDataErrorEventArgs)
	{
		cellDataErrorEventArgs.RaiseErrorEvent = false;
		cellDataErrorEventArgs.StayInEditMode = true;
	}
}
}
