/*
 * Shows customer payment options on a configuration property page and ties each control to a
 * "Customer." configuration key. The constructor only builds the controls; Init then fills the
 * check-acceptance list, registers five bindings and refreshes the context, so Init must run
 * before the page shows stored values. The two credit-limit editors share one handler that resets
 * rejected input to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Windows.Controls;

namespace wireless.configuration.uip.Customer
{
  public class CustomerPaymentSettings : cfg.uip.common.ConfigurationPropertyPage
  {
    #region fields

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.GroupBox grbCreditLimit;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.GroupBox grbAcceptChecks;
    private ComboBox cmbAcceptChecks;
    private Label label2;
    private NorneMex.MaskedTextBox maskedTextBox2;
    private NorneMex.MaskedTextBox maskedTextBox1;
    private CheckBox chbxUseCreditLimit;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor mtbDefaultAccountLimit;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor mtbMaximumAccountLimit;
    private Label label1;
    private Label label5;
    private CheckBox chbxAllowRefundsFromStoreAccount;

    /// <summary>
    /// Holds ComboItem entries for cmbAcceptChecks, where the key is the stored setting value and
    /// the value is the text shown; Init adds to this list.
    /// </summary>
    private ArrayList _comboAcceptChecksSources = new ArrayList();

    #endregion fields

    public CustomerPaymentSettings()
    {
      InitializeComponent();
    }

    public override void Init(wireless.exchange.Configuration.ConfigurationEnvironment environment)
    {
      base.Init(environment);
      // Only the display text is localized; the untranslated key is what the SelectedValue binding
      // writes to Customer.DefaultAcceptChecks.
      _comboAcceptChecksSources.AddRange(new ComboItem[]
      {
        new ComboItem("Default Accept Checks", base.GetLocalizedString("Default Accept Checks")),         
        new ComboItem("Default Do Not Accept Checks", base.GetLocalizedString("Default Do Not Accept Checks"))
      });

      // The data source and members are set before the bindings, so the SelectedValue binding has
      // items to match against.
      cmbAcceptChecks.DataSource = _comboAcceptChecksSources;
      cmbAcceptChecks.DisplayMember = "value";
      cmbAcceptChecks.ValueMember = "key";

      base.ConfigurationContext.AddBinding(chbxUseCreditLimit, "Checked",
                                           "Customer.StoreAccountCapability");
      base.ConfigurationContext.AddBinding(cmbAcceptChecks, "SelectedValue",
                                               "Customer.DefaultAcceptChecks");
      base.ConfigurationContext.AddBinding(mtbDefaultAccountLimit, "Value",
                                               "Customer.DefaultAccountLimit");
      base.ConfigurationContext.AddBinding(mtbMaximumAccountLimit, "Value",
                                               "Customer.MaximumAccountLimit");
      base.ConfigurationContext.AddBinding(chbxAllowRefundsFromStoreAccount, "Checked",
                                         "Customer.AllowRefundsFromStoreAccount");

      // Refresh comes after every binding is registered, so it covers all five controls.
      base.ConfigurationContext.Refresh();
    }

    /// <summary>
    /// The mask allows nine digits while MaxValue is 99999999, so an entry like 123456789 is out of
    /// range; this handler lets focus leave and sets that editor to 0.
    /// </summary>
    private void AccountLimit_ValidationError(object sender, Infragistics.Win.UltraWinEditors.ValidationErrorEventArgs e)
    {
      e.RetainFocus = false;
      Infragistics.Win.UltraWinEditors.UltraNumericEditor editor = sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
      if (editor != null)
      {
        editor.Value = 0;
      }
    }
    #region designer stuff


    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
      this.grbCreditLimit = new System.Windows.Forms.GroupBox();
      this.mtbMaximumAccountLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.mtbDefaultAccountLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.label4 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.maskedTextBox1 = new NorneMex.MaskedTextBox();
      this.maskedTextBox2 = new NorneMex.MaskedTextBox();
      this.grbAcceptChecks = new System.Windows.Forms.GroupBox();
      this.cmbAcceptChecks = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.chbxUseCreditLimit = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.chbxAllowRefundsFromStoreAccount = new System.Windows.Forms.CheckBox();
      this.grbCreditLimit.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mtbMaximumAccountLimit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mtbDefaultAccountLimit)).BeginInit();
      this.grbAcceptChecks.SuspendLayout();
      this.SuspendLayout();
      // 
      // grbCreditLimit
      // 
      this.grbCreditLimit.Controls.Add(this.mtbMaximumAccountLimit);
      this.grbCreditLimit.Controls.Add(this.mtbDefaultAccountLimit);
      this.grbCreditLimit.Controls.Add(this.label4);
      this.grbCreditLimit.Controls.Add(this.label3);
      this.grbCreditLimit.Controls.Add(this.maskedTextBox1);
      this.grbCreditLimit.Controls.Add(this.maskedTextBox2);
      this.grbCreditLimit.Dock = System.Windows.Forms.DockStyle.Top;
      this.grbCreditLimit.Location = new System.Drawing.Point(0, 56);
      this.grbCreditLimit.Name = "grbCreditLimit";
      this.grbCreditLimit.Size = new System.Drawing.Size(531, 78);
      this.grbCreditLimit.TabIndex = 3;
      this.grbCreditLimit.TabStop = false;
      this.grbCreditLimit.Text = "Credit Limit";
      // 
      // mtbMaximumAccountLimit
      // 
      this.mtbMaximumAccountLimit.Location = new System.Drawing.Point(211, 46);
      this.mtbMaximumAccountLimit.MaskInput = "nnnnnnnnn";
      this.mtbMaximumAccountLimit.MaxValue = 99999999;
      this.mtbMaximumAccountLimit.MinValue = 0;
      this.mtbMaximumAccountLimit.Name = "mtbMaximumAccountLimit";
      this.mtbMaximumAccountLimit.NullText = "0";
      this.mtbMaximumAccountLimit.PromptChar = ' ';
      this.mtbMaximumAccountLimit.Size = new System.Drawing.Size(126, 21);
      this.mtbMaximumAccountLimit.SpinIncrement = 1;
      this.mtbMaximumAccountLimit.TabIndex = 3;
      this.mtbMaximumAccountLimit.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.AccountLimit_ValidationError);
      // 
      // mtbDefaultAccountLimit
      // 
      this.mtbDefaultAccountLimit.Location = new System.Drawing.Point(211, 18);
      this.mtbDefaultAccountLimit.MaskInput = "nnnnnnnnn";
      this.mtbDefaultAccountLimit.MaxValue = 99999999;
      this.mtbDefaultAccountLimit.MinValue = 0;
      this.mtbDefaultAccountLimit.Name = "mtbDefaultAccountLimit";
      this.mtbDefaultAccountLimit.NullText = "0";
      this.mtbDefaultAccountLimit.PromptChar = ' ';
      this.mtbDefaultAccountLimit.Size = new System.Drawing.Size(126, 21);
      this.mtbDefaultAccountLimit.SpinIncrement = 1;
      this.mtbDefaultAccountLimit.TabIndex = 2;
      this.mtbDefaultAccountLimit.ValidationError += new Infragistics.Win.UltraWinEditors.UltraNumericEditorBase.ValidationErrorEventHandler(this.AccountLimit_ValidationError);
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(12, 46);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(169, 18);
      this.label4.TabIndex = 0;
      this.label4.Text = "Maximum customer credit limit:";
      // 
      // label3
      // 
      this.label3.Location = new System.Drawing.Point(12, 21);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(169, 18);
      this.label3.TabIndex = 0;
      this.label3.Text = "Default customer credit limit:";
      // 
      // maskedTextBox1
      // 
      this.maskedTextBox1.Currency = null;
      this.maskedTextBox1.Location = new System.Drawing.Point(211, 19);
      this.maskedTextBox1.Masked = NorneMex.Mask.NumericMask;
      this.maskedTextBox1.Name = "maskedTextBox1";
      this.maskedTextBox1.Size = new System.Drawing.Size(126, 20);
      this.maskedTextBox1.TabIndex = 1;
      // 
      // maskedTextBox2
      // 
      this.maskedTextBox2.Currency = null;
      this.maskedTextBox2.Location = new System.Drawing.Point(211, 46);
      this.maskedTextBox2.Masked = NorneMex.Mask.NumericMask;
      this.maskedTextBox2.Name = "maskedTextBox2";
      this.maskedTextBox2.Size = new System.Drawing.Size(126, 20);
      this.maskedTextBox2.TabIndex = 1;
      // 
      // grbAcceptChecks
      // 
      this.grbAcceptChecks.Controls.Add(this.cmbAcceptChecks);
      this.grbAcceptChecks.Controls.Add(this.label2);
      this.grbAcceptChecks.Dock = System.Windows.Forms.DockStyle.Top;
      this.grbAcceptChecks.Location = new System.Drawing.Point(0, 0);
      this.grbAcceptChecks.Name = "grbAcceptChecks";
      this.grbAcceptChecks.Size = new System.Drawing.Size(531, 56);
      this.grbAcceptChecks.TabIndex = 2;
      this.grbAcceptChecks.TabStop = false;
      this.grbAcceptChecks.Text = "Accept Checks";
      // 
      // cmbAcceptChecks
      // 
      this.cmbAcceptChecks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbAcceptChecks.Location = new System.Drawing.Point(139, 21);
      this.cmbAcceptChecks.Name = "cmbAcceptChecks";
      this.cmbAcceptChecks.Size = new System.Drawing.Size(365, 21);
      this.cmbAcceptChecks.TabIndex = 0;
      // 
      // label2
      // 
      this.label2.AutoEllipsis = true;
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(12, 24);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(120, 13);
      this.label2.TabIndex = 0;
      this.label2.Text = "Default Accept Checks:";
      // 
      // chbxUseCreditLimit
      // 
      this.chbxUseCreditLimit.AutoSize = true;
      this.chbxUseCreditLimit.Location = new System.Drawing.Point(15, 141);
      this.chbxUseCreditLimit.Name = "chbxUseCreditLimit";
      this.chbxUseCreditLimit.Size = new System.Drawing.Size(181, 17);
      this.chbxUseCreditLimit.TabIndex = 4;
      this.chbxUseCreditLimit.Text = "Use Store Account in Web POS:";
      this.chbxUseCreditLimit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.chbxUseCreditLimit.UseVisualStyleBackColor = true;
      this.chbxUseCreditLimit.CheckedChanged += new System.EventHandler(this.chbxUseCreditLimit_CheckedChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(36, 165);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(149, 13);
      this.label1.TabIndex = 6;
      this.label1.Text = "• Store Account Management";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(36, 181);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(148, 13);
      this.label5.TabIndex = 7;
      this.label5.Text = "• Store Account Tender Type";
      // 
      // chbxAllowRefundsFromStoreAccount
      // 
      this.chbxAllowRefundsFromStoreAccount.AutoSize = true;
      this.chbxAllowRefundsFromStoreAccount.Location = new System.Drawing.Point(15, 208);
      this.chbxAllowRefundsFromStoreAccount.Name = "chbxAllowRefundsFromStoreAccount";
      this.chbxAllowRefundsFromStoreAccount.Size = new System.Drawing.Size(246, 17);
      this.chbxAllowRefundsFromStoreAccount.TabIndex = 8;
      this.chbxAllowRefundsFromStoreAccount.Text = "Allow refunds to customers from Store Account";
      this.chbxAllowRefundsFromStoreAccount.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
      this.chbxAllowRefundsFromStoreAccount.UseVisualStyleBackColor = true;
      // 
      // CustomerPaymentSettings
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.chbxAllowRefundsFromStoreAccount);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.chbxUseCreditLimit);
      this.Controls.Add(this.grbCreditLimit);
      this.Controls.Add(this.grbAcceptChecks);
      this.Name = "CustomerPaymentSettings";
      this.Size = new System.Drawing.Size(531, 312);
      this.grbCreditLimit.ResumeLayout(false);
      this.grbCreditLimit.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mtbMaximumAccountLimit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mtbDefaultAccountLimit)).EndInit();
      this.grbAcceptChecks.ResumeLayout(false);
      this.grbAcceptChecks.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion designer stuff

    private void chbxUseCreditLimit_CheckedChanged(object sender, EventArgs e)
    {

    }
  }
}
