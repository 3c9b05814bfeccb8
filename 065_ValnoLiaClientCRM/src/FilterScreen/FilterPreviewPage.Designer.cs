using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;

namespace ValnoLia.Client.CRM.FilterScreen
{
    partial class FilterPreviewPage
    {
        private FilterDocument _document;

        #region Imports
        
        [Import]
        private IActivationModuleExtension Extension { get; set; }
        #endregion

        #region Fields

        private CompositionContainer _container;

        #endregion
                
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_container != null))
            {
                _container.Dispose();
                _container = null;
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterPreviewPage));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.gridCustomers = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pictureBoxProgress = new System.Windows.Forms.PictureBox();
            this.tableLayoutProgress = new System.Windows.Forms.TableLayoutPanel();
            this.labelLoading = new Infragistics.Win.Misc.UltraLabel();
            this.labelPreview = new Infragistics.Win.Misc.UltraLabel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();

            ((System.ComponentModel.ISupportInitialize)(this.gridCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).BeginInit();
            this.tableLayoutProgress.SuspendLayout();
            this.SuspendLayout();

            this.gridCustomers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                                                | System.Windows.Forms.AnchorStyles.Left)
                                                                               | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCustomers.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridCustomers.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridCustomers.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            this.gridCustomers.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCustomers.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCustomers.Location = new System.Drawing.Point(4, 3);
            this.gridCustomers.Name = "gridCustomers";
            this.gridCustomers.Size = new System.Drawing.Size(674, 355);
            this.gridCustomers.TabIndex = 0;

            this.pictureBoxProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxProgress.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxProgress.Image")));
            this.pictureBoxProgress.Location = new System.Drawing.Point(256, 99);
            this.pictureBoxProgress.Name = "pictureBoxProgress";
            this.pictureBoxProgress.Size = new System.Drawing.Size(34, 34);
            this.pictureBoxProgress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxProgress.TabIndex = 1;
            this.pictureBoxProgress.TabStop = false;

            this.tableLayoutProgress.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | 
                    System.Windows.Forms.AnchorStyles.Right);
            this.tableLayoutProgress.ColumnCount = 3;
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutProgress.Controls.Add(this.pictureBoxProgress, 1, 1);
            this.tableLayoutProgress.Controls.Add(this.labelLoading, 2, 1);
            this.tableLayoutProgress.Location = new System.Drawing.Point(4, 76);
            this.tableLayoutProgress.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutProgress.Name = "tableLayoutProgress";
            this.tableLayoutProgress.RowCount = 3;
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutProgress.Size = new System.Drawing.Size(674, 282);
            this.tableLayoutProgress.TabIndex = 2;

            appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.labelLoading.Appearance = appearance1;
            this.labelLoading.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLoading.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLoading.Location = new System.Drawing.Point(296, 99);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(190, 34);
            this.labelLoading.TabIndex = 2;
            this.labelLoading.Text = "Loading, please wait ...";

            this.labelPreview.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.labelPreview.Location = new System.Drawing.Point(100, 364);
            this.labelPreview.Name = "labelPreview";
            this.labelPreview.Size = new System.Drawing.Size(578, 14);
            this.labelPreview.TabIndex = 3;
            this.labelPreview.Text = "If you need to change the filter press Prev button and make the changes. " +
                "If the filter is right, press Next to continue.";

            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Location = new System.Drawing.Point(5, 358);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(674, 1);
            this.labelLine.TabIndex = 4;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
            this.Controls.Add(this.labelLine);
            this.Controls.Add(this.labelPreview);
            this.Controls.Add(this.tableLayoutProgress);
            this.Controls.Add(this.gridCustomers);
            this.Key = "FilterPreview";
            this.Name = "FilterPreviewPage";
            this.Size = new System.Drawing.Size(681, 381);
            this.Load += new System.EventHandler(this.FilterPreviewPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxProgress)).EndInit();
            this.tableLayoutProgress.ResumeLayout(false);
            this.tableLayoutProgress.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid gridCustomers;
        private System.Windows.Forms.PictureBox pictureBoxProgress;
        private System.Windows.Forms.TableLayoutPanel tableLayoutProgress;
        private Infragistics.Win.Misc.UltraLabel labelPreview;
        private Infragistics.Win.Misc.UltraLabel labelLoading;
        private Infragistics.Win.Misc.UltraLabel labelLine;
    }
}
