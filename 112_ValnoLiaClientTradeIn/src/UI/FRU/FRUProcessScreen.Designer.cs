namespace ValnoLia.Client.TradeIn.UI.FRU
{
	partial class FRUProcessScreen
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRUProcessScreen));
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.labelLine = new Infragistics.Win.Misc.UltraLabel();
            this.buttonOK = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.groupBoxReturnedPhone = new Infragistics.Win.Misc.UltraGroupBox();
            this.textEditorReturnedPhoneModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelReturnedPhoneModel = new Infragistics.Win.Misc.UltraLabel();
            this.labelReturnedESNIMEI = new Infragistics.Win.Misc.UltraLabel();
            this.buttonChooseReturnedPhone = new Infragistics.Win.Misc.UltraButton();
            this.textEditorReturnedESNIMEI = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.groupBoxNewPhone = new Infragistics.Win.Misc.UltraGroupBox();
            this.labelNewPhoneLinkedSIMModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelNewPhoneLinkedSIM = new Infragistics.Win.Misc.UltraLabel();
            this.textEditorNewPhoneModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.labelNewPhoneModel = new Infragistics.Win.Misc.UltraLabel();
            this.labelNewPhoneESNIMEI = new Infragistics.Win.Misc.UltraLabel();
            this.buttonChooseNewPhone = new Infragistics.Win.Misc.UltraButton();
            this.textEditorNewESNIMEI = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.checkEditorAccountActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.dateTimeAccountStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.labelAccountStartDate = new Infragistics.Win.Misc.UltraLabel();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxReturnedPhone)).BeginInit();
            this.groupBoxReturnedPhone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorReturnedPhoneModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorReturnedESNIMEI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxNewPhone)).BeginInit();
            this.groupBoxNewPhone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelNewPhoneLinkedSIMModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorNewPhoneModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorNewESNIMEI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorAccountActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeAccountStartDate)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.labelLine);
            this.panelBottom.Controls.Add(this.buttonOK);
            this.panelBottom.Controls.Add(this.buttonCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point( 0, 264 );
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size( 622, 39 );
            this.panelBottom.TabIndex = 4;
            // 
            // labelLine
            // 
            appearance11.BorderColor3DBase = System.Drawing.SystemColors.ControlLightLight;
            this.labelLine.Appearance = appearance11;
            this.labelLine.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.labelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLine.Location = new System.Drawing.Point( 0, 0 );
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size( 622, 2 );
            this.labelLine.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.BackColor = System.Drawing.SystemColors.Control;
            appearance1.BackColorDisabled = System.Drawing.SystemColors.Control;
            this.buttonOK.Appearance = appearance1;
            this.buttonOK.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point( 444, 8 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 90, 23 );
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "&Process";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColorDisabled = System.Drawing.SystemColors.Control;
            this.buttonCancel.Appearance = appearance2;
            this.buttonCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 540, 8 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 75, 23 );
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "&Cancel";
            // 
            // groupBoxReturnedPhone
            // 
            this.groupBoxReturnedPhone.Controls.Add(this.textEditorReturnedPhoneModel);
            this.groupBoxReturnedPhone.Controls.Add(this.labelReturnedPhoneModel);
            this.groupBoxReturnedPhone.Controls.Add(this.labelReturnedESNIMEI);
            this.groupBoxReturnedPhone.Controls.Add(this.buttonChooseReturnedPhone);
            this.groupBoxReturnedPhone.Controls.Add(this.textEditorReturnedESNIMEI);
            this.groupBoxReturnedPhone.Location = new System.Drawing.Point( 1, 35 );
            this.groupBoxReturnedPhone.Name = "groupBoxReturnedPhone";
            this.groupBoxReturnedPhone.Size = new System.Drawing.Size( 619, 100 );
            this.groupBoxReturnedPhone.TabIndex = 4;
            this.groupBoxReturnedPhone.Text = "Returned Phone";
            // 
            // textEditorReturnedPhoneModel
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            this.textEditorReturnedPhoneModel.Appearance = appearance3;
            this.textEditorReturnedPhoneModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            this.textEditorReturnedPhoneModel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.textEditorReturnedPhoneModel.Location = new System.Drawing.Point( 371, 39 );
            this.textEditorReturnedPhoneModel.Name = "textEditorReturnedPhoneModel";
            this.textEditorReturnedPhoneModel.ReadOnly = true;
            this.textEditorReturnedPhoneModel.Size = new System.Drawing.Size( 237, 20 );
            this.textEditorReturnedPhoneModel.TabIndex = 2;
            this.textEditorReturnedPhoneModel.TabStop = false;
            this.textEditorReturnedPhoneModel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // labelReturnedPhoneModel
            // 
            this.labelReturnedPhoneModel.AutoSize = true;
            this.labelReturnedPhoneModel.Location = new System.Drawing.Point( 371, 18 );
            this.labelReturnedPhoneModel.Name = "labelReturnedPhoneModel";
            this.labelReturnedPhoneModel.Size = new System.Drawing.Size( 69, 15 );
            this.labelReturnedPhoneModel.TabIndex = 2;
            this.labelReturnedPhoneModel.Text = "Phone model";
            // 
            // labelReturnedESNIMEI
            // 
            this.labelReturnedESNIMEI.AutoSize = true;
            this.labelReturnedESNIMEI.Location = new System.Drawing.Point( 11, 20 );
            this.labelReturnedESNIMEI.Name = "labelReturnedESNIMEI";
            this.labelReturnedESNIMEI.Size = new System.Drawing.Size( 74, 15 );
            this.labelReturnedESNIMEI.TabIndex = 2;
            this.labelReturnedESNIMEI.Text = "Phone Serial#";
            // 
            // buttonChooseReturnedPhone
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance5.Image")));
            this.buttonChooseReturnedPhone.Appearance = appearance4;
            this.buttonChooseReturnedPhone.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buttonChooseReturnedPhone.Location = new System.Drawing.Point( 322, 39 );
            this.buttonChooseReturnedPhone.Name = "buttonChooseReturnedPhone";
            this.buttonChooseReturnedPhone.Size = new System.Drawing.Size( 24, 24 );
            this.buttonChooseReturnedPhone.TabIndex = 1;
            // 
            // textEditorReturnedESNIMEI
            // 
            this.textEditorReturnedESNIMEI.Location = new System.Drawing.Point( 11, 40 );
            this.textEditorReturnedESNIMEI.MaxLength = 30;
            this.textEditorReturnedESNIMEI.Name = "textEditorReturnedESNIMEI";
            this.textEditorReturnedESNIMEI.NullText = "<Enter phone serial# here>";
            appearance8.ForeColor = System.Drawing.Color.Silver;
            this.textEditorReturnedESNIMEI.NullTextAppearance = appearance8;
            this.textEditorReturnedESNIMEI.Size = new System.Drawing.Size( 305, 22 );
            this.textEditorReturnedESNIMEI.TabIndex = 0;
            // 
            // groupBoxNewPhone
            // 
            this.groupBoxNewPhone.Controls.Add(this.labelNewPhoneLinkedSIMModel);
            this.groupBoxNewPhone.Controls.Add(this.labelNewPhoneLinkedSIM);
            this.groupBoxNewPhone.Controls.Add(this.textEditorNewPhoneModel);
            this.groupBoxNewPhone.Controls.Add(this.labelNewPhoneModel);
            this.groupBoxNewPhone.Controls.Add(this.labelNewPhoneESNIMEI);
            this.groupBoxNewPhone.Controls.Add(this.buttonChooseNewPhone);
            this.groupBoxNewPhone.Controls.Add(this.textEditorNewESNIMEI);
            this.groupBoxNewPhone.Location = new System.Drawing.Point( 1, 141 );
            this.groupBoxNewPhone.Name = "groupBoxNewPhone";
            this.groupBoxNewPhone.Size = new System.Drawing.Size( 619, 124 );
            this.groupBoxNewPhone.TabIndex = 5;
            this.groupBoxNewPhone.Text = "New Phone";
            // 
            // labelNewPhoneLinkedSIMModel
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            this.labelNewPhoneLinkedSIMModel.Appearance = appearance6;
            this.labelNewPhoneLinkedSIMModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            this.labelNewPhoneLinkedSIMModel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.labelNewPhoneLinkedSIMModel.Location = new System.Drawing.Point( 11, 91 );
            this.labelNewPhoneLinkedSIMModel.Name = "labelNewPhoneLinkedSIMModel";
            this.labelNewPhoneLinkedSIMModel.ReadOnly = true;
            this.labelNewPhoneLinkedSIMModel.Size = new System.Drawing.Size( 307, 20 );
            this.labelNewPhoneLinkedSIMModel.TabIndex = 3;
            this.labelNewPhoneLinkedSIMModel.TabStop = false;
            this.labelNewPhoneLinkedSIMModel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // labelNewPhoneLinkedSIM
            // 
            this.labelNewPhoneLinkedSIM.AutoSize = true;
            this.labelNewPhoneLinkedSIM.Location = new System.Drawing.Point( 11, 70 );
            this.labelNewPhoneLinkedSIM.Name = "labelNewPhoneLinkedSIM";
            this.labelNewPhoneLinkedSIM.Size = new System.Drawing.Size( 59, 15 );
            this.labelNewPhoneLinkedSIM.TabIndex = 5;
            this.labelNewPhoneLinkedSIM.Text = "Linked SIM";
            // 
            // textEditorNewPhoneModel
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            this.textEditorNewPhoneModel.Appearance = appearance7;
            this.textEditorNewPhoneModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(241)))), ((int)(((byte)(240)))));
            this.textEditorNewPhoneModel.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.textEditorNewPhoneModel.Location = new System.Drawing.Point( 371, 39 );
            this.textEditorNewPhoneModel.Name = "textEditorNewPhoneModel";
            this.textEditorNewPhoneModel.ReadOnly = true;
            this.textEditorNewPhoneModel.Size = new System.Drawing.Size( 237, 20 );
            this.textEditorNewPhoneModel.TabIndex = 2;
            this.textEditorNewPhoneModel.TabStop = false;
            this.textEditorNewPhoneModel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // labelNewPhoneModel
            // 
            this.labelNewPhoneModel.AutoSize = true;
            this.labelNewPhoneModel.Location = new System.Drawing.Point( 371, 20 );
            this.labelNewPhoneModel.Name = "labelNewPhoneModel";
            this.labelNewPhoneModel.Size = new System.Drawing.Size( 69, 15 );
            this.labelNewPhoneModel.TabIndex = 3;
            this.labelNewPhoneModel.Text = "Phone model";
            // 
            // labelNewPhoneESNIMEI
            // 
            this.labelNewPhoneESNIMEI.AutoSize = true;
            this.labelNewPhoneESNIMEI.Location = new System.Drawing.Point( 11, 20 );
            this.labelNewPhoneESNIMEI.Name = "labelNewPhoneESNIMEI";
            this.labelNewPhoneESNIMEI.Size = new System.Drawing.Size( 74, 15 );
            this.labelNewPhoneESNIMEI.TabIndex = 2;
            this.labelNewPhoneESNIMEI.Text = "Phone Serial#";
            // 
            // buttonChooseNewPhone
            // 
            appearance9.Image = ((object)(resources.GetObject("appearance7.Image")));
            this.buttonChooseNewPhone.Appearance = appearance9;
            this.buttonChooseNewPhone.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buttonChooseNewPhone.Location = new System.Drawing.Point( 322, 39 );
            this.buttonChooseNewPhone.Name = "buttonChooseNewPhone";
            this.buttonChooseNewPhone.Size = new System.Drawing.Size( 24, 24 );
            this.buttonChooseNewPhone.TabIndex = 1;
            // 
            // textEditorNewESNIMEI
            // 
            this.textEditorNewESNIMEI.AcceptsReturn = true;
            this.textEditorNewESNIMEI.Location = new System.Drawing.Point( 11, 39 );
            this.textEditorNewESNIMEI.MaxLength = 30;
            this.textEditorNewESNIMEI.Name = "textEditorNewESNIMEI";
            this.textEditorNewESNIMEI.NullText = "<Enter phone serial# here>";
            appearance10.ForeColor = System.Drawing.Color.Silver;
            this.textEditorNewESNIMEI.NullTextAppearance = appearance10;
            this.textEditorNewESNIMEI.Size = new System.Drawing.Size( 307, 22 );
            this.textEditorNewESNIMEI.TabIndex = 0;
            // 
            // checkEditorAccountActive
            // 
            this.checkEditorAccountActive.AutoSize = true;
            this.checkEditorAccountActive.Location = new System.Drawing.Point( 15, 8 );
            this.checkEditorAccountActive.Name = "checkEditorAccountActive";
            this.checkEditorAccountActive.Size = new System.Drawing.Size( 105, 18 );
            this.checkEditorAccountActive.TabIndex = 0;
            this.checkEditorAccountActive.Text = "Account is active";
            // 
            // dateTimeAccountStartDate
            // 
            this.dateTimeAccountStartDate.Enabled = false;
            this.dateTimeAccountStartDate.Location = new System.Drawing.Point( 444, 6 );
            this.dateTimeAccountStartDate.Name = "dateTimeAccountStartDate";
            this.dateTimeAccountStartDate.Size = new System.Drawing.Size( 87, 22 );
            this.dateTimeAccountStartDate.TabIndex = 2;
            this.dateTimeAccountStartDate.Value = null;
            // 
            // labelAccountStartDate
            // 
            appearance5.TextHAlignAsString = "Right";
            this.labelAccountStartDate.Appearance = appearance5;
            this.labelAccountStartDate.Enabled = false;
            this.labelAccountStartDate.Location = new System.Drawing.Point( 214, 10 );
            this.labelAccountStartDate.Name = "labelAccountStartDate";
            this.labelAccountStartDate.Size = new System.Drawing.Size( 227, 15 );
            this.labelAccountStartDate.TabIndex = 1;
            this.labelAccountStartDate.Text = "Equipment act. date:";
            // 
            // FRUProcessScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(255)))));
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 622, 303 );
            this.Controls.Add(this.groupBoxNewPhone);
            this.Controls.Add(this.groupBoxReturnedPhone);
            this.Controls.Add(this.labelAccountStartDate);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.dateTimeAccountStartDate);
            this.Controls.Add(this.checkEditorAccountActive);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 630, 330 );
            this.Name = "FRUProcessScreen";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FRU Process";
            this.Load += new System.EventHandler( this.FRUProcessScreen_Load );
            this.panelBottom.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxReturnedPhone)).EndInit();
            this.groupBoxReturnedPhone.ResumeLayout( false );
            this.groupBoxReturnedPhone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorReturnedPhoneModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorReturnedESNIMEI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupBoxNewPhone)).EndInit();
            this.groupBoxNewPhone.ResumeLayout( false );
            this.groupBoxNewPhone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.labelNewPhoneLinkedSIMModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorNewPhoneModel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditorNewESNIMEI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditorAccountActive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimeAccountStartDate)).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
		}

		#endregion

        private System.Windows.Forms.Panel panelBottom;
        public Infragistics.Win.Misc.UltraButton buttonCancel;
        public Infragistics.Win.Misc.UltraButton buttonOK;
        private Infragistics.Win.Misc.UltraLabel labelLine;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxReturnedPhone;
        public Infragistics.Win.Misc.UltraButton buttonChooseReturnedPhone;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorReturnedESNIMEI;
        private Infragistics.Win.Misc.UltraLabel labelReturnedESNIMEI;
        private Infragistics.Win.Misc.UltraLabel labelReturnedPhoneModel;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorReturnedPhoneModel;
        private Infragistics.Win.Misc.UltraGroupBox groupBoxNewPhone;
        private Infragistics.Win.Misc.UltraLabel labelNewPhoneLinkedSIM;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorNewPhoneModel;
        private Infragistics.Win.Misc.UltraLabel labelNewPhoneModel;
        private Infragistics.Win.Misc.UltraLabel labelNewPhoneESNIMEI;
        public Infragistics.Win.Misc.UltraButton buttonChooseNewPhone;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor checkEditorAccountActive;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dateTimeAccountStartDate;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor textEditorNewESNIMEI;
        public Infragistics.Win.Misc.UltraLabel labelAccountStartDate;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor labelNewPhoneLinkedSIMModel;
	}
}
