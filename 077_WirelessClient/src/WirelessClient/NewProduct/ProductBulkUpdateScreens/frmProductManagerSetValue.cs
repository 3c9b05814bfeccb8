/*
 * Collects the settings for a bulk price change: which price field to change, whether to set,
 * subtract or add, the amount, and whether that amount is in currency or percent. The Load handler
 * fills the choice lists. The two ValueChanged handlers keep the numeric editor's sign rules in
 * step with the chosen field and mode. Callers read the four public properties after the dialog
 * closes, and btnOk or btnCancel supplies the OK or Cancel dialog result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;

namespace WirelessClient.NewProduct.ProductBulkUpdateScreens
{
    public class frmProductManagerSetValue : WirelessBaseForm
    {
        #region "Variables"

        private System.ComponentModel.IContainer components;

        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneRebate;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Its data values are the integer forms of TypeIncrement, added at load and cast back by
        /// SelectedMode.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbMode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSubjectToUpdate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbHowToUpdate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

        #endregion

        #region "Initialization and finalization code"

        public frmProductManagerSetValue()
        {
            InitializeComponent();
        }

        private void frmProductManagerSetValue_Load(object sender, System.EventArgs e)
        {
            if (!this.DesignMode)
            {
                cmbMode.Items.Add((int)TypeIncrement.SET, GetLocalizedString("TypeIncrementSet"));
                cmbMode.Items.Add((int)TypeIncrement.SUB, GetLocalizedString("TypeIncrementSUB"));
                cmbMode.Items.Add((int)TypeIncrement.ADD, GetLocalizedString("TypeIncrementADD"));
            }
            // Selecting a mode fires cmbMode_ValueChanged, which returns early here because no
            // subject is selected yet. The sign rules are first applied when the subject is
            // selected at the end of this handler.
            if (cmbMode.Items.Count != 0) cmbMode.SelectedItem = cmbMode.Items[0];

            //MANAGERS_NEW: La edición de los precios de costo se bloqueara a los perfiles asignados al item
            #region
            if (ApplicationClient.ItemPermission("M026A002S001F001") == wscommon.Accessible.Editable)
                    cmbSubjectToUpdate.Items.Add("Cost", GetLocalizedString("cmbSubjectToUpdate_Cost"));
            #endregion

           
            // Minimum sale price is offered only when Sales.NewDiscountMode is false, and the cast
            // expects that setting to be stored as a bool.
            if (!(bool)Config.GetConfigurationParameter("Sales.NewDiscountMode"))
            {
				cmbSubjectToUpdate.Items.Add("MinSalePrice", GetLocalizedString("cmbSubjectToUpdate_MinSalePrice"));
            }
            // Both defaults are set after the optional items are added, so index 0 is the retail
            // price entry the designer added first.
            cmbHowToUpdate.SelectedIndex = 0;
            cmbSubjectToUpdate.SelectedIndex = 0;
        }

        public TypeIncrement SelectedMode
        {
            // Throws when no mode is selected, because a null value cannot be unboxed to Int32.
            get { return (TypeIncrement)(Int32)cmbMode.Value; }
        }

        public Object ValueToModify
        {
            get { return uneRebate.Value; }
        }

        public string UpdateSubject
        {
            get { return (string)cmbSubjectToUpdate.Value; }
        }
        public string UpdateMode
        {
            get { return (string)cmbHowToUpdate.Value; }
        }

        private void cmbSubjectToUpdate_ValueChanged(object sender, System.EventArgs e)
        {
            if (cmbMode.Value == null)
            {
                return;
            }
            // Negative amounts are allowed only when setting the minimum sale price outright. For
            // example, MinSalePrice with SET accepts -5.00, while ADD on the same subject clamps
            // the lower bound to 0.
            if ((string)cmbSubjectToUpdate.Value == "MinSalePrice" && (TypeIncrement)(Int32)cmbMode.Value == TypeIncrement.SET)
            {
                uneRebate.MaskInput = "-nnnnnnnnn.nn";
                uneRebate.MinValue = Convert.ToDecimal("-999999999.99");
            }
            else
            {
                // Strips any minus sign from the current amount, so -12.5 becomes 12.5, before the
                // minimum is raised to zero.
                uneRebate.Value = (uneRebate.Value).ToString().Replace("-", "");
                uneRebate.MaskInput = "nnnnnnnnn.nn";
                uneRebate.MinValue = 0M;
            }
        }


        private void cmbMode_ValueChanged(object sender, System.EventArgs e)
        {
            if (cmbSubjectToUpdate.Value == null)
            {
                return;
            }
            // Applies the same rule as cmbSubjectToUpdate_ValueChanged, so the editor's limits
            // match whichever combo changed last.
            if ((string)cmbSubjectToUpdate.Value == "MinSalePrice" && (TypeIncrement)(Int32)cmbMode.Value == TypeIncrement.SET)
            {
                uneRebate.MaskInput = "-nnnnnnnnn.nn";
                uneRebate.MinValue = Convert.ToDecimal("-999999999.99");
            }
            else
            {
                uneRebate.Value = (uneRebate.Value).ToString().Replace("-", "");
                uneRebate.MaskInput = "nnnnnnnnn.nn";
                uneRebate.MinValue = 0M;
            }
        }

        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

       
        /// <summary>
        /// The editor starts out accepting negative values, and the ValueChanged handlers narrow
        /// this once a subject and a mode are both selected.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.uneRebate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cmbMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbSubjectToUpdate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.cmbHowToUpdate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRebate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubjectToUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHowToUpdate)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(3, 282);
            this.btnAccept.Size = new System.Drawing.Size(17, 16);
            // 
            // uneRebate
            // 
            this.uneRebate.Location = new System.Drawing.Point(186, 47);
            this.uneRebate.MaskInput = "-nnnnnnnnn.nn";
            this.uneRebate.MaxValue = 999999999.99;
            this.uneRebate.MinValue = -999999999.99;
            this.uneRebate.Name = "uneRebate";
            this.uneRebate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRebate.Size = new System.Drawing.Size(89, 21);
            this.uneRebate.TabIndex = 3;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox4.Location = new System.Drawing.Point(7, 79);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(328, 7);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(180, 94);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "Ok";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 94);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "Cancel";
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbMode.Location = new System.Drawing.Point(92, 48);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(88, 21);
            this.cmbMode.TabIndex = 16;
            this.cmbMode.ValueChanged += new System.EventHandler(this.cmbMode_ValueChanged);
            // 
            // cmbSubjectToUpdate
            // 
            this.cmbSubjectToUpdate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            valueListItem3.DataValue = "RetailSalePrice";
            valueListItem3.DisplayText = "Retail Price";
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            valueListItem4.DataValue = "MinSalePrice";
            valueListItem4.DisplayText = "Min Price";
            this.cmbSubjectToUpdate.Items.Add(valueListItem3);
            this.cmbSubjectToUpdate.Location = new System.Drawing.Point(92, 6);
            this.cmbSubjectToUpdate.Name = "cmbSubjectToUpdate";
            this.cmbSubjectToUpdate.Size = new System.Drawing.Size(243, 21);
            this.cmbSubjectToUpdate.TabIndex = 17;
            this.cmbSubjectToUpdate.ValueChanged += new System.EventHandler(this.cmbSubjectToUpdate_ValueChanged);
            // 
            // ultraLabel1
            // 
            appearance1.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(3, 10);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel1.TabIndex = 18;
            this.ultraLabel1.Text = "Select:";
            // 
            // cmbHowToUpdate
            // 
            this.cmbHowToUpdate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            valueListItem1.DataValue = "$";
            valueListItem1.DisplayText = "$";
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            valueListItem2.DataValue = "%";
            valueListItem2.DisplayText = "%";
            this.cmbHowToUpdate.Items.Add(valueListItem1);
            this.cmbHowToUpdate.Items.Add(valueListItem2);
            this.cmbHowToUpdate.Location = new System.Drawing.Point(281, 48);
            this.cmbHowToUpdate.Name = "cmbHowToUpdate";
            this.cmbHowToUpdate.Size = new System.Drawing.Size(54, 21);
            this.cmbHowToUpdate.TabIndex = 19;
            // 
            // ultraLabel2
            // 
            appearance3.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraLabel2.Appearance = appearance3;
            this.ultraLabel2.Location = new System.Drawing.Point(3, 51);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(83, 14);
            this.ultraLabel2.TabIndex = 20;
            this.ultraLabel2.Text = "Set Value:";
            // 
            // frmProductManagerSetValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 129);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.cmbHowToUpdate);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.cmbSubjectToUpdate);
            this.Controls.Add(this.cmbMode);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.uneRebate);
            this.MaximumSize = new System.Drawing.Size(350, 156);
            this.MinimumSize = new System.Drawing.Size(350, 156);
            this.Name = "frmProductManagerSetValue";
            this.ShowInTaskbar = false;
            this.Text = "Pricing Update Mode - Set Value";
            this.Load += new System.EventHandler(this.frmProductManagerSetValue_Load);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            this.Controls.SetChildIndex(this.uneRebate, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.groupBox4, 0);
            this.Controls.SetChildIndex(this.cmbMode, 0);
            this.Controls.SetChildIndex(this.cmbSubjectToUpdate, 0);
            this.Controls.SetChildIndex(this.ultraLabel1, 0);
            this.Controls.SetChildIndex(this.cmbHowToUpdate, 0);
            this.Controls.SetChildIndex(this.ultraLabel2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRebate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSubjectToUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbHowToUpdate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
