namespace ValnoLia.Documents.UI.Components.Document.InvAdjustment.Forms
{
    partial class SelectReconciliationByDepartmentForm
    {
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
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.multiBins = new ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl();
            this.treeDepartments = new System.Windows.Forms.TreeView();
            this.btnExpandAll = new System.Windows.Forms.Button();
            this.btnCollapseAll = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnDeselectAll = new System.Windows.Forms.Button();
            this.btnSelectAllAccessories = new System.Windows.Forms.Button();
            this.btnSelectAllDevices = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 533);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(105, 13);
            this.label3.TabIndex = 33;
            this.label3.Text = "Please select Bins";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(392, 558);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 31;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // multiBins
            // 
            this.multiBins.AllButtonEnable = true;
            this.multiBins.AllButtonVisible = false;
            this.multiBins.BackColor = System.Drawing.SystemColors.Control;
            this.multiBins.Caption = "";
            this.multiBins.DataMember = "";
            this.multiBins.DataSource = null;
            this.multiBins.EnabledSelectAllButton = true;
            this.multiBins.Location = new System.Drawing.Point(168, 530);
            this.multiBins.MaxCheckedItems = 0;
            this.multiBins.Name = "multiBins";
            this.multiBins.SelectedRecords = "";
            this.multiBins.ShowToolTip = false;
            this.multiBins.Size = new System.Drawing.Size(299, 22);
            this.multiBins.TabIndex = 34;
            // 
            // treeDepartments
            // 
            this.treeDepartments.Location = new System.Drawing.Point(12, 12);
            this.treeDepartments.Name = "treeDepartments";
            this.treeDepartments.Size = new System.Drawing.Size(455, 454);
            this.treeDepartments.TabIndex = 37;
            this.treeDepartments.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeDepartments_AfterCheck);
            // 
            // btnExpandAll
            // 
            this.btnExpandAll.Location = new System.Drawing.Point(12, 472);
            this.btnExpandAll.Name = "btnExpandAll";
            this.btnExpandAll.Size = new System.Drawing.Size(136, 23);
            this.btnExpandAll.TabIndex = 38;
            this.btnExpandAll.Text = "Expand all";
            this.btnExpandAll.UseVisualStyleBackColor = true;
            this.btnExpandAll.Click += new System.EventHandler(this.btnExpandAll_Click);
            // 
            // btnCollapseAll
            // 
            this.btnCollapseAll.Location = new System.Drawing.Point(12, 501);
            this.btnCollapseAll.Name = "btnCollapseAll";
            this.btnCollapseAll.Size = new System.Drawing.Size(136, 23);
            this.btnCollapseAll.TabIndex = 39;
            this.btnCollapseAll.Text = "Collapse all";
            this.btnCollapseAll.UseVisualStyleBackColor = true;
            this.btnCollapseAll.Click += new System.EventHandler(this.btnCollapseAll_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(168, 472);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(139, 23);
            this.btnSelectAll.TabIndex = 40;
            this.btnSelectAll.Text = "Select all";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnDeselectAll
            // 
            this.btnDeselectAll.Location = new System.Drawing.Point(168, 501);
            this.btnDeselectAll.Name = "btnDeselectAll";
            this.btnDeselectAll.Size = new System.Drawing.Size(140, 23);
            this.btnDeselectAll.TabIndex = 41;
            this.btnDeselectAll.Text = "Deselect all";
            this.btnDeselectAll.UseVisualStyleBackColor = true;
            this.btnDeselectAll.Click += new System.EventHandler(this.btnDeselectAll_Click);
            // 
            // btnSelectAllAccessories
            // 
            this.btnSelectAllAccessories.Location = new System.Drawing.Point(328, 501);
            this.btnSelectAllAccessories.Name = "btnSelectAllAccessories";
            this.btnSelectAllAccessories.Size = new System.Drawing.Size(140, 23);
            this.btnSelectAllAccessories.TabIndex = 43;
            this.btnSelectAllAccessories.Text = "Select all Accessories";
            this.btnSelectAllAccessories.UseVisualStyleBackColor = true;
            this.btnSelectAllAccessories.Click += new System.EventHandler(this.btnSelectAllAccessories_Click);
            // 
            // btnSelectAllDevices
            // 
            this.btnSelectAllDevices.Location = new System.Drawing.Point(328, 472);
            this.btnSelectAllDevices.Name = "btnSelectAllDevices";
            this.btnSelectAllDevices.Size = new System.Drawing.Size(139, 23);
            this.btnSelectAllDevices.TabIndex = 42;
            this.btnSelectAllDevices.Text = "Select all Devices";
            this.btnSelectAllDevices.UseVisualStyleBackColor = true;
            this.btnSelectAllDevices.Click += new System.EventHandler(this.btnSelectAllDevices_Click);
            // 
            // SelectReconciliationByDepartmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 593);
            this.Controls.Add(this.btnSelectAllAccessories);
            this.Controls.Add(this.btnSelectAllDevices);
            this.Controls.Add(this.btnDeselectAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnCollapseAll);
            this.Controls.Add(this.btnExpandAll);
            this.Controls.Add(this.treeDepartments);
            this.Controls.Add(this.multiBins);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectReconciliationByDepartmentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reconciliation Area";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectReconciliationByDepartmentForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button2;
        private ValnoLia.Documents.UI.Components.Document.Control.ComboGridControl multiBins;
        private System.Windows.Forms.TreeView treeDepartments;
        private System.Windows.Forms.Button btnExpandAll;
        private System.Windows.Forms.Button btnCollapseAll;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnDeselectAll;
        private System.Windows.Forms.Button btnSelectAllAccessories;
        private System.Windows.Forms.Button btnSelectAllDevices;
    }
}
