namespace ValnoLia.Wireless.Client
{
    partial class TaskManagerScreen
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
            this.bvlSplit = new System.Windows.Forms.Label();
            this.pageTasks = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lstTasks = new System.Windows.Forms.ListView();
            this.pageErrors = new System.Windows.Forms.TabPage();
            this.lstError = new System.Windows.Forms.ListBox();
            this.btnClip = new System.Windows.Forms.Button();
            this.txtTasksCountInfo = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.prgsExecution = new System.Windows.Forms.ProgressBar();
            this.btnToggleDetails = new System.Windows.Forms.Button();
            this.tabTasks = new System.Windows.Forms.TabControl();
            System.Windows.Forms.ColumnHeader columnHeader1 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.ColumnHeader columnHeader2 = new System.Windows.Forms.ColumnHeader();
            System.Windows.Forms.Button btnCancelTask = new System.Windows.Forms.Button();
            this.pageTasks.SuspendLayout();
            this.pageErrors.SuspendLayout();
            this.tabTasks.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Name";
            columnHeader1.Width = 248;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "State";
            columnHeader2.Width = 130;
            // 
            // btnCancelTask
            // 
            btnCancelTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            btnCancelTask.Location = new System.Drawing.Point(392, 216);
            btnCancelTask.Name = "btnCancelTask";
            btnCancelTask.Size = new System.Drawing.Size(103, 23);
            btnCancelTask.TabIndex = 2;
            btnCancelTask.Text = "&Cancel task";
            btnCancelTask.UseVisualStyleBackColor = true;
            // 
            // bvlSplit
            // 
            this.bvlSplit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bvlSplit.Location = new System.Drawing.Point(10, 81);
            this.bvlSplit.Name = "bvlSplit";
            this.bvlSplit.Size = new System.Drawing.Size(504, 2);
            this.bvlSplit.TabIndex = 4;
            // 
            // pageTasks
            // 
            this.pageTasks.BackColor = System.Drawing.Color.Transparent;
            this.pageTasks.Controls.Add(btnCancelTask);
            this.pageTasks.Controls.Add(this.textBox1);
            this.pageTasks.Controls.Add(this.lstTasks);
            this.pageTasks.Location = new System.Drawing.Point(4, 22);
            this.pageTasks.Name = "pageTasks";
            this.pageTasks.Padding = new System.Windows.Forms.Padding(3);
            this.pageTasks.Size = new System.Drawing.Size(498, 245);
            this.pageTasks.TabIndex = 0;
            this.pageTasks.Text = "Tasks";
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBox1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(4, 216);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(360, 13);
            this.textBox1.TabIndex = 0;
            this.textBox1.TabStop = false;
            // 
            // lstTasks
            // 
            this.lstTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.lstTasks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeader1,
            columnHeader2});
            this.lstTasks.FullRowSelect = true;
            this.lstTasks.HideSelection = false;
            this.lstTasks.Location = new System.Drawing.Point(2, 2);
            this.lstTasks.MultiSelect = false;
            this.lstTasks.Name = "lstTasks";
            this.lstTasks.Size = new System.Drawing.Size(493, 207);
            this.lstTasks.TabIndex = 0;
            this.lstTasks.UseCompatibleStateImageBehavior = false;
            this.lstTasks.View = System.Windows.Forms.View.Details;
            // 
            // pageErrors
            // 
            this.pageErrors.Controls.Add(this.lstError);
            this.pageErrors.Location = new System.Drawing.Point(4, 22);
            this.pageErrors.Name = "pageErrors";
            this.pageErrors.Padding = new System.Windows.Forms.Padding(3);
            this.pageErrors.Size = new System.Drawing.Size(498, 245);
            this.pageErrors.TabIndex = 1;
            this.pageErrors.Text = "Errors";
            this.pageErrors.UseVisualStyleBackColor = true;
            // 
            // lstError
            // 
            this.lstError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.lstError.FormattingEnabled = true;
            this.lstError.Location = new System.Drawing.Point(1, 1);
            this.lstError.Name = "lstError";
            this.lstError.Size = new System.Drawing.Size(497, 212);
            this.lstError.TabIndex = 0;
            // 
            // btnClip
            // 
            this.btnClip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClip.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClip.Location = new System.Drawing.Point(493, 370);
            this.btnClip.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.btnClip.Name = "btnClip";
            this.btnClip.Size = new System.Drawing.Size(23, 23);
            this.btnClip.TabIndex = 0;
            this.btnClip.TabStop = false;
            this.btnClip.UseVisualStyleBackColor = true;
            // 
            // txtTasksCountInfo
            // 
            this.txtTasksCountInfo.BackColor = System.Drawing.SystemColors.Control;
            this.txtTasksCountInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTasksCountInfo.Location = new System.Drawing.Point(15, 13);
            this.txtTasksCountInfo.Name = "txtTasksCountInfo";
            this.txtTasksCountInfo.ReadOnly = true;
            this.txtTasksCountInfo.Size = new System.Drawing.Size(341, 13);
            this.txtTasksCountInfo.TabIndex = 0;
            this.txtTasksCountInfo.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(406, 13);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(110, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel &All";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // prgsExecution
            // 
            this.prgsExecution.Location = new System.Drawing.Point(15, 43);
            this.prgsExecution.Name = "prgsExecution";
            this.prgsExecution.Size = new System.Drawing.Size(372, 13);
            this.prgsExecution.TabIndex = 2;
            // 
            // btnToggleDetails
            // 
            this.btnToggleDetails.Location = new System.Drawing.Point(406, 43);
            this.btnToggleDetails.Name = "btnToggleDetails";
            this.btnToggleDetails.Size = new System.Drawing.Size(110, 23);
            this.btnToggleDetails.TabIndex = 3;
            this.btnToggleDetails.Text = "&Details >>";
            this.btnToggleDetails.UseVisualStyleBackColor = true;
            this.btnToggleDetails.Click += new System.EventHandler(this.btnToggleDetails_Click);
            // 
            // tabTasks
            // 
            this.tabTasks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.tabTasks.Controls.Add(this.pageTasks);
            this.tabTasks.Controls.Add(this.pageErrors);
            this.tabTasks.Location = new System.Drawing.Point(10, 90);
            this.tabTasks.Name = "tabTasks";
            this.tabTasks.SelectedIndex = 0;
            this.tabTasks.Size = new System.Drawing.Size(506, 271);
            this.tabTasks.TabIndex = 5;
            // 
            // TaskManagerScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 402);
            this.Controls.Add(this.btnClip);
            this.Controls.Add(this.tabTasks);
            this.Controls.Add(this.bvlSplit);
            this.Controls.Add(this.btnToggleDetails);
            this.Controls.Add(this.prgsExecution);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtTasksCountInfo);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(526, 1000);
            this.MinimumSize = new System.Drawing.Size(526, 331);
            this.Name = "TaskManagerScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tasks execution progress";
            this.Load += new System.EventHandler(this.TaskManagerScreen_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TaskManagerScreen_FormClosed);
            this.pageTasks.ResumeLayout(false);
            this.pageTasks.PerformLayout();
            this.pageErrors.ResumeLayout(false);
            this.tabTasks.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnToggleDetails;
        private System.Windows.Forms.ProgressBar prgsExecution;
        private System.Windows.Forms.TextBox txtTasksCountInfo;
        private System.Windows.Forms.TabControl tabTasks;
        private System.Windows.Forms.Label bvlSplit;
        private System.Windows.Forms.TabPage pageTasks;
        private System.Windows.Forms.TabPage pageErrors;
        private System.Windows.Forms.ListView lstTasks;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnClip;
        private System.Windows.Forms.ListBox lstError;
    }
}
