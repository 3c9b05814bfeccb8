namespace WirelessClient.NewProduct.InventoryLevelPages
{
    partial class InventoryLevelSheduleOrdering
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbNone = new System.Windows.Forms.RadioButton();
            this.rbWeekly = new System.Windows.Forms.RadioButton();
            this.rbMonthly = new System.Windows.Forms.RadioButton();
            this.clbWeekDays = new System.Windows.Forms.CheckedListBox();
            this.clbMonthDays = new System.Windows.Forms.CheckedListBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // rbNone
            // 
            this.rbNone.Location = new System.Drawing.Point(6, 4);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(110, 20);
            this.rbNone.TabIndex = 0;
            this.rbNone.Text = "Not scheduled";
            this.rbNone.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // rbWeekly
            // 
            this.rbWeekly.Location = new System.Drawing.Point(122, 4);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(80, 20);
            this.rbWeekly.TabIndex = 1;
            this.rbWeekly.Text = "Weekly";
            this.rbWeekly.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // rbMonthly
            // 
            this.rbMonthly.Location = new System.Drawing.Point(208, 4);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Size = new System.Drawing.Size(80, 20);
            this.rbMonthly.TabIndex = 2;
            this.rbMonthly.Text = "Monthly";
            this.rbMonthly.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
            // 
            // clbWeekDays
            // 
            this.clbWeekDays.CheckOnClick = true;
            this.clbWeekDays.Items.AddRange(new object[] {
            "Sunday",
            "Monday",
            "Tuesday",
            "Wednesday",
            "Thursday",
            "Friday",
            "Saturday"});
            this.clbWeekDays.Location = new System.Drawing.Point(6, 30);
            this.clbWeekDays.Name = "clbWeekDays";
            this.clbWeekDays.Size = new System.Drawing.Size(110, 124);
            this.clbWeekDays.TabIndex = 3;
            this.clbWeekDays.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbWeekDays_ItemCheck);
            // 
            // clbMonthDays
            // 
            this.clbMonthDays.CheckOnClick = true;
            this.clbMonthDays.ColumnWidth = 40;
            this.clbMonthDays.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10",
            "11", "12", "13", "14", "15", "16", "17", "18", "19", "20",
            "21", "22", "23", "24", "25", "26", "27", "28", "29", "30", "31"});
            this.clbMonthDays.Location = new System.Drawing.Point(122, 30);
            this.clbMonthDays.MultiColumn = true;
            this.clbMonthDays.Name = "clbMonthDays";
            this.clbMonthDays.Size = new System.Drawing.Size(250, 124);
            this.clbMonthDays.TabIndex = 4;
            this.clbMonthDays.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbMonthDays_ItemCheck);
            // 
            // InventoryLevelSheduleOrdering
            // 
            this.Controls.Add(this.rbNone);
            this.Controls.Add(this.rbWeekly);
            this.Controls.Add(this.rbMonthly);
            this.Controls.Add(this.clbWeekDays);
            this.Controls.Add(this.clbMonthDays);
            this.Name = "InventoryLevelSheduleOrdering";
            this.Size = new System.Drawing.Size(380, 160);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.RadioButton rbNone;
        private System.Windows.Forms.RadioButton rbWeekly;
        private System.Windows.Forms.RadioButton rbMonthly;
        private System.Windows.Forms.CheckedListBox clbWeekDays;
        private System.Windows.Forms.CheckedListBox clbMonthDays;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
