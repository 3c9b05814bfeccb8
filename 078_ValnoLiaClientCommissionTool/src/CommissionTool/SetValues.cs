/*
 * Modal dialog that collects one numeric value, an operation chosen from SET, SUB or ADD, optional
 * rebate start and end dates, and an optional product type text. Before showing it, the caller
 * sets ModeForms, ShowProductType and ProductTypeWithoutCommisions, which change which controls
 * are enabled or visible and the form height. After it closes, the caller reads NewValue,
 * IncrementBehavior, RebateStart, RebateEnd and the Checked properties. Each checkbox enables its
 * paired editors through its CheckedChanged handler. Ok closes with DialogResult.OK unless both
 * dates are set and the start is after the end, and Activated focuses the first enabled editor.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinEditors;

using WW.Common.Data;
using WirelessClient;
using MelreVex.Wireless.Client;

#endregion

namespace ValnoLia.Client.CommissionTool.CommissionTool
{
    public class SetValues : WirelessBaseForm
    {
        #region Variables

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmbMode;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneRebate;
        private System.Windows.Forms.CheckBox chbRebate;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteStart;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor udteEnd;
        private System.Windows.Forms.CheckBox chbEnd;
        private System.Windows.Forms.CheckBox chbStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Backing field for ModeForms; only the ModeForms setter writes it.
        /// </summary>
        private Mode _mode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor edProductType;
        private System.Windows.Forms.Label lbProductType;
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.GroupBox grProductType;
        /// <summary>
        /// Backing fields for ShowProductType and ProductTypeWithoutCommisions; assigning through
        /// those properties also changes the controls, while writing the fields directly does not.
        /// </summary>
        private bool showProductType = false;
        private bool productTypeWithoutCommisions = false;
        #endregion

        #region Constructors

        public SetValues()
        {
            InitializeComponent();

        }
        #endregion

        #region Properties

        public decimal NewValue
        {
            get
            {
                // Converts the editor's double value; Convert.ToDecimal returns 0 when the editor
                // holds null.
                return Convert.ToDecimal(uneRebate.Value);
            }
        }

        public string ProductTypeValue
        {
            get { return edProductType.Text; }
        }

        public bool ShowProductType
        {
            get { return showProductType; }
            // When shown, the product-type box moves up to the start-date box's position (Top 65)
            // and the form becomes 180 high. ModeForms also sets Height, so whichever of the two
            // properties is assigned last decides the final height.
            set
            {
                this.showProductType = value;
                this.grProductType.Visible = value;
                if (value)
                {
                    this.grProductType.Top = this.groupBox2.Top;
                    this.Height = 180;
                    this.udteStart.Enabled = true;
                }
            } 
        }

        public bool ProductTypeWithoutCommisions
        {
            get { return productTypeWithoutCommisions; }
            set
            {
                this.productTypeWithoutCommisions = value;
                // Disables the whole value group: the rebate checkbox, the operation combo and the
                // numeric editor together.
                groupBox1.Enabled = !value;
            }
        }
        public object RebateStart
        {
            get
            {
                // Maps an empty date editor to DBNull.Value so the result can be stored directly
                // in a data column; otherwise the editor's value is returned unchanged.
                if (udteStart.Value == null)
                    return System.DBNull.Value;

                return udteStart.Value;
            }
        }
        public object RebateEnd
        {
            get
            {
                if (udteEnd.Value == null)
                    return System.DBNull.Value;
                
                return udteEnd.Value;
            }
        }
        public Mode ModeForms
        {
            get
            {
                return this._mode;
            }
            set
            {
                // Commission mode hides the start checkbox and disables the rebate, start and end
                // checkboxes. chbRebate keeps its checked state, though, so the value editor and
                // combo stay enabled by default. Rebate mode sets the height to 244 and enables
                // all three checkboxes.
                if (value == Mode.Commission)
                {
                    this.Height = 140;
                    this.chbRebate.Enabled = false;
                    this.chbStart.Visible = false;
                    this.chbRebate.Text  = GetLocalizedString("chbRebate_Commissions");
                    this.chbStart.Enabled = false;
                    this.chbEnd.Enabled = false;
                }
                else
                {
                    this.Height = 244;
                    this.chbRebate.Enabled = true;
                    this.chbStart.Visible = true;
                    this.chbRebate.Text =GetLocalizedString("chbRebate_EquipRebate");
                    this.chbStart.Enabled = true;
                    this.chbEnd.Enabled = true;
                }
                this._mode = value;
            }
        }
        public TypeIncrement IncrementBehavior
        {
            get
            {
                // Throws when no item is selected; SetValues_Load selects the first item, so after
                // loading this returns SET unless the user picks another.
                if (cmbMode.SelectedItem == null)
                    throw new System.NotImplementedException();
                // Casts the selected item's Tag back to the enum; SetValues_Load builds each item
                // with its TypeIncrement as the last argument.
                return (TypeIncrement)((ComboItem)cmbMode.SelectedItem).Tag;
            }
        }
        public bool EnableRebate
        {
            get
            {
                return chbRebate.Enabled;
            }
            set
            {
                chbRebate.Enabled = value;
            }
        }
        public bool CheckedRebate
        {
            get
            {
                return chbRebate.Checked;
            }
            set
            {
                chbRebate.Checked = value;
            }
        }
        public bool CheckedStart
        {
            get
            {
                return chbStart.Checked;
            }
            set
            {
                chbStart.Checked = value;
            }
        }
        public bool CheckedEnd
        {
            get
            {
                return chbEnd.Checked;
            }
            set
            {
                chbEnd.Checked = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Lowers the editor's minimum from 0 to -999999999.99 and adds a sign to the mask, so a
        /// value such as -12.50 can be typed; call before the user edits the value.
        /// </summary>
        internal void SetAllowNegative()
        {
            this.uneRebate.MaskInput = "-nnnnnnnnn.nn";
            this.uneRebate.MinValue = -999999999.99;
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.cmbMode = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uneRebate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.chbRebate = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chbEnd = new System.Windows.Forms.CheckBox();
            this.udteEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.udteStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.chbStart = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grProductType = new System.Windows.Forms.GroupBox();
            this.edProductType = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbProductType = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneRebate)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteStart)).BeginInit();
            this.panel1.SuspendLayout();
            this.grProductType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edProductType)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbMode
            // 
            this.cmbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMode.Location = new System.Drawing.Point(12, 24);
            this.cmbMode.Name = "cmbMode";
            this.cmbMode.Size = new System.Drawing.Size(68, 21);
            this.cmbMode.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbMode);
            this.groupBox1.Controls.Add(this.uneRebate);
            this.groupBox1.Controls.Add(this.chbRebate);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(248, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // uneRebate
            // 
            this.uneRebate.Location = new System.Drawing.Point(92, 24);
            this.uneRebate.MaskInput = "nnnnnnnnn.nn";
            this.uneRebate.MaxValue = 999999999.99D;
            this.uneRebate.MinValue = 0;
            this.uneRebate.Name = "uneRebate";
            this.uneRebate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRebate.Size = new System.Drawing.Size(148, 21);
            this.uneRebate.TabIndex = 1;
            // 
            // chbRebate
            // 
            this.chbRebate.Checked = true;
            this.chbRebate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbRebate.Location = new System.Drawing.Point(12, -4);
            this.chbRebate.Name = "chbRebate";
            this.chbRebate.Size = new System.Drawing.Size(120, 24);
            this.chbRebate.TabIndex = 0;
            this.chbRebate.Text = "Equipment Rebate:";
            this.chbRebate.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chbEnd);
            this.groupBox3.Controls.Add(this.udteEnd);
            this.groupBox3.Location = new System.Drawing.Point(8, 120);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(248, 48);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // chbEnd
            // 
            this.chbEnd.Location = new System.Drawing.Point(12, -4);
            this.chbEnd.Name = "chbEnd";
            this.chbEnd.Size = new System.Drawing.Size(116, 24);
            this.chbEnd.TabIndex = 0;
            this.chbEnd.Text = "Rebate End:";
            this.chbEnd.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // udteEnd
            // 
            this.udteEnd.Enabled = false;
            this.udteEnd.Location = new System.Drawing.Point(92, 20);
            this.udteEnd.Name = "udteEnd";
            this.udteEnd.Size = new System.Drawing.Size(148, 21);
            this.udteEnd.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.udteStart);
            this.groupBox2.Controls.Add(this.chbStart);
            this.groupBox2.Location = new System.Drawing.Point(8, 65);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(248, 48);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // udteStart
            // 
            this.udteStart.Enabled = false;
            this.udteStart.Location = new System.Drawing.Point(92, 20);
            this.udteStart.Name = "udteStart";
            this.udteStart.Size = new System.Drawing.Size(148, 21);
            this.udteStart.TabIndex = 1;
            // 
            // chbStart
            // 
            this.chbStart.Location = new System.Drawing.Point(6, -5);
            this.chbStart.Name = "chbStart";
            this.chbStart.Size = new System.Drawing.Size(116, 24);
            this.chbStart.TabIndex = 0;
            this.chbStart.Text = "Rebate Start:";
            this.chbStart.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.grProductType);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(264, 265);
            this.panel1.TabIndex = 0;
            // 
            // grProductType
            // 
            this.grProductType.Controls.Add(this.edProductType);
            this.grProductType.Controls.Add(this.lbProductType);
            this.grProductType.Location = new System.Drawing.Point(7, 183);
            this.grProductType.Name = "grProductType";
            this.grProductType.Size = new System.Drawing.Size(248, 48);
            this.grProductType.TabIndex = 14;
            this.grProductType.TabStop = false;
            // 
            // edProductType
            // 
            this.edProductType.Location = new System.Drawing.Point(93, 19);
            this.edProductType.MaxLength = 50;
            this.edProductType.Name = "edProductType";
            this.edProductType.Size = new System.Drawing.Size(148, 21);
            this.edProductType.TabIndex = 4;
            // 
            // lbProductType
            // 
            this.lbProductType.AutoSize = true;
            this.lbProductType.Location = new System.Drawing.Point(16, 22);
            this.lbProductType.Name = "lbProductType";
            this.lbProductType.Size = new System.Drawing.Size(74, 13);
            this.lbProductType.TabIndex = 13;
            this.lbProductType.Text = "Product Type:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(192, 275);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(112, 275);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // SetValues
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(272, 305);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SetValues";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Value";
            this.Load += new System.EventHandler(this.SetValues_Load);
            this.Activated += new System.EventHandler(this.SetValues_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneRebate)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteEnd)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udteStart)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grProductType.ResumeLayout(false);
            this.grProductType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edProductType)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Events

        /// <summary>
        /// The start and end date editors begin disabled and follow their checkboxes from then on.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            udteStart.Enabled = ((System.Windows.Forms.CheckBox)sender).Checked;
        }
        private void checkBox3_CheckedChanged(object sender, System.EventArgs e)
        {
            udteEnd.Enabled = ((System.Windows.Forms.CheckBox)sender).Checked;
        }
        private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the operation combo and the value editor enabled together with the rebate
            // checkbox; chbRebate starts checked, so both begin enabled.
            cmbMode.Enabled = uneRebate.Enabled = ((System.Windows.Forms.CheckBox)sender).Checked;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Dates are compared only when both boxes are checked and both editors hold DateTime
            // values; in any other case the dialog closes without a date check.
            if ((CheckedStart) && 
                (RebateStart is System.DateTime) && 
                (CheckedEnd) && (RebateEnd is System.DateTime))
            {
                // A start after the end, such as start on the 10th and end on the 5th, shows the
                // message and returns, leaving the dialog open; equal dates pass.
                if (CDataSetUtils.ConvertToDateNow(RebateStart) > CDataSetUtils.ConvertToDateNow(RebateEnd))
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.RBT_STARTDATE_AFTER_ENDDATE),
                                    ResManager.GetString(ResourceMessage.CONFIRMATION));
                    return;
                }
            }
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void SetValues_Load(object sender, System.EventArgs e)
        {
            // Items are added in SET, SUB, ADD order, so selecting index 0 below makes SET the
            // default choice.
            this.cmbMode.Items.Add(new ComboItem(
                (int)TypeIncrement.SET,
                GetLocalizedString("cmbMode_SET"),
                TypeIncrement.SET
                ));
            this.cmbMode.Items.Add(new ComboItem(
                (int)TypeIncrement.SUB,
                GetLocalizedString("cmbMode_SUB"),
                TypeIncrement.SUB
                ));
            this.cmbMode.Items.Add(new ComboItem(
                (int)TypeIncrement.ADD,
                GetLocalizedString("cmbMode_ADD"),
                TypeIncrement.ADD
                ));
            if (cmbMode.Items.Count > 0)
            {
                cmbMode.SelectedItem = cmbMode.Items[0];
            }
        }

        private void SetValues_Activated(object sender, System.EventArgs e)
        {
            // Focuses the first enabled editor in the order value, start date, end date; when none
            // is enabled, focus stays where it was.
            if (this.uneRebate.Enabled)
            {
                this.uneRebate.Focus();
            }
            else if (this.udteStart.Enabled)
            {
                this.udteStart.Focus();
            }
            else if (this.udteEnd.Enabled)
            {
                this.udteEnd.Focus();
            }
        }
        #endregion

        #endregion

    }

    #region Delegates

    public delegate void ItemCheckedHandler(object sender, System.EventArgs e);

    #endregion
}
