namespace ValnoLia.Client.Widgets.Core.Controls
{
    partial class WidgetListItem
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetListItem));
            this.btEdit = new Infragistics.Win.Misc.UltraButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.chWidgetCaption = new System.Windows.Forms.CheckBox();
            this.btDelete = new Infragistics.Win.Misc.UltraButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // btEdit
            // 
            this.btEdit.AcceptsFocus = false;
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.Image = global::ValnoLia.Client.Widgets.Core.Properties.Resources.pencil;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance2.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btEdit.Appearance = appearance2;
            this.btEdit.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)22;
            this.btEdit.ContextMenuStrip = this.contextMenuStrip1;
            this.btEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btEdit.Location = new System.Drawing.Point(157, 0);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(26, 25);
            this.btEdit.TabIndex = 5;
            this.btEdit.TabStop = false;
            this.btEdit.UseAppStyling = false;
            this.btEdit.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btEdit.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btEdit.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btEdit.Click += new System.EventHandler(this.btEdit_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // chWidgetCaption
            // 
            this.chWidgetCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.chWidgetCaption.AutoEllipsis = true;
            this.chWidgetCaption.BackColor = System.Drawing.Color.Transparent;
            this.chWidgetCaption.ForeColor = System.Drawing.Color.White;
            this.chWidgetCaption.Location = new System.Drawing.Point(0, 3);
            this.chWidgetCaption.Name = "chWidgetCaption";
            this.chWidgetCaption.Size = new System.Drawing.Size(151, 22);
            this.chWidgetCaption.TabIndex = 4;
            this.chWidgetCaption.Text = "Un Assigned";
            this.chWidgetCaption.UseVisualStyleBackColor = false;
            this.chWidgetCaption.CheckedChanged += new System.EventHandler(this.chWidgetCaption_CheckedChanged_1);
            // 
            // btDelete
            // 
            this.btDelete.AcceptsFocus = false;
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.Image = resources.GetObject("appearance1.Image");
            appearance1.ImageAlpha = Infragistics.Win.Alpha.Opaque;
            appearance1.ImageBackgroundAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.btDelete.Appearance = appearance1;
            this.btDelete.ButtonStyle = (Infragistics.Win.UIElementButtonStyle)22;
            this.btDelete.ContextMenuStrip = this.contextMenuStrip1;
            this.btDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btDelete.Location = new System.Drawing.Point(183, 0);
            this.btDelete.Name = "btDelete";
            this.btDelete.Size = new System.Drawing.Size(26, 25);
            this.btDelete.TabIndex = 3;
            this.btDelete.TabStop = false;
            this.btDelete.UseAppStyling = false;
            this.btDelete.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.btDelete.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.btDelete.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "pencil.png");
            // 
            // WidgetListItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.chWidgetCaption);
            this.Controls.Add(this.btEdit);
            this.Controls.Add(this.btDelete);
            this.Name = "WidgetListItem";
            this.Size = new System.Drawing.Size(209, 25);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton btDelete;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.CheckBox chWidgetCaption;
        private Infragistics.Win.Misc.UltraButton btEdit;
    }
}
