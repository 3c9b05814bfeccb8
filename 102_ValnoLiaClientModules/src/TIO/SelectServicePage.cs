using System.Data;
using System.Windows.Forms;
using ValnoLia.Modules.Contract.TIO;

namespace ValnoLia.Client.Modules.TIO
{
    /// <summary>
    /// Lists the enabled services; the one picked is copied into the request's service row.
    /// </summary>
    internal class SelectServicePage : WizardPageBase
    {
        private TIOServiceSchema _context;

        private ListBox listServices = new ListBox();

        public SelectServicePage()
        {
            Key = "ServiceSelector";
            listServices.Dock = DockStyle.Fill;
            listServices.DisplayMember = "Name";
            Controls.Add(listServices);
        }

        public override void SetData(object data)
        {
            _context = data as TIOServiceSchema;
        }

        public override void SetData(object data, object list)
        {
            SetData(data);
            listServices.Items.Clear();
            TIOServiceSchema.ServicesDataTable services = list as TIOServiceSchema.ServicesDataTable;
            if (services != null)
            {
                foreach (TIOServiceSchema.ServicesRow row in services.Rows)
                {
                    listServices.Items.Add(row);
                }
            }
            if (listServices.Items.Count > 0)
            {
                listServices.SelectedIndex = 0;
            }
            if (_context != null)
            {
                _context.IsSingleWizardService = listServices.Items.Count == 1;
            }
        }

        public override object GetData()
        {
            TIOServiceSchema.ServicesRow selected = listServices.SelectedItem as TIOServiceSchema.ServicesRow;
            if (_context != null && selected != null)
            {
                _context.Services[0].ItemArray = selected.ItemArray;
            }
            return _context;
        }
    }
}
