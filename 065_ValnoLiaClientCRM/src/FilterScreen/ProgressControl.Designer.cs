using System;
using System.Drawing;
using System.Resources;
using Infragistics.Win;
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;


namespace ValnoLia.Client.CRM.FilterScreen
{
    partial class ProgressControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panelAll;
        private UltraLabel labelCustomerType;
        private UltraLabel labelFinish;
        private UltraLabel labelFinishArrow;
        private Infragistics.Win.Misc.UltraLabel labelCommon;
        private Panel panelActivated;
        private UltraLabel ultraLabel1;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel11;
        private Panel panelNonActivated;
        private Panel panelProspect;
        private UltraLabel ultraLabel23;
        private UltraLabel ultraLabel24;
        private UltraLabel ultraLabel25;
        private UltraLabel ultraLabel26;
        private UltraLabel ultraLabel31;
        private UltraLabel ultraLabel33;
        private UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel16;
        private Panel panelSelectCustomerType;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private const int WM_SETREDRAW = 0xB;
        private const int WM_USER = 0x400;
        private const int EM_GETEVENTMASK = (WM_USER + 59);
        private const int EM_SETEVENTMASK = (WM_USER + 69);

        [System.Runtime.InteropServices.DllImport("user32",
            CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd,
                                               int msg, int wParam,
                                               IntPtr lParam);

        #region Member
        private FilterDocument _document;

        public void SetDocument(FilterDocument document)
        {
            if (document == null) { throw new ArgumentNullException(); }
            _document = document;
        }

        public void SetCurrentPage(string key)
        {
            if (_document == null) { new InvalidOperationException("Please set up the document first, see ProgressControl.SetDocument()."); }

            if (key == "First")
            {
                panelSelectCustomerType.Visible = true;
                Visible = true;
            }
            else
            {
                RefreshPath(key);
            }
        }

        void RefreshPath(string currentkey)
        {
            if (_document == null) { throw new InvalidOperationException("Please set up the document first, see ProgressControl.SetDocument()."); }

            try
            {
                this.DisableControlPaint(this);
                Panel currentPanel = null;
                panelSelectCustomerType.Visible = false;
                switch (_document.Filters[0].CustomerType)
                {
                    case null:
                        currentPanel = panelAll;
                        panelActivated.Visible = false;
                        panelNonActivated.Visible = false;
                        panelProspect.Visible = false;
                        break;
                    case "0":
                        currentPanel = panelActivated;
                        panelAll.Visible = false;
                        panelNonActivated.Visible = false;
                        panelProspect.Visible = false;
                        break;
                    case "1":
                        currentPanel = panelNonActivated;
                        panelAll.Visible = false;
                        panelActivated.Visible = false;
                        panelProspect.Visible = false;
                        break;
                    case "2":
                        currentPanel = panelProspect;
                        panelAll.Visible = false;
                        panelActivated.Visible = false;
                        panelNonActivated.Visible = false;
                        break;
                    default:
                        throw new InvalidOperationException("Unknown customer type.");
                }

                currentPanel.Visible = true;
                Visible = true;

                foreach (Control ultraLabel in currentPanel.Controls)
                {
                    if (ultraLabel.Tag is string && ultraLabel is UltraLabel)
                    {
                        (ultraLabel as UltraLabel).Appearance.FontData.Bold = currentkey.Equals(ultraLabel.Tag) ? DefaultableBoolean.True : DefaultableBoolean.False;
                    }
                }
            }
            catch (Exception ex)
            {
                ValnoLia.Documents.UI.WorkspaceCore.HandleException(ex);
            }
            finally
            {
                this.EnableControlPaint(this);
            }
        }

        IntPtr _eventMask = IntPtr.Zero;
        void DisableControlPaint(Control control)
        {
            SendMessage(control.Handle, WM_SETREDRAW, 0, IntPtr.Zero);
            _eventMask = SendMessage(control.Handle, EM_GETEVENTMASK, 0, IntPtr.Zero);
        }
        void EnableControlPaint(Control control)
        {
            SendMessage(control.Handle, EM_SETEVENTMASK, 0, _eventMask);
            SendMessage(control.Handle, WM_SETREDRAW, 1, IntPtr.Zero);
            control.Refresh();
        }
        #endregion
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Misc.UltraLabel labelCommonArrow;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel10;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel32;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel15;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel ultraLabel22;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            this.panelAll = new System.Windows.Forms.Panel();
            this.labelFinish = new Infragistics.Win.Misc.UltraLabel();
            this.labelFinishArrow = new Infragistics.Win.Misc.UltraLabel();
            this.labelCommon = new Infragistics.Win.Misc.UltraLabel();
            this.labelCustomerType = new Infragistics.Win.Misc.UltraLabel();
            this.panelActivated = new System.Windows.Forms.Panel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.panelNonActivated = new System.Windows.Forms.Panel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.panelProspect = new System.Windows.Forms.Panel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.panelSelectCustomerType = new System.Windows.Forms.Panel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            labelCommonArrow = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.panelAll.SuspendLayout();
            this.panelActivated.SuspendLayout();
            this.panelNonActivated.SuspendLayout();
            this.panelProspect.SuspendLayout();
            this.panelSelectCustomerType.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelCommonArrow
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance1.TextVAlign = Infragistics.Win.VAlign.Bottom;
            labelCommonArrow.Appearance = appearance1;
            labelCommonArrow.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            labelCommonArrow.Location = new System.Drawing.Point(85, 0);
            labelCommonArrow.Name = "labelCommonArrow";
            labelCommonArrow.Size = new System.Drawing.Size(16, 22);
            labelCommonArrow.TabIndex = 12;
            labelCommonArrow.Tag = "Common";
            labelCommonArrow.Text = "u";
            // 
            // ultraLabel10
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance2.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraLabel10.Appearance = appearance2;
            ultraLabel10.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ultraLabel10.Location = new System.Drawing.Point(85, 0);
            ultraLabel10.Name = "ultraLabel10";
            ultraLabel10.Size = new System.Drawing.Size(16, 22);
            ultraLabel10.TabIndex = 12;
            ultraLabel10.Tag = "Common";
            ultraLabel10.Text = "u";
            // 
            // ultraLabel32
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance3.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraLabel32.Appearance = appearance3;
            ultraLabel32.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ultraLabel32.Location = new System.Drawing.Point(85, 0);
            ultraLabel32.Name = "ultraLabel32";
            ultraLabel32.Size = new System.Drawing.Size(16, 22);
            ultraLabel32.TabIndex = 12;
            ultraLabel32.Tag = "Common";
            ultraLabel32.Text = "u";
            // 
            // ultraLabel15
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance4.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraLabel15.Appearance = appearance4;
            ultraLabel15.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ultraLabel15.Location = new System.Drawing.Point(85, 0);
            ultraLabel15.Name = "ultraLabel15";
            ultraLabel15.Size = new System.Drawing.Size(16, 22);
            ultraLabel15.TabIndex = 23;
            ultraLabel15.Tag = "Common";
            ultraLabel15.Text = "u";
            // 
            // ultraLabel22
            // 
            appearance5.ForeColor = System.Drawing.Color.Silver;
            appearance5.TextVAlign = Infragistics.Win.VAlign.Bottom;
            ultraLabel22.Appearance = appearance5;
            ultraLabel22.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            ultraLabel22.Location = new System.Drawing.Point(85, 0);
            ultraLabel22.Name = "ultraLabel22";
            ultraLabel22.Size = new System.Drawing.Size(16, 22);
            ultraLabel22.TabIndex = 12;
            ultraLabel22.Tag = "Common";
            ultraLabel22.Text = "u";
            // 
            // panelAll
            // 
            this.panelAll.Controls.Add(this.labelFinish);
            this.panelAll.Controls.Add(this.labelFinishArrow);
            this.panelAll.Controls.Add(this.labelCommon);
            this.panelAll.Controls.Add(labelCommonArrow);
            this.panelAll.Controls.Add(this.labelCustomerType);
            this.panelAll.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAll.Location = new System.Drawing.Point(0, 22);
            this.panelAll.Name = "panelAll";
            this.panelAll.Size = new System.Drawing.Size(681, 22);
            this.panelAll.TabIndex = 12;
            this.panelAll.Visible = false;
            // 
            // labelFinish
            // 
            appearance6.FontData.Name = "Tahoma";
            appearance6.FontData.SizeInPoints = 8F;
            appearance6.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance6.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.labelFinish.Appearance = appearance6;
            this.labelFinish.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFinish.Location = new System.Drawing.Point(274, -1);
            this.labelFinish.Margin = new System.Windows.Forms.Padding(1);
            this.labelFinish.Name = "labelFinish";
            this.labelFinish.Size = new System.Drawing.Size(43, 22);
            this.labelFinish.TabIndex = 21;
            this.labelFinish.Tag = "Finish";
            this.labelFinish.Text = "Finish";
            // 
            // labelFinishArrow
            // 
            appearance7.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance7.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.labelFinishArrow.Appearance = appearance7;
            this.labelFinishArrow.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelFinishArrow.Location = new System.Drawing.Point(260, 0);
            this.labelFinishArrow.Name = "labelFinishArrow";
            this.labelFinishArrow.Size = new System.Drawing.Size(14, 22);
            this.labelFinishArrow.TabIndex = 20;
            this.labelFinishArrow.Tag = "Finish";
            this.labelFinishArrow.Text = "u";
            // 
            // labelCommon
            // 
            appearance8.FontData.Name = "Tahoma";
            appearance8.FontData.SizeInPoints = 8F;
            appearance8.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance8.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.labelCommon.Appearance = appearance8;
            this.labelCommon.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCommon.Location = new System.Drawing.Point(101, -1);
            this.labelCommon.Margin = new System.Windows.Forms.Padding(1);
            this.labelCommon.Name = "labelCommon";
            this.labelCommon.Size = new System.Drawing.Size(155, 22);
            this.labelCommon.TabIndex = 13;
            this.labelCommon.Tag = "Common";
            this.labelCommon.Text = "Common && Geography";
            // 
            // labelCustomerType
            // 
            appearance9.FontData.UnderlineAsString = "False";
            appearance9.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance9.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.labelCustomerType.Appearance = appearance9;
            this.labelCustomerType.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCustomerType.Location = new System.Drawing.Point(0, -1);
            this.labelCustomerType.Margin = new System.Windows.Forms.Padding(1);
            this.labelCustomerType.Name = "labelCustomerType";
            this.labelCustomerType.Size = new System.Drawing.Size(85, 22);
            this.labelCustomerType.TabIndex = 11;
            this.labelCustomerType.Tag = "First";
            this.labelCustomerType.Text = "Customer Type";
            // 
            // panelActivated
            // 
            this.panelActivated.Controls.Add(this.ultraLabel1);
            this.panelActivated.Controls.Add(this.ultraLabel2);
            this.panelActivated.Controls.Add(this.ultraLabel5);
            this.panelActivated.Controls.Add(this.ultraLabel6);
            this.panelActivated.Controls.Add(this.ultraLabel7);
            this.panelActivated.Controls.Add(this.ultraLabel8);
            this.panelActivated.Controls.Add(this.ultraLabel9);
            this.panelActivated.Controls.Add(ultraLabel10);
            this.panelActivated.Controls.Add(this.ultraLabel11);
            this.panelActivated.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelActivated.Location = new System.Drawing.Point(0, 44);
            this.panelActivated.Name = "panelActivated";
            this.panelActivated.Size = new System.Drawing.Size(681, 22);
            this.panelActivated.TabIndex = 13;
            this.panelActivated.Visible = false;
            // 
            // ultraLabel1
            // 
            appearance10.FontData.Name = "Tahoma";
            appearance10.FontData.SizeInPoints = 8F;
            appearance10.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance10.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel1.Appearance = appearance10;
            this.ultraLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel1.Location = new System.Drawing.Point(638, -1);
            this.ultraLabel1.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(43, 22);
            this.ultraLabel1.TabIndex = 21;
            this.ultraLabel1.Tag = "Finish";
            this.ultraLabel1.Text = "Finish";
            // 
            // ultraLabel2
            // 
            appearance11.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance11.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel2.Appearance = appearance11;
            this.ultraLabel2.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel2.Location = new System.Drawing.Point(624, 0);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel2.TabIndex = 20;
            this.ultraLabel2.Tag = "Finish";
            this.ultraLabel2.Text = "u";
            // 
            // ultraLabel5
            // 
            appearance12.FontData.Name = "Tahoma";
            appearance12.FontData.SizeInPoints = 8F;
            appearance12.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance12.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel5.Appearance = appearance12;
            this.ultraLabel5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel5.Location = new System.Drawing.Point(480, -1);
            this.ultraLabel5.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(144, 22);
            this.ultraLabel5.TabIndex = 17;
            this.ultraLabel5.Tag = "ActivatedPhone";
            this.ultraLabel5.Text = "Activated Phone";
            // 
            // ultraLabel6
            // 
            appearance13.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance13.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel6.Appearance = appearance13;
            this.ultraLabel6.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel6.Location = new System.Drawing.Point(466, 0);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel6.TabIndex = 16;
            this.ultraLabel6.Tag = "ActivatedPhone";
            this.ultraLabel6.Text = "u";
            // 
            // ultraLabel7
            // 
            appearance14.FontData.Name = "Tahoma";
            appearance14.FontData.SizeInPoints = 8F;
            appearance14.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance14.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel7.Appearance = appearance14;
            this.ultraLabel7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel7.Location = new System.Drawing.Point(275, -1);
            this.ultraLabel7.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(189, 22);
            this.ultraLabel7.TabIndex = 15;
            this.ultraLabel7.Tag = "CarrierScreen";
            this.ultraLabel7.Text = "Carrier && Activation";
            // 
            // ultraLabel8
            // 
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance15.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel8.Appearance = appearance15;
            this.ultraLabel8.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel8.Location = new System.Drawing.Point(260, 0);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel8.TabIndex = 14;
            this.ultraLabel8.Tag = "CarrierScreen";
            this.ultraLabel8.Text = "u";
            // 
            // ultraLabel9
            // 
            appearance16.FontData.Name = "Tahoma";
            appearance16.FontData.SizeInPoints = 8F;
            appearance16.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance16.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel9.Appearance = appearance16;
            this.ultraLabel9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel9.Location = new System.Drawing.Point(101, -1);
            this.ultraLabel9.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel9.Name = "ultraLabel9";
            this.ultraLabel9.Size = new System.Drawing.Size(155, 22);
            this.ultraLabel9.TabIndex = 13;
            this.ultraLabel9.Tag = "Common";
            this.ultraLabel9.Text = "Common && Geography";
            // 
            // ultraLabel11
            // 
            appearance17.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance17.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel11.Appearance = appearance17;
            this.ultraLabel11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel11.Location = new System.Drawing.Point(0, -1);
            this.ultraLabel11.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(85, 22);
            this.ultraLabel11.TabIndex = 11;
            this.ultraLabel11.Tag = "First";
            this.ultraLabel11.Text = "Customer Type";
            // 
            // panelNonActivated
            // 
            this.panelNonActivated.Controls.Add(this.ultraLabel3);
            this.panelNonActivated.Controls.Add(this.ultraLabel4);
            this.panelNonActivated.Controls.Add(this.ultraLabel12);
            this.panelNonActivated.Controls.Add(this.ultraLabel13);
            this.panelNonActivated.Controls.Add(this.ultraLabel14);
            this.panelNonActivated.Controls.Add(ultraLabel15);
            this.panelNonActivated.Controls.Add(this.ultraLabel16);
            this.panelNonActivated.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNonActivated.Location = new System.Drawing.Point(0, 66);
            this.panelNonActivated.Name = "panelNonActivated";
            this.panelNonActivated.Size = new System.Drawing.Size(681, 22);
            this.panelNonActivated.TabIndex = 14;
            this.panelNonActivated.Visible = false;
            // 
            // ultraLabel3
            // 
            appearance18.FontData.Name = "Tahoma";
            appearance18.FontData.SizeInPoints = 8F;
            appearance18.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance18.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel3.Appearance = appearance18;
            this.ultraLabel3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel3.Location = new System.Drawing.Point(395, -1);
            this.ultraLabel3.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(43, 22);
            this.ultraLabel3.TabIndex = 28;
            this.ultraLabel3.Tag = "Finish";
            this.ultraLabel3.Text = "Finish";
            // 
            // ultraLabel4
            // 
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance19.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel4.Appearance = appearance19;
            this.ultraLabel4.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel4.Location = new System.Drawing.Point(384, 0);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel4.TabIndex = 27;
            this.ultraLabel4.Tag = "Finish";
            this.ultraLabel4.Text = "u";
            // 
            // ultraLabel12
            // 
            appearance20.FontData.Name = "Tahoma";
            appearance20.FontData.SizeInPoints = 8F;
            appearance20.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance20.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel12.Appearance = appearance20;
            this.ultraLabel12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel12.Location = new System.Drawing.Point(274, -1);
            this.ultraLabel12.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(110, 22);
            this.ultraLabel12.TabIndex = 26;
            this.ultraLabel12.Tag = "ProspectUsers";
            this.ultraLabel12.Text = "Prospect ";
            // 
            // ultraLabel13
            // 
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance21.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel13.Appearance = appearance21;
            this.ultraLabel13.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel13.Location = new System.Drawing.Point(260, 0);
            this.ultraLabel13.Name = "ultraLabel13";
            this.ultraLabel13.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel13.TabIndex = 25;
            this.ultraLabel13.Tag = "ProspectUsers";
            this.ultraLabel13.Text = "u";
            // 
            // ultraLabel14
            // 
            appearance22.FontData.Name = "Tahoma";
            appearance22.FontData.SizeInPoints = 8F;
            appearance22.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance22.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel14.Appearance = appearance22;
            this.ultraLabel14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel14.Location = new System.Drawing.Point(101, -1);
            this.ultraLabel14.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel14.Name = "ultraLabel14";
            this.ultraLabel14.Size = new System.Drawing.Size(155, 22);
            this.ultraLabel14.TabIndex = 24;
            this.ultraLabel14.Tag = "Common";
            this.ultraLabel14.Text = "Common && Geography";
            // 
            // ultraLabel16
            // 
            appearance23.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance23.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel16.Appearance = appearance23;
            this.ultraLabel16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel16.Location = new System.Drawing.Point(0, -1);
            this.ultraLabel16.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel16.Name = "ultraLabel16";
            this.ultraLabel16.Size = new System.Drawing.Size(85, 22);
            this.ultraLabel16.TabIndex = 22;
            this.ultraLabel16.Tag = "First";
            this.ultraLabel16.Text = "Customer Type";
            // 
            // panelProspect
            // 
            this.panelProspect.Controls.Add(this.ultraLabel23);
            this.panelProspect.Controls.Add(this.ultraLabel24);
            this.panelProspect.Controls.Add(this.ultraLabel25);
            this.panelProspect.Controls.Add(this.ultraLabel26);
            this.panelProspect.Controls.Add(this.ultraLabel31);
            this.panelProspect.Controls.Add(ultraLabel32);
            this.panelProspect.Controls.Add(this.ultraLabel33);
            this.panelProspect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelProspect.Location = new System.Drawing.Point(0, 88);
            this.panelProspect.Name = "panelProspect";
            this.panelProspect.Size = new System.Drawing.Size(681, 22);
            this.panelProspect.TabIndex = 15;
            this.panelProspect.Visible = false;
            // 
            // ultraLabel23
            // 
            appearance24.FontData.Name = "Tahoma";
            appearance24.FontData.SizeInPoints = 8F;
            appearance24.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance24.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel23.Appearance = appearance24;
            this.ultraLabel23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel23.Location = new System.Drawing.Point(398, -1);
            this.ultraLabel23.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(43, 22);
            this.ultraLabel23.TabIndex = 21;
            this.ultraLabel23.Tag = "Finish";
            this.ultraLabel23.Text = "Finish";
            // 
            // ultraLabel24
            // 
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance25.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel24.Appearance = appearance25;
            this.ultraLabel24.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel24.Location = new System.Drawing.Point(384, 0);
            this.ultraLabel24.Name = "ultraLabel24";
            this.ultraLabel24.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel24.TabIndex = 20;
            this.ultraLabel24.Tag = "Finish";
            this.ultraLabel24.Text = "u";
            // 
            // ultraLabel25
            // 
            appearance26.FontData.Name = "Tahoma";
            appearance26.FontData.SizeInPoints = 8F;
            appearance26.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance26.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel25.Appearance = appearance26;
            this.ultraLabel25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel25.Location = new System.Drawing.Point(274, -1);
            this.ultraLabel25.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel25.Name = "ultraLabel25";
            this.ultraLabel25.Size = new System.Drawing.Size(110, 22);
            this.ultraLabel25.TabIndex = 19;
            this.ultraLabel25.Tag = "ProspectUsers";
            this.ultraLabel25.Text = "Prospect ";
            // 
            // ultraLabel26
            // 
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            appearance27.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel26.Appearance = appearance27;
            this.ultraLabel26.Font = new System.Drawing.Font("Wingdings 3", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel26.Location = new System.Drawing.Point(260, 0);
            this.ultraLabel26.Name = "ultraLabel26";
            this.ultraLabel26.Size = new System.Drawing.Size(14, 22);
            this.ultraLabel26.TabIndex = 18;
            this.ultraLabel26.Tag = "ProspectUsers";
            this.ultraLabel26.Text = "u";
            // 
            // ultraLabel31
            // 
            appearance28.FontData.Name = "Tahoma";
            appearance28.FontData.SizeInPoints = 8F;
            appearance28.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance28.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel31.Appearance = appearance28;
            this.ultraLabel31.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel31.Location = new System.Drawing.Point(101, -1);
            this.ultraLabel31.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel31.Name = "ultraLabel31";
            this.ultraLabel31.Size = new System.Drawing.Size(155, 22);
            this.ultraLabel31.TabIndex = 13;
            this.ultraLabel31.Tag = "Common";
            this.ultraLabel31.Text = "Common && Geography";
            // 
            // ultraLabel33
            // 
            appearance29.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance29.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel33.Appearance = appearance29;
            this.ultraLabel33.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel33.Location = new System.Drawing.Point(0, -1);
            this.ultraLabel33.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel33.Name = "ultraLabel33";
            this.ultraLabel33.Size = new System.Drawing.Size(85, 22);
            this.ultraLabel33.TabIndex = 11;
            this.ultraLabel33.Tag = "First";
            this.ultraLabel33.Text = "Customer Type";
            // 
            // panelSelectCustomerType
            // 
            this.panelSelectCustomerType.Controls.Add(ultraLabel22);
            this.panelSelectCustomerType.Controls.Add(this.ultraLabel27);
            this.panelSelectCustomerType.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelectCustomerType.Location = new System.Drawing.Point(0, 0);
            this.panelSelectCustomerType.Name = "panelSelectCustomerType";
            this.panelSelectCustomerType.Size = new System.Drawing.Size(681, 22);
            this.panelSelectCustomerType.TabIndex = 16;
            // 
            // ultraLabel27
            // 
            appearance30.TextHAlign = Infragistics.Win.HAlign.Right;
            appearance30.TextVAlign = Infragistics.Win.VAlign.Bottom;
            this.ultraLabel27.Appearance = appearance30;
            this.ultraLabel27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraLabel27.Location = new System.Drawing.Point(0, -1);
            this.ultraLabel27.Margin = new System.Windows.Forms.Padding(1);
            this.ultraLabel27.Name = "ultraLabel27";
            this.ultraLabel27.Size = new System.Drawing.Size(85, 22);
            this.ultraLabel27.TabIndex = 11;
            this.ultraLabel27.Tag = "First";
            this.ultraLabel27.Text = "Customer Type";
            // 
            // ProgressControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelProspect);
            this.Controls.Add(this.panelNonActivated);
            this.Controls.Add(this.panelActivated);
            this.Controls.Add(this.panelAll);
            this.Controls.Add(this.panelSelectCustomerType);
            this.Name = "ProgressControl";
            this.Size = new System.Drawing.Size(681, 23);
            this.panelAll.ResumeLayout(false);
            this.panelActivated.ResumeLayout(false);
            this.panelNonActivated.ResumeLayout(false);
            this.panelProspect.ResumeLayout(false);
            this.panelSelectCustomerType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
