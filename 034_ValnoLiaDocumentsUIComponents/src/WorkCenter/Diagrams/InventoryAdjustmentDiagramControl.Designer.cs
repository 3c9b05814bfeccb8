using System;

namespace ValnoLia.Documents.UI.Components.WorkCenter.Diagrams
{
    public class InventoryAdjustmentDiagramControl : DiagramControlBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor Method
        /// </summary>
        public InventoryAdjustmentDiagramControl()
        {
            InitializeComponent();
            // nie rób nic gdy VS otwiera designer
            if (DesignMode) return;

            this.AddButtonReference(Processes.DocumentTypes.CountSlip, this.diagramButtonControlCount);
            this.AddButtonReference(Processes.DocumentTypes.InventoryReconciliation, this.diagramButtonControlRecon);
            this.AddButtonReference(Processes.DocumentTypes.ManualAdjustmentWin, this.diagramButtonControlAdd);
            this.AddButtonReference(Processes.DocumentTypes.ManualAdjustmentMinus, this.diagramButtonControlSub);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxReconciliation = new Infragistics.Win.Misc.UltraGroupBox();
            this.diagramArrowControl1 = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramArrowControl();
            this.diagramButtonControlRecon = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl();
            this.diagramButtonControlCount = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl();
            this.groupBoxSub = new Infragistics.Win.Misc.UltraGroupBox();
            this.diagramButtonControlSub = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl();
            this.groupBoxAdd = new Infragistics.Win.Misc.UltraGroupBox();
            this.diagramButtonControlAdd = new ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxReconciliation)).BeginInit();
            this.groupBoxReconciliation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSub)).BeginInit();
            this.groupBoxSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAdd)).BeginInit();
            this.groupBoxAdd.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxReconciliation
            // 
            this.groupBoxReconciliation.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this.groupBoxReconciliation.Controls.Add(this.diagramArrowControl1);
            this.groupBoxReconciliation.Controls.Add(this.diagramButtonControlRecon);
            this.groupBoxReconciliation.Controls.Add(this.diagramButtonControlCount);
            this.groupBoxReconciliation.Location = new System.Drawing.Point(20, 61);
            this.groupBoxReconciliation.Name = "groupBoxReconciliation";
            this.groupBoxReconciliation.Size = new System.Drawing.Size(309, 150);
            this.groupBoxReconciliation.SupportThemes = false;
            this.groupBoxReconciliation.TabIndex = 0;
            this.groupBoxReconciliation.Text = "Inventory Reconciliation";
            // 
            // diagramArrowControl1
            // 
            this.diagramArrowControl1.BackColor = System.Drawing.Color.Transparent;
            this.diagramArrowControl1.Location = new System.Drawing.Point(129, 35);
            this.diagramArrowControl1.Name = "diagramArrowControl1";
            this.diagramArrowControl1.Size = new System.Drawing.Size(45, 81);
            this.diagramArrowControl1.TabIndex = 6;
            // 
            // diagramButtonControlRecon
            // 
            this.diagramButtonControlRecon.Action = null;
            this.diagramButtonControlRecon.BackColor = System.Drawing.SystemColors.Window;
            this.diagramButtonControlRecon.DraftsCount = 0;
            this.diagramButtonControlRecon.Image = null;
            this.diagramButtonControlRecon.Location = new System.Drawing.Point(180, 35);
            this.diagramButtonControlRecon.Name = "diagramButtonControlRecon";
            this.diagramButtonControlRecon.Size = new System.Drawing.Size(108, 107);
            this.diagramButtonControlRecon.TabIndex = 1;
            this.diagramButtonControlRecon.Tooltip = "";
            // 
            // diagramButtonControlCount
            // 
            this.diagramButtonControlCount.Action = null;
            this.diagramButtonControlCount.BackColor = System.Drawing.SystemColors.Window;
            this.diagramButtonControlCount.DraftsCount = 0;
            this.diagramButtonControlCount.Image = null;
            this.diagramButtonControlCount.Location = new System.Drawing.Point(15, 35);
            this.diagramButtonControlCount.Name = "diagramButtonControlCount";
            this.diagramButtonControlCount.Size = new System.Drawing.Size(108, 107);
            this.diagramButtonControlCount.TabIndex = 0;
            this.diagramButtonControlCount.Tooltip = "";
            // 
            // groupBoxSub
            // 
            this.groupBoxSub.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this.groupBoxSub.Controls.Add(this.diagramButtonControlSub);
            this.groupBoxSub.Location = new System.Drawing.Point(345, 61);
            this.groupBoxSub.Name = "groupBoxSub";
            this.groupBoxSub.Size = new System.Drawing.Size(140, 150);
            this.groupBoxSub.SupportThemes = false;
            this.groupBoxSub.TabIndex = 4;
            this.groupBoxSub.Text = "Adjustment";
            // 
            // diagramButtonControlSub
            // 
            this.diagramButtonControlSub.Action = null;
            this.diagramButtonControlSub.BackColor = System.Drawing.SystemColors.Window;
            this.diagramButtonControlSub.DraftsCount = 0;
            this.diagramButtonControlSub.Image = null;
            this.diagramButtonControlSub.Location = new System.Drawing.Point(16, 35);
            this.diagramButtonControlSub.Name = "diagramButtonControlSub";
            this.diagramButtonControlSub.Size = new System.Drawing.Size(108, 107);
            this.diagramButtonControlSub.TabIndex = 2;
            this.diagramButtonControlSub.Tooltip = "";
            // 
            // groupBoxAdd
            // 
            this.groupBoxAdd.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Center;
            this.groupBoxAdd.Controls.Add(this.diagramButtonControlAdd);
            this.groupBoxAdd.Location = new System.Drawing.Point(501, 61);
            this.groupBoxAdd.Name = "groupBoxAdd";
            this.groupBoxAdd.Size = new System.Drawing.Size(140, 150);
            this.groupBoxAdd.SupportThemes = false;
            this.groupBoxAdd.TabIndex = 5;
            this.groupBoxAdd.Text = "Adjustment";
            // 
            // diagramButtonControlAdd
            // 
            this.diagramButtonControlAdd.Action = null;
            this.diagramButtonControlAdd.BackColor = System.Drawing.SystemColors.Window;
            this.diagramButtonControlAdd.DraftsCount = 0;
            this.diagramButtonControlAdd.Image = null;
            this.diagramButtonControlAdd.Location = new System.Drawing.Point(17, 35);
            this.diagramButtonControlAdd.Name = "diagramButtonControlAdd";
            this.diagramButtonControlAdd.Size = new System.Drawing.Size(108, 107);
            this.diagramButtonControlAdd.TabIndex = 2;
            this.diagramButtonControlAdd.Tooltip = "";
            // 
            // InventoryAdjustmentDiagramControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.groupBoxAdd);
            this.Controls.Add(this.groupBoxSub);
            this.Controls.Add(this.groupBoxReconciliation);
            this.Name = "InventoryAdjustmentDiagramControl";
            this.Size = new System.Drawing.Size(650, 350);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxReconciliation)).EndInit();
            this.groupBoxReconciliation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxSub)).EndInit();
            this.groupBoxSub.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxAdd)).EndInit();
            this.groupBoxAdd.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox groupBoxReconciliation;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl diagramButtonControlRecon;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl diagramButtonControlCount;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl diagramButtonControlSub;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxSub;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxAdd;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramButtonControl diagramButtonControlAdd;
        private ValnoLia.Documents.UI.Components.WorkCenter.Controls.DiagramArrowControl diagramArrowControl1;

    }
}
