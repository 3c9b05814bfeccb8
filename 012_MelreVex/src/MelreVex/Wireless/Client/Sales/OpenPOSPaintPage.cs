/*
 * Shows the open-register screen: a caption with the register's last closing details, an open
 * button, and lookup, help and time-clock buttons at the top right. RefreshInfo clears the caption
 * and sends an asynchronous request through a lazily created WirelessBaseForm, whose callback
 * OnGetClosingData fills the caption. The open button first looks up the configured register on
 * the server. It raises OpenPOSButtonPressed only when a row is found and its ModeID is not 2.
 * Lookup and help clicks are passed straight on as events, and each resize re-centres the caption
 * and open button over a self-painted gradient.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using MelreVex.Wireless.Client.Sales.Properties;
using static MelreVex.Wireless.Client.TransportFacade;
using WirelessClient;

using ValnoLia.Documents.UI;
using ValnoLia.Client.JalneLor;
using Infragistics.Win;


using wscommon;

namespace MelreVex.Wireless.Client.Sales
{
    internal class OpenPOSPaintPage : PageControlBase, IOpenPOSPage
    {
        #region Private members

        /// <summary>
        /// Created on the first RefreshInfo, reused for later requests, and disposed with the page.
        /// </summary>
        private WirelessBaseForm _form;

        private System.ComponentModel.IContainer components;
        private ImageButton buttonOpenCashRegister;
        private Infragistics.Win.Misc.UltraLabel labelCaption;
        private ImageButton imageButton1;
        private ImageButton buttonLookup;
        private NavigationControl navigationControl;
        private WizardProgressControl wizardProgressControl;
        private ImageButton buttonTimeClock;

        #endregion
        #region Events

        public event EventHandler OpenPOSButtonPressed;
        public event EventHandler LookupButtonPressed;
        public event EventHandler HelpButtonPressed;

        #endregion

        #region Constructor

        /// <summary>
        /// UserPaint with AllPaintingInWmPaint and double buffering makes the control draw its
        /// background and content in one buffered paint pass, with no separate erase step.
        /// </summary>
        internal OpenPOSPaintPage()
        {
            InitializeComponent();

            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ContainerControl, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
        }

        #endregion

        #region IOpenPOSPage Members

        /// <summary>
        /// The clear is marshalled to the label's thread when needed; the request then runs on the
        /// calling thread. If the reply fails, the caption stays empty.
        /// </summary>
        public void RefreshInfo()
        {
            if (labelCaption.InvokeRequired)
            {
                labelCaption.Invoke(new MethodInvoker(() => labelCaption.Text = string.Empty));
            }
            else
            {
                labelCaption.Text = string.Empty;
            }

            RequestClosingInfo();
        }

        public void OnShowPage(Context context)
        {
            wizardProgressControl.SetupProgressControl(context);
        }

        #endregion


        #region IPageControl Members

        void IPageControl.Cleanup()
        {
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Sends a synchronous select request on the register list for the configured register and
        /// the current store. An empty result shows an error and stops.
        /// </summary>
        private void buttonOpenPOS_Click(object sender, EventArgs e)
        {
            string sqlQuery = "[dbo].[sl_RegisterList] where CashRegister='" + EscapeSqlLiteral(Config.CRRN) + "' and StoreID =" + ApplicationClient.GetCurrentStoreIdentity().ToString();
            RequestMessage request = new RequestMessage("select", sqlQuery);
            ResponseMessage response = ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(request.ToString()));
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(response.Data));
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(this,
                       String.Format("Cash register {0} was not found in the register list.{1}Please use File->Configuration->General->Connection tab to change register.", Config.CRRN, Environment.NewLine),
                       WorkspaceCore.MessageBoxCaption,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }
            // Reads the first row only; an empty result is reported above. For ModeID 2 the message is
            // shown and OpenPOSButtonPressed is not raised.
            if ((int)ds.Tables[0].Rows[0]["ModeID"] == 2)
            {
                MessageBox.Show(this,
                       String.Format("Cash register {0} configured to be used in Wireless Web POS.{1}Please, change register in configuration screen.{1}Please use File->Configuration->General->Connection tab to change register.", Config.CRRN, Environment.NewLine),
                       WorkspaceCore.MessageBoxCaption,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Error);
                return;
            }

            if (OpenPOSButtonPressed != null)
                OpenPOSButtonPressed(sender, e);
        }

        /// <summary>
        /// Doubles each single quote so the register name stays one literal; for example, A'B
        /// becomes A''B.
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void buttonLookup_Click(object sender, EventArgs e)
        {
            if (LookupButtonPressed != null)
                LookupButtonPressed(sender, e);
        }

        private void imageButton1_Click(object sender, EventArgs e)
        {
            if (HelpButtonPressed != null)
                HelpButtonPressed(sender, e);
        }

        /// <summary>
        /// The navigation strip stays visible but shows neither Back nor Next on this page.
        /// </summary>
        private void OpenPOSPage_Load(object sender, EventArgs e)
        {
            navigationControl.ShowBack(false);
            navigationControl.ShowNext(false);
        }

        /// <summary>
        /// Raises a named action through ActionManager rather than an event, so no page controller
        /// is involved.
        /// </summary>
        private void buttonTimeClock_Click(object sender, EventArgs e)
        {
            ActionManager.Instance.FireAction("ShowEmployeeTimeClock");
        }

        #endregion

        #region Helper screen

        /// <summary>
        /// Asks the closing-info stored procedure for the default store and this register.
        /// SendRequest takes OnGetClosingData as the reply callback.
        /// </summary>
        private void RequestClosingInfo()
        {
            if (_form == null)
                _form = new WirelessBaseForm();

            RequestMessage requestMessage = new RequestMessage("sp_execute", "spCashRegister_GetClosingInfo");
            requestMessage.addParameter("StoreID", ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE);
            requestMessage.addParameter("Register", Config.CRRN);
            requestMessage.addParameter("RETURN_TABLE", "LocationLogo");

            _form.SendRequest(new WirelessBaseForm.onResponseFunctionPointer(OnGetClosingData), requestMessage.ToString());
        }

        /// <summary>
        /// Ignores replies that TryResponse rejects, and replies that arrive once _form is null. It
        /// reads only the first row and fills the format string with the POS name, ClosedOn parsed
        /// and shifted to local time, and ClosedBy. Any error, including an empty result, is
        /// swallowed, so the caption stays as RefreshInfo left it.
        /// </summary>
        public void OnGetClosingData(String response)
        {
            if (_form != null && _form.TryResponse(response))
            {
                try
                {
                    ResponseMessage responseMessage = ResponseMessage.RestoreObject(response);
                    using (DataSet ds = new DataSet())
                    {
                        ds.ReadXml(new StringReader(responseMessage.Data));
                        DataRow dr = ds.Tables[0].Rows[0];

                        labelCaption.Text = string.Format(GetLocalizedString("CashRegisterWasClosedOnByWords"),
                            dr["PosName"], DateTime.Parse(dr["ClosedOn"].ToString()).ToLocalTime(), dr["ClosedBy"]);
                    }
                }
                catch { }
            }
        }

        #endregion

        #region Plase for a better place :)

        /// <summary>
        /// Keeps the caption and open button centred on the page. At the designer size of 985 by
        /// 542, Width/2 is 492 and Height/2 is 271, so the caption lands at (200, 248) and the
        /// button at (592, 248), just right of the 337-pixel-wide caption.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            ProcessCenter(labelCaption, -292, -23);
            ProcessCenter(buttonOpenCashRegister, 100, -23);

            Invalidate();
        }

        private void ProcessCenter(Control control, int shift)
        {
            Point point = new Point(
                Width / 2 + shift,
                control.Location.Y);

            control.Location = point;
        }

        private void ProcessCenter(Control control, int shiftx, int shifty)
        {
            Point point = new Point(
                Width / 2 + shiftx,
                Height / 2 + shifty);

            control.Location = point;
        }

        /// <summary>
        /// Does not call the base method, so the helper draws the whole background. Its band
        /// arguments follow the height (Height/2 - 50 is 221 at a height of 542), which is why
        /// OnSizeChanged invalidates.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
            Rectangle r = new Rectangle(0, 0, Width, Height);
            PaintHelper.DrawVerticalMiddleGradient(e.Graphics, r, Height / 2 - 50, 100);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Also disposes the helper form created by RequestClosingInfo and nulls it, so a late
        /// OnGetClosingData callback is ignored.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_form != null))
            {
                _form.Dispose();
                _form = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of Controls.Add sets docking. navigationControl, added last, takes the bottom
        /// edge, and wizardProgressControl sits just above it, matching the designer locations 481
        /// and 448 in the 542-pixel-high page.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenPOSPaintPage));
            this.wizardProgressControl = new WizardProgressControl();
            this.navigationControl = new NavigationControl();
            this.labelCaption = new Infragistics.Win.Misc.UltraLabel();
            this.buttonOpenCashRegister = new ImageButton();
            this.imageButton1 = new ImageButton();
            this.buttonLookup = new ImageButton();
            this.buttonTimeClock = new ImageButton();
            ((System.ComponentModel.ISupportInitialize)(this.buttonOpenCashRegister)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTimeClock)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardProgressControl
            // 
            this.wizardProgressControl.BackColor = System.Drawing.Color.FromArgb(241, 242, 243);
            this.wizardProgressControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.wizardProgressControl.Location = new System.Drawing.Point(0, 448);
            this.wizardProgressControl.Margin = new System.Windows.Forms.Padding(0);
            this.wizardProgressControl.Name = "wizardProgressControl";
            this.wizardProgressControl.Size = new System.Drawing.Size(985, 33);
            this.wizardProgressControl.TabIndex = 36;
            // 
            // navigationControl
            // 
            this.navigationControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.navigationControl.Location = new System.Drawing.Point(0, 481);
            this.navigationControl.Margin = new System.Windows.Forms.Padding(0);
            this.navigationControl.Name = "navigationControl";
            this.navigationControl.Size = new System.Drawing.Size(985, 61);
            this.navigationControl.TabIndex = 35;
            // 
            // labelCaption
            // 
            appearance1.BackColor = System.Drawing.Color.Transparent;
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.Name = "Arial";
            appearance1.FontData.SizeInPoints = 11F;
            appearance1.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Appearance = appearance1;
            this.labelCaption.Location = new System.Drawing.Point(196, 203);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(337, 46);
            this.labelCaption.TabIndex = 5;
            // 
            // buttonOpenCashRegister
            // 
            this.buttonOpenCashRegister.BackColor = System.Drawing.Color.Transparent;
            this.buttonOpenCashRegister.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonOpenCashRegister.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonOpenCashRegister.DownImage")));
            this.buttonOpenCashRegister.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonOpenCashRegister.HoverImage")));
            this.buttonOpenCashRegister.Location = new System.Drawing.Point(539, 203);
            this.buttonOpenCashRegister.Name = "buttonOpenCashRegister";
            this.buttonOpenCashRegister.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonOpenCashRegister.NormalImage")));
            this.buttonOpenCashRegister.Size = new System.Drawing.Size(150, 43);
            this.buttonOpenCashRegister.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonOpenCashRegister.TabIndex = 4;
            this.buttonOpenCashRegister.TabStop = false;
            this.buttonOpenCashRegister.Click += new System.EventHandler(this.buttonOpenPOS_Click);
            // 
            // imageButton1
            // 
            this.imageButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.imageButton1.BackColor = System.Drawing.Color.Transparent;
            this.imageButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.imageButton1.DownImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.DownImage")));
            this.imageButton1.HoverImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.HoverImage")));
            this.imageButton1.Location = new System.Drawing.Point(876, 7);
            this.imageButton1.Name = "imageButton1";
            this.imageButton1.NormalImage = ((System.Drawing.Image)(resources.GetObject("imageButton1.NormalImage")));
            this.imageButton1.Size = new System.Drawing.Size(102, 29);
            this.imageButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imageButton1.TabIndex = 6;
            this.imageButton1.TabStop = false;
            this.imageButton1.Click += new System.EventHandler(this.imageButton1_Click);
            // 
            // buttonLookup
            // 
            this.buttonLookup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonLookup.BackColor = System.Drawing.Color.Transparent;
            this.buttonLookup.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonLookup.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonLookup.DownImage")));
            this.buttonLookup.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonLookup.HoverImage")));
            this.buttonLookup.Location = new System.Drawing.Point(767, 7);
            this.buttonLookup.Name = "buttonLookup";
            this.buttonLookup.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonLookup.NormalImage")));
            this.buttonLookup.Size = new System.Drawing.Size(103, 29);
            this.buttonLookup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonLookup.TabIndex = 5;
            this.buttonLookup.TabStop = false;
            this.buttonLookup.Click += new System.EventHandler(this.buttonLookup_Click);
            // 
            // buttonTimeClock
            // 
            this.buttonTimeClock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTimeClock.BackColor = System.Drawing.Color.Transparent;
            this.buttonTimeClock.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonTimeClock.DownImage = ((System.Drawing.Image)(resources.GetObject("buttonTimeClock.DownImage")));
            this.buttonTimeClock.HoverImage = ((System.Drawing.Image)(resources.GetObject("buttonTimeClock.HoverImage")));
            this.buttonTimeClock.Location = new System.Drawing.Point(639, 7);
            this.buttonTimeClock.Name = "buttonTimeClock";
            this.buttonTimeClock.NormalImage = ((System.Drawing.Image)(resources.GetObject("buttonTimeClock.NormalImage")));
            this.buttonTimeClock.Size = new System.Drawing.Size(122, 30);
            this.buttonTimeClock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.buttonTimeClock.TabIndex = 37;
            this.buttonTimeClock.TabStop = false;
            this.buttonTimeClock.Click += new System.EventHandler(this.buttonTimeClock_Click);
            // 
            // OpenPOSPaintPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonTimeClock);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.imageButton1);
            this.Controls.Add(this.buttonOpenCashRegister);
            this.Controls.Add(this.buttonLookup);
            this.Controls.Add(this.wizardProgressControl);
            this.Controls.Add(this.navigationControl);
            this.Name = "OpenPOSPaintPage";
            this.Size = new System.Drawing.Size(985, 542);
            this.Load += new System.EventHandler(this.OpenPOSPage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.buttonOpenCashRegister)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonLookup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonTimeClock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
