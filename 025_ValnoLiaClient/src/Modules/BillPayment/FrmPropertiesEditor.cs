/*
 * Lets a user pick a bill payment external service, view and edit its named properties, upload an
 * image for it and open its log. Loading the form fills the service list and selects its first
 * entry, which sets off a chain of selection handlers: choosing a service fetches the full
 * provider into currentService and refills the property list, and choosing a property shows its
 * value in the editor. Save, Set Image and View Log each build an ExtServiceSettings dataset whose
 * DataSetName names the operation and send it through a DocumentFacade under
 * ServiceID_BillPayment. Save and Set Image read currentService, so they rely on a service having
 * been selected first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using MelreVex.Wireless.Business;
using ValnoLia.Documents.Client.Common;
using ValnoLia.Modules.Contract.BillPayment;

namespace ValnoLia.Client.Modules.BillPayment
{
    public partial class FrmPropertiesEditor : Form
    {
        /// <summary>
        /// Passed as the service id to every store.Run call in this form.
        /// </summary>
        public const string ServiceID_BillPayment = "65855177-41EB-4685-B304-7E8DFF5C019D";

        public FrmPropertiesEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passed to FrmWizard.GetServiceProvider when a service is selected.
        /// </summary>
        public string CashRegisterName = "";
        /// <summary>
        /// Sent as the store id in Save and View Log requests only while Save For Store is checked;
        /// when it is unchecked, -1 is sent instead.
        /// </summary>
        public int CurrentStoreId = -1;

        ServiceProvider currentService = null;

        private void FrmPropertiesEditor_Load(object sender, EventArgs e)
        {
            ServiceProvider[] services = FrmWizard.GetBillPaymentServices();
            
            cbServices.Items.Clear();
            // The wizard provider goes first, so SelectedIndex 0 below selects it and raises
            // cbServices_SelectedIndexChanged.
            cbServices.Items.Add(FrmWizard.WizardAPIProvider);
            cbServices.Items.AddRange(services);
            cbServices.SelectedIndex = 0;
        }

        private void cbServices_SelectedIndexChanged(object sender, EventArgs e)
        {
            ServiceProvider serviceStub = cbServices.Items[cbServices.SelectedIndex] as ServiceProvider;
            // Entries that are not ServiceProvider instances leave the current service and
            // property list unchanged.
            if (serviceStub == null)            
                return;

            // The list entry only supplies the code; the full provider, including its properties,
            // is fetched again for this cash register.
            ServiceProvider service = FrmWizard.GetServiceProvider(serviceStub.Code, CashRegisterName);

            cbProperties.Items.Clear();
            foreach (string propertyName in service.properties.Keys)
                cbProperties.Items.Add(propertyName);

            // currentService must be assigned before SelectedIndex is set below, because the
            // property handler reads it to load the value.
            currentService = service;
            chInstalled.Checked = currentService.IsInstalled;
            chActive.Checked = currentService.IsActive;

            // Raises cbProperties_SelectedIndexChanged, which puts the first property's value into
            // the editor.
            cbProperties.SelectedIndex = 0;
            edServiceCode.Text = currentService.Code;                       
        }

        private void cbProperties_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (currentService != null)
            {
                // Resets the text color before the new value replaces the editor contents.
                edPropertyVal.ForeColor = System.Drawing.Color.LightGray;                 
                string val = currentService.GetProperty((string)cbProperties.Items[cbProperties.SelectedIndex]);
                edPropertyVal.Text = val;                
            }
        }

        void HiglightJavascript()
        {
            HiglightKeyword(edPropertyVal, "function", System.Drawing.Color.Cyan);
        }

        /// <summary>
        /// Searches from start, colors each match and continues just past it; for "function"
        /// (length 8) found at 10, the next search begins at 18, and the loop ends once IndexOf
        /// returns -1.
        /// </summary>
        void HiglightKeyword(RichTextBox ed, string kword, System.Drawing.Color color)
        {
            int start = 0;
            int end = 0;
            int len = kword.Length;
            while (end != -1)
            {
                end = ed.Text.IndexOf(kword, start, StringComparison.InvariantCulture);
                if (end != -1)
                {
                    RtfSelect(ed, end, len, color);
                }
                start = end + len;
            }
        }

        void RtfSelect(RichTextBox rtf, int start, int len, System.Drawing.Color color)
        {
            rtf.Select(start, len);
            rtf.SelectionColor = color;
            rtf.DeselectAll();
        }

        /// <summary>
        /// Walks the installed image decoders and returns the first whose FormatID equals the
        /// format's Guid, or null if none matches.
        /// </summary>
        private System.Drawing.Imaging.ImageCodecInfo GetEncoder(System.Drawing.Imaging.ImageFormat format)
        {
            System.Drawing.Imaging.ImageCodecInfo[] codecs = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
            foreach (System.Drawing.Imaging.ImageCodecInfo codec in codecs)
            {
                if (codec.FormatID == format.Guid)
                {
                    return codec;
                }
            }
            return null;
        }

        private void btSetImg_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    byte[] img = System.IO.File.ReadAllBytes(openFileDialog1.FileName);  
                    DocumentFacade store = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();

                    LocationItem li = FrmWizard.GetCurrentLocation();

                    ExtServiceSettings settings = new ExtServiceSettings();
                    settings.DataSetName = "UpdateServiceSettings";

                    // Installed and active flags come from the loaded service as "Y"/"N", not from
                    // the checkboxes.
                    string install = currentService.IsInstalled ? "Y" : "N";
                    string active = currentService.IsActive ? "Y" : "N";

                    // The whole file is sent as raw bytes, alongside the service's code and
                    // caption.
                    settings.ExtService.AddExtServiceRow(currentService.Code, currentService.Caption, install, active, img);

                    ExtServiceSettings settings2 = store.Run(ServiceID_BillPayment, settings) as ExtServiceSettings;

                    MessageBox.Show("Image has been saved.");
                }
                catch (Exception ex)
                {
                    // Any failure, whether reading the file or running the request, is shown as a
                    // message and the form stays open.
                    MessageBox.Show(ex.Message);
                }                                
            }
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                ExtServiceSettings settings = new ExtServiceSettings();
                settings.DataSetName = "UpdateServiceSettings";

                // The request row scopes the save to the current store or, with -1, to no store
                // id.
                if (chSave4Store.Checked)
                    settings.Request.AddRequestRow(currentService.Code, CurrentStoreId, "", "");
                else
                    settings.Request.AddRequestRow(currentService.Code, -1, "", "");

                // Only the single selected property and the editor's full text are saved.
                string propName = (string)cbProperties.Items[cbProperties.SelectedIndex];
                string propVal = edPropertyVal.Text;

                settings.ExtServiceProperties.AddExtServicePropertiesRow(propName, propVal);

                DocumentFacade store = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
                ExtServiceSettings settings2 = store.Run(ServiceID_BillPayment, settings) as ExtServiceSettings;

                MessageBox.Show("Property has been saved.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }    
        }

        private void btShowLog_Click(object sender, EventArgs e)
        {
            ExtServiceSettings settings = new ExtServiceSettings();
            settings.DataSetName = "GetLog";
            // The service code comes from the editable text box, so the log can be requested for
            // whatever code is typed there.
            if (chSave4Store.Checked)
                settings.Request.AddRequestRow(edServiceCode.Text, CurrentStoreId, "", "");
            else
                settings.Request.AddRequestRow(edServiceCode.Text, -1, "", "");

            DocumentFacade store = DocumentEnvirounment.DocumentFacadeFactory.CreateDocumentFacade();
            var ds = store.Run(ServiceID_BillPayment, settings);

            FrmLogViewer fv = new FrmLogViewer();
            // Only the first table of the returned dataset is given to the viewer.
            fv.dt_log = ds.Tables[0];
            fv.ShowDialog();            
        }
    }
}
