/*
 * Shows a fixed-size yes/no dialog that asks whether to delete two linked grid rows together, and
 * fills a two-row table from the product row and the SIM row passed in. A constructor stores the
 * rows, and records whether serial rows were also given. The Load handler then reads the ProductID
 * and UPC cells, a description column chosen by a configuration flag, and Serial1 from the serial
 * rows when there are any. Yes and No set DialogResult and close the form, so callers read the
 * answer from the form's DialogResult.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using ValnoLia.Documents.UI.Core;

using Infragistics.Win.UltraWinGrid;

namespace ValnoLia.Documents.UI.Components.Document.Control.Grid.Forms
{
    public class DeletionConfirmationForm : FormBase
    {
        private Infragistics.Win.Misc.UltraButton buttonYes;
        private Infragistics.Win.Misc.UltraButton buttonNo;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        private Infragistics.Win.Misc.UltraLabel labelExplanation;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pictureBoxIconQuestion;
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel;
        private Infragistics.Win.Misc.UltraLabel labelProductIDProduct;
        private Infragistics.Win.Misc.UltraLabel labelProductIDSIM;
        private Infragistics.Win.Misc.UltraLabel labelProductSerial;
        private Infragistics.Win.Misc.UltraLabel labelProductName;
        private Infragistics.Win.Misc.UltraLabel labelSIMName;
        private Infragistics.Win.Misc.UltraLabel labelSIMSerial;
        /// <summary>
        /// productRow and simRow supply the ID, UPC and description labels, while the two serial
        /// rows are read only when showSerial is true.
        /// </summary>
        private UltraGridRow productRow;
        private UltraGridRow simRow;
        private UltraGridRow productSerialRow;
        private UltraGridRow simSerialRow;
        private bool showSerial;
        private Infragistics.Win.Misc.UltraLabel labelProductUPC;
        private Infragistics.Win.Misc.UltraLabel labelSIMUPC;

        /// <summary>
        /// Only builds the controls and stores no rows.
        /// </summary>
        public DeletionConfirmationForm()
        {
            InitializeComponent();
        }

        public DeletionConfirmationForm(UltraGridRow ProductRow, UltraGridRow SIMRow)
        {
            InitializeComponent();

            MdiParent = null;
            productRow = ProductRow;
            simRow = SIMRow;
            // With showSerial false, Load hides the serial labels and drops the fourth table
            // column.
            showSerial = false;
        }

        public DeletionConfirmationForm(UltraGridRow ProductRow, UltraGridRow SIMRow, UltraGridRow ProductSerialRow, UltraGridRow SIMSerialRow)
        {
            InitializeComponent();

            MdiParent = null;
            productRow = ProductRow;
            simRow = SIMRow;
            productSerialRow = ProductSerialRow;
            simSerialRow = SIMSerialRow;
            showSerial = true;
        }

        /// <summary>
        /// Each label has a fixed designer size, so switching AutoSize off and back on makes it fit
        /// the text set in Load.
        /// </summary>
        private void ResetLabelSize(Infragistics.Win.Misc.UltraLabel LabelControl)
        {
            LabelControl.AutoSize = false;
            LabelControl.AutoSize = true;
        }

        private void buttonYes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void buttonNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void DeletionConfirmationForm_Load(object sender, EventArgs e)
        {
            try
            {
                pictureBoxIconQuestion.Image = SystemIcons.Question.ToBitmap();

                labelProductIDProduct.Text = productRow.Cells["ProductID"].Value.ToString();
                labelProductIDSIM.Text = simRow.Cells["ProductID"].Value.ToString();

                labelProductUPC.Text = productRow.Cells["UPC"].Value.ToString();
                labelSIMUPC.Text = simRow.Cells["UPC"].Value.ToString();

                // The Documents.FullDescription flag picks the column for both rows: true reads
                // FullDescription, and false reads ShortDescription.
                if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription"))
                {
                    labelProductName.Text = productRow.Cells["FullDescription"].Value.ToString();
                }
                else
                {
                    labelProductName.Text = productRow.Cells["ShortDescription"].Value.ToString();
                }

                if (WorkspaceCore.GetConfigurationParameterBool("Documents.FullDescription"))
                {
                    labelSIMName.Text = simRow.Cells["FullDescription"].Value.ToString();
                }
                else
                {
                    labelSIMName.Text = simRow.Cells["ShortDescription"].Value.ToString();
                }

                // Serial1 is taken from the separate serial rows, not from productRow or simRow.
                if (showSerial)
                {
                    labelProductSerial.Text = productSerialRow.Cells["Serial1"].Value.ToString();
                    labelSIMSerial.Text = simSerialRow.Cells["Serial1"].Value.ToString();
                }
                else
                {
                    labelSIMSerial.Visible = labelProductSerial.Visible = false;
                    // The serial labels sit in zero-based column 3, so cutting ColumnCount from 4
                    // to 3 removes that column from the table.
                    tableLayoutPanel.ColumnCount = 3;
                }

                ResetLabelSize(labelProductIDProduct);
                ResetLabelSize(labelProductIDSIM);

                ResetLabelSize(labelProductName);
                ResetLabelSize(labelSIMName);

                ResetLabelSize(labelProductSerial);
                ResetLabelSize(labelSIMSerial);

                ResetLabelSize(labelProductUPC);
                ResetLabelSize(labelSIMUPC);

                // Centers the auto-sizing table horizontally: a form width of 485 and a table
                // width of 443 give Left = 242 - 221 = 21.
                tableLayoutPanel.Left = Width / 2 - tableLayoutPanel.Width / 2;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer components container only when disposing is true, then hands off
        /// to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and hooks up the click and Load handlers. Equal
        /// minimum and maximum sizes of 485 by 210 keep the form from being resized.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeletionConfirmationForm));
            this.buttonYes = new Infragistics.Win.Misc.UltraButton();
            this.buttonNo = new Infragistics.Win.Misc.UltraButton();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
            this.pictureBoxIconQuestion = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.labelSIMUPC = new Infragistics.Win.Misc.UltraLabel();
            this.labelProductUPC = new Infragistics.Win.Misc.UltraLabel();
            this.labelProductSerial = new Infragistics.Win.Misc.UltraLabel();
            this.labelProductName = new Infragistics.Win.Misc.UltraLabel();
            this.labelProductIDProduct = new Infragistics.Win.Misc.UltraLabel();
            this.labelProductIDSIM = new Infragistics.Win.Misc.UltraLabel();
            this.labelSIMName = new Infragistics.Win.Misc.UltraLabel();
            this.labelSIMSerial = new Infragistics.Win.Misc.UltraLabel();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonYes
            // 
            this.buttonYes.Location = new System.Drawing.Point(160, 142);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 0;
            this.buttonYes.Text = "&Yes";
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            // 
            // buttonNo
            // 
            this.buttonNo.Location = new System.Drawing.Point(241, 142);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 1;
            this.buttonNo.Text = "&No";
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            // 
            // labelLine
            // 
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Location = new System.Drawing.Point(-1, 135);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(482, 2);
            this.labelLine.TabIndex = 7;
            // 
            // labelCaption
            // 
            appearance.FontData.BoldAsString = "True";
            this.labelCaption.Appearance = appearance;
            this.labelCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCaption.Location = new System.Drawing.Point(64, 12);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(369, 29);
            this.labelCaption.TabIndex = 5;
            this.labelCaption.Text = "The product is linked. Do you want to delete linked products?";
            // 
            // labelExplanation
            // 
            this.labelExplanation.Location = new System.Drawing.Point(64, 51);
            this.labelExplanation.Name = "labelExplanation";
            this.labelExplanation.Size = new System.Drawing.Size(417, 24);
            this.labelExplanation.TabIndex = 6;
            this.labelExplanation.Text = "Linked items can be deleted only together. Do you want to delete two products?";
            // 
            // pictureBoxIconQuestion
            // 
            this.pictureBoxIconQuestion.BorderShadowColor = System.Drawing.Color.Empty;
            this.pictureBoxIconQuestion.Image = ((object)(resources.GetObject("pictureBoxIconQuestion.Image")));
            this.pictureBoxIconQuestion.Location = new System.Drawing.Point(12, 6);
            this.pictureBoxIconQuestion.Name = "pictureBoxIconQuestion";
            this.pictureBoxIconQuestion.Size = new System.Drawing.Size(46, 39);
            this.pictureBoxIconQuestion.TabIndex = 4;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.labelSIMUPC, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelProductUPC, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelProductSerial, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.labelProductName, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.labelProductIDProduct, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelProductIDSIM, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelSIMName, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.labelSIMSerial, 3, 1);
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 81);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(443, 46);
            this.tableLayoutPanel.TabIndex = 8;
            // 
            // labelSIMUPC
            // 
            this.labelSIMUPC.Location = new System.Drawing.Point(131, 27);
            this.labelSIMUPC.Name = "labelSIMUPC";
            this.labelSIMUPC.Size = new System.Drawing.Size(72, 14);
            this.labelSIMUPC.TabIndex = 10;
            this.labelSIMUPC.Text = "labelSIMUPC";
            // 
            // labelProductUPC
            // 
            this.labelProductUPC.Location = new System.Drawing.Point(131, 5);
            this.labelProductUPC.Name = "labelProductUPC";
            this.labelProductUPC.Size = new System.Drawing.Size(91, 14);
            this.labelProductUPC.TabIndex = 9;
            this.labelProductUPC.Text = "labelProductUPC";
            // 
            // labelProductSerial
            // 
            this.labelProductSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelProductSerial.Location = new System.Drawing.Point(335, 5);
            this.labelProductSerial.Name = "labelProductSerial";
            this.labelProductSerial.Size = new System.Drawing.Size(103, 12);
            this.labelProductSerial.TabIndex = 9;
            this.labelProductSerial.Text = "labelProductSerial";
            // 
            // labelProductName
            // 
            this.labelProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelProductName.Location = new System.Drawing.Point(230, 5);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new System.Drawing.Size(97, 12);
            this.labelProductName.TabIndex = 9;
            this.labelProductName.Text = "labelProductName";
            // 
            // labelProductIDProduct
            // 
            this.labelProductIDProduct.Location = new System.Drawing.Point(5, 5);
            this.labelProductIDProduct.Name = "labelProductIDProduct";
            this.labelProductIDProduct.Size = new System.Drawing.Size(118, 12);
            this.labelProductIDProduct.TabIndex = 0;
            this.labelProductIDProduct.Text = "labelProductIDProduct";
            // 
            // labelProductIDSIM
            // 
            this.labelProductIDSIM.Location = new System.Drawing.Point(5, 27);
            this.labelProductIDSIM.Name = "labelProductIDSIM";
            this.labelProductIDSIM.Size = new System.Drawing.Size(118, 12);
            this.labelProductIDSIM.TabIndex = 2;
            this.labelProductIDSIM.Text = "labelProductIDProduct";
            // 
            // labelSIMName
            // 
            this.labelSIMName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSIMName.Location = new System.Drawing.Point(230, 27);
            this.labelSIMName.Name = "labelSIMName";
            this.labelSIMName.Size = new System.Drawing.Size(79, 12);
            this.labelSIMName.TabIndex = 4;
            this.labelSIMName.Text = "labelSIMName";
            // 
            // labelSIMSerial
            // 
            this.labelSIMSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelSIMSerial.Location = new System.Drawing.Point(335, 27);
            this.labelSIMSerial.Name = "labelSIMSerial";
            this.labelSIMSerial.Size = new System.Drawing.Size(96, 12);
            this.labelSIMSerial.TabIndex = 3;
            this.labelSIMSerial.Text = "labelProductSerial";
            // 
            // DeletionConfirmationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 172);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.labelExplanation);
            this.Controls.Add(this.pictureBoxIconQuestion);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonYes);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(485, 210);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(485, 210);
            this.Name = "DeletionConfirmationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Do You Want to Delete Products?";
            this.Load += new System.EventHandler(this.DeletionConfirmationForm_Load);
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
