using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGauge;
using ValnoLia.Client.Widgets.Core.Resources;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
    public class FrmSelectBG : Form
    {
        private Controls.IWidgetScreen screen;
        private System.Drawing.Drawing2D.LinearGradientMode pervGradient;
		private System.Drawing.Drawing2D.HatchStyle pervHatch;
		private bool pervIsHatch;
        private System.Drawing.Color pervColor1, pervColor2;

        private System.ComponentModel.IContainer components = null;

        public FrmSelectBG()
        {
            InitializeComponent();
        }

        public FrmSelectBG(Control ctrl)
        {
            InitializeComponent();
            screen = ctrl as Controls.IWidgetScreen;
            if (screen == null) return;
            WidgetUIHelper.FormatStdButton(btCancel, Messages.BT_Cancel);
            WidgetUIHelper.FormatStdButton(btOK, Messages.BT_OK);

            ultraColorPicker1.Color = pervColor1 = screen.Color1;
            ultraColorPicker2.Color = pervColor2 = screen.Color2;
            pervGradient = screen.GradientMode;
            pervHatch = screen.HatchMode;
            pervIsHatch = screen.IsHatch;
            FillUltraCombo(cbGradientStyle, typeof(System.Drawing.Drawing2D.LinearGradientMode), pervGradient);
            FillUltraCombo(cbHatchStyle, typeof(System.Drawing.Drawing2D.HatchStyle), pervHatch);
            cbHatchStyle.Items.Insert(0, "", Messages.WSELBG_None);
            if (!pervIsHatch) cbHatchStyle.SelectedIndex = 0;
            lbColor1.Text = Messages.WSELBG_Color + " 1";
            lbColor2.Text = Messages.WSELBG_Color + " 2";
            lbGStyle.Text = Messages.WSELBG_GStyle;
            lbHStyle.Text = Messages.WSELBG_HStyle;
        }

		private void FillUltraCombo(UltraComboEditor cb, Type enumType, object value){
			string[] items = Enum.GetNames(enumType);
			cb.Items.Clear();
            int idx = 0;
			for (int i = 0; i < items.Length; i++)
			{
				string item = (String)items[i];
				cb.Items.Add(item);
				if (value.ToString() == item) idx = i;
			}
			cb.SelectedIndex = idx;
		}

        protected override void OnPaint(PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            using (System.Drawing.Drawing2D.LinearGradientBrush lgb = new System.Drawing.Drawing2D.LinearGradientBrush(
                this.ClientRectangle, System.Drawing.Color.FromArgb(187, 187, 187),
			System.Drawing.Color.FromArgb(133, 133, 133), System.Drawing.Drawing2D.LinearGradientMode.Vertical))
                g.FillRectangle(lgb, this.ClientRectangle);
            base.OnPaint(e);
        }

        private ValueListItem CreateItem(string name, object style)
        {
            ValueListItem item = new ValueListItem(name);
            item.Tag = style;
            return item;
        }

        private void ultraColorPicker2_ColorChanged(object sender, EventArgs e)
        {

        }

        private void SetSettings()
        {
            if (screen == null) return;
            screen.Color1 = ultraColorPicker1.Color;
            screen.Color2 = ultraColorPicker2.Color;
            
            screen.IsHatch = (cbHatchStyle.SelectedItem.DataValue).ToString() != string.Empty;
            if (screen.IsHatch)
            {
                screen.HatchMode = (System.Drawing.Drawing2D.HatchStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.HatchStyle), cbHatchStyle.SelectedItem.ToString(), true);
            }
            else
            {
                screen.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)Enum.Parse(typeof(System.Drawing.Drawing2D.LinearGradientMode), cbGradientStyle.SelectedItem.ToString(), true);
            }
            screen.ApplySettings();
        }

        private void  btOK_Click_1(object sender, EventArgs e)
        {
            SetSettings();
        }

        private void  btCancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private Controls.WidgetScreen GetContainer(Control ctrl)
        {
            for (Control ctl = ctrl; ctl != null; ctl = ctl.Parent)
                if (ctl as IWidgetContainer != null) return ctl as Controls.WidgetScreen;
            return null;
        }

        private void FrmSelectBG_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (screen == null) return;
            if (screen.Color1 != pervColor1 || screen.Color2 != pervColor2 ||
                screen.GradientMode != pervGradient || screen.HatchMode != pervHatch ||
                screen.IsHatch != pervIsHatch)
            {
                if (!WidgetUIHelper.AskYN("Settings where changed. Do you want to save new settings?"))
                {
                    screen.Color1 = pervColor1;
                    screen.Color2 = pervColor2;
                    screen.GradientMode = pervGradient;
                    screen.HatchMode = pervHatch;
                    screen.IsHatch = pervIsHatch;
                    screen.ApplySettings();
                    return;
                }
                screen.SaveScreenSettings();
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private UltraColorPicker ultraColorPicker1;
        private UltraColorPicker ultraColorPicker2;
        private UltraLabel lbColor1;
        private UltraLabel lbColor2;
        private UltraLabel lbGStyle;
        private UltraComboEditor cbGradientStyle;
        private UltraButton btOK;
        private UltraButton btCancel;
        private UltraGroupBox ultraGroupBox1;
        private UltraComboEditor cbHatchStyle;
        private UltraLabel lbHStyle;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.ultraColorPicker1 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.ultraColorPicker2 = new Infragistics.Win.UltraWinEditors.UltraColorPicker();
            this.lbColor1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbColor2 = new Infragistics.Win.Misc.UltraLabel();
            this.lbGStyle = new Infragistics.Win.Misc.UltraLabel();
            this.cbGradientStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btOK = new Infragistics.Win.Misc.UltraButton();
            this.btCancel = new Infragistics.Win.Misc.UltraButton();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbHatchStyle = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbHStyle = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGradientStyle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbHatchStyle)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraColorPicker1
            // 
            this.ultraColorPicker1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ultraColorPicker1.Location = new System.Drawing.Point(111, 8);
            this.ultraColorPicker1.Name = "ultraColorPicker1";
            this.ultraColorPicker1.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPicker1.TabIndex = 0;
            this.ultraColorPicker1.Text = "Control";
            this.ultraColorPicker1.UseAppStyling = false;
            this.ultraColorPicker1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraColorPicker2
            // 
            this.ultraColorPicker2.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.ultraColorPicker2.Location = new System.Drawing.Point(111, 35);
            this.ultraColorPicker2.Name = "ultraColorPicker2";
            this.ultraColorPicker2.Size = new System.Drawing.Size(144, 21);
            this.ultraColorPicker2.TabIndex = 1;
            this.ultraColorPicker2.Text = "Control";
            this.ultraColorPicker2.UseAppStyling = false;
            this.ultraColorPicker2.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraColorPicker2.ColorChanged += new System.EventHandler(this.ultraColorPicker2_ColorChanged);
            // 
            // lbColor1
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.TextHAlignAsString = "Right";
            this.lbColor1.Appearance = appearance1;
            this.lbColor1.Location = new System.Drawing.Point(12, 12);
            this.lbColor1.Name = "lbColor1";
            this.lbColor1.Size = new System.Drawing.Size(93, 23);
            this.lbColor1.TabIndex = 2;
            this.lbColor1.Text = "Color 1";
            // 
            // lbColor2
            // 
            appearance2.BackColor = System.Drawing.Color.Transparent;
            appearance2.TextHAlignAsString = "Right";
            this.lbColor2.Appearance = appearance2;
            this.lbColor2.Location = new System.Drawing.Point(12, 39);
            this.lbColor2.Name = "lbColor2";
            this.lbColor2.Size = new System.Drawing.Size(93, 23);
            this.lbColor2.TabIndex = 3;
            this.lbColor2.Text = "Color 2";
            // 
            // lbGStyle
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            appearance3.TextHAlignAsString = "Right";
            this.lbGStyle.Appearance = appearance3;
            this.lbGStyle.Location = new System.Drawing.Point(0, 66);
            this.lbGStyle.Name = "lbGStyle";
            this.lbGStyle.Size = new System.Drawing.Size(105, 23);
            this.lbGStyle.TabIndex = 5;
            this.lbGStyle.Text = "Gradient Style";
            // 
            // cbGradientStyle
            // 
            this.cbGradientStyle.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.cbGradientStyle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.cbGradientStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbGradientStyle.Location = new System.Drawing.Point(111, 62);
            this.cbGradientStyle.Name = "cbGradientStyle";
            this.cbGradientStyle.Size = new System.Drawing.Size(176, 21);
            this.cbGradientStyle.TabIndex = 10;
            this.cbGradientStyle.UseAppStyling = false;
            this.cbGradientStyle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(139, 5);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 23);
            this.btOK.TabIndex = 11;
            this.btOK.Text = "Set";
            this.btOK.Click += new System.EventHandler(this.btOK_Click_1);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(220, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 12;
            this.btCancel.Text = "Close";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click_1);
            // 
            // ultraGroupBox1
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.ultraGroupBox1.Appearance = appearance4;
            this.ultraGroupBox1.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
            this.ultraGroupBox1.Controls.Add(this.btOK);
            this.ultraGroupBox1.Controls.Add(this.btCancel);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 131);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(299, 32);
            this.ultraGroupBox1.TabIndex = 13;
            // 
            // cbHatchStyle
            // 
            this.cbHatchStyle.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.cbHatchStyle.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Standard;
            this.cbHatchStyle.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cbHatchStyle.Location = new System.Drawing.Point(111, 89);
            this.cbHatchStyle.Name = "cbHatchStyle";
            this.cbHatchStyle.Size = new System.Drawing.Size(176, 21);
            this.cbHatchStyle.TabIndex = 15;
            this.cbHatchStyle.UseAppStyling = false;
            this.cbHatchStyle.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // lbHStyle
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            appearance5.TextHAlignAsString = "Right";
            this.lbHStyle.Appearance = appearance5;
            this.lbHStyle.Location = new System.Drawing.Point(0, 93);
            this.lbHStyle.Name = "lbHStyle";
            this.lbHStyle.Size = new System.Drawing.Size(105, 23);
            this.lbHStyle.TabIndex = 14;
            this.lbHStyle.Text = "Hatch Style";
            // 
            // FrmSelectBG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(299, 163);
            this.Controls.Add(this.cbHatchStyle);
            this.Controls.Add(this.lbHStyle);
            this.Controls.Add(this.ultraGroupBox1);
            this.Controls.Add(this.cbGradientStyle);
            this.Controls.Add(this.lbGStyle);
            this.Controls.Add(this.lbColor2);
            this.Controls.Add(this.lbColor1);
            this.Controls.Add(this.ultraColorPicker2);
            this.Controls.Add(this.ultraColorPicker1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmSelectBG";
            this.Text = "Select Background";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSelectBG_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraColorPicker2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGradientStyle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbHatchStyle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
