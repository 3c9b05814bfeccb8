/*
 * Shows a borderless WinForms dialog that hosts SelectCompetitorControl in an ElementHost and
 * returns CompetitorID and Amount with DialogResult.OK. On Load it requests the active
 * competitors, and onResponse merges the returned XML into the dataSet field. Load then adds one
 * read-only entry per row and, when permission allows, an editable entry with Data -1. On
 * OnAccept, an existing entry's Data becomes CompetitorID, while a new name is inserted on the
 * server first. Cancel closes with DialogResult.Cancel.
 */
using ValnoLia.Wireless.Toolkit;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using wscommon;
using WirelessClient;
using System.Drawing.Drawing2D;
using System.Windows.Forms.Integration;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.IO;
using System.Xml;

namespace MelreVex.Wireless.Client.Sales
{
    public partial class SelectCompetitorForm : WirelessClient.WirelessBaseForm
    {
        [DllImport("User32.dll")]
        public static extern bool ReleaseCapture();
        [DllImport("User32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        public const int WM_NCLBUTTONDOWN = 0XA1;
        public const int HTCAPTION = 2;
        /// <summary>
        /// Each construction overwrites this, so drag requests from the control reach the most
        /// recently created form.
        /// </summary>
        public static SelectCompetitorForm _instance;
        private DataSet dataSet = new DataSet();
        public SelectCompetitorForm()
        {
            InitializeComponent();
            _instance = this;
        }
        /// <summary>
        /// These values go straight into the hosted control's Accept checks. OnAccept and OnCancel
        /// are only subscribed here, so a form built with the parameterless constructor is not
        /// closed by those events.
        /// </summary>
        public SelectCompetitorForm(string couponName, Func<decimal> getLimit, Func<decimal, bool> isPriceValid, int limitType, decimal productUnitPrice,bool isPriceMatch)
            : this()
        {
            competitorControl.OnAccept += new EventHandler(competitorControl_OnAccept);
            competitorControl.OnCancel += new EventHandler(competitorControl_OnCancel);
            competitorControl.CouponName = couponName;
            competitorControl.Limit = getLimit;
            competitorControl.IsPriceValid = isPriceValid;
            competitorControl.ProductUnitPrice = productUnitPrice;
            competitorControl.LimitType = limitType;
            competitorControl.IsPriceMatch = isPriceMatch;
        }
        /// <summary>
        /// Sets the window region to the clip rectangle with its top-right corner cut along a
        /// 20-pixel diagonal, from (Right, Top+20) to (Right-20, Top). The path closes back to the
        /// top-left point.
        /// </summary>
        private void SelectCompetitorForm_Paint(object sender, PaintEventArgs e)
        {
            GraphicsPath gp = new GraphicsPath();
            gp.AddLines(new Point[] {
new Point(e.ClipRectangle.Left, e.ClipRectangle.Top),
new Point(e.ClipRectangle.Left,e.ClipRectangle.Bottom),
new Point(e.ClipRectangle.Right,e.ClipRectangle.Bottom),
new Point(e.ClipRectangle.Right, e.ClipRectangle.Top + 20),
new Point(e.ClipRectangle.Right - 20,e.ClipRectangle.Top),
});
            this.Region = new Region(gp);
        }

        private void SelectCompetitorForm_Load(object sender, EventArgs e)
        {
            SelectCompetitorControl com = elementHost1.Child as SelectCompetitorControl;

            RequestMessage request = new RequestMessage("sp_execute", "spCompetitorList_GetInfo");
            request.addParameter("IsActive", 1);
            request.addParameter("RETURN_TABLE", "CompetitorList");
            // IsMultiThreaded is switched off around SendRequest and then restored. The table is
            // read right after this, which relies on onResponse having run by that point.
            bool multiThreaded = ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded;
            ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = false;
            SendRequest(new onResponseFunctionPointer(onResponse), request.ToString());
            ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = multiThreaded;
            Application.DoEvents();
            DataTable table = dataSet.Tables[("CompetitorList")];
            // A missing table, for example after a failed response, leaves only the editable
            // entry, which is created already selected so a name can be typed at once.
            if (null != table)
            {
                foreach (DataRow row in table.Rows)
                {
                    // The ID column must hold an int for this cast to succeed.
                    SelectCompetitorComponent component = new SelectCompetitorComponent(true, (int)row["ID"]);
                    component.Text = row["Name"].ToString();
                    com.AddCompetitorItem(component);
                }
                if(ApplicationClient.ItemPermission("M008F001F006") == Accessible.Enabled)
                {
                    com.AddCompetitorItem(new SelectCompetitorComponent(false, -1));
                }
            }
            else
            {
                if (ApplicationClient.ItemPermission("M008F001F006") == Accessible.Enabled)
                {
                    com.AddCompetitorItem(new SelectCompetitorComponent(false, -1, true));
                }
            }
        }

        private void competitorControl_OnAccept(object sender, EventArgs e)
        {
            SelectCompetitorComponent component = sender as SelectCompetitorComponent;
            if (null == component)
                return;
            
            // A new name is inserted on the server first, and the returned ID becomes
            // CompetitorID. If the response fails or does not convert, CompetitorID keeps its
            // current value and the dialog stays open.
            if (-1 == component.Data)
            {
                RequestMessage request = new RequestMessage("sp_execute", "spCompetitorList_Insert");
                request.addParameter("Name", component.Text);
                request.addParameter("IsActive", 1);
                // CreatedTS is sent as local time formatted year-month-day, then T, then
                // hour:minute:second. addReturnValue asks for the new row's ID in the response
                // data.
                request.addParameter("CreatedTS", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss"));
                request.addParameter("CreatedUser", ApplicationClient.Instance.cltCommunicationManager.UserName);
                request.addReturnValue("ID");
                bool inserted = false;
                bool multiThreaded = ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded;
                ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = false;
                SendRequest(new onResponseFunctionPointer(delegate (string response)
                {
                    if (TryResponse(response))
                    {
                        try
                        {
                            ResponseMessage message = ResponseMessage.RestoreObject(response);
                            CompetitorID = Convert.ToInt32(message.Data);
                            inserted = true;
                        }
                        catch
                        {
                        }
                    }
                }), request.ToString());

                ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = multiThreaded;
                Application.DoEvents();
                if (!inserted)
                    return;
            }
            else
            {
                CompetitorID = component.Data;
            }
            // Amount is copied only once CompetitorID is settled. The control's checks have
            // already ensured that the spinner holds a value.
            SelectCompetitorControl com = elementHost1.Child as SelectCompetitorControl;
            Amount = com.Amount;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void competitorControl_OnCancel(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        public int CompetitorID { get; set; }
        public decimal Amount { get; set; }

        /// <summary>
        /// Releasing capture and sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat the
        /// press as one on a title bar, so the borderless form follows the mouse.
        /// </summary>
        public void DragForm()
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }
        /// <summary>
        /// Parses message.Data as DataSet XML with DTD processing prohibited and no resolver, then
        /// merges it into the dataSet field. The local dataSet shadows that field and is disposed
        /// after the merge, and any exception is caught and ignored.
        /// </summary>
        public void onResponse(string response)
        {
            if (TryResponse(response))
            {
                try
                {
                    ResponseMessage message = ResponseMessage.RestoreObject(response);
                    DataSet dataSet = new DataSet();
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (XmlReader reader = XmlReader.Create(new StringReader(message.Data), settings))
                    {
                        dataSet.ReadXml(reader);
                    }
                    this.dataSet.Merge(dataSet);
                    dataSet.Dispose();
                }
                catch
                {
                }
            }
        }
        public void onCompetitorInsertResponse(string response)
        {
        }
    }
}
