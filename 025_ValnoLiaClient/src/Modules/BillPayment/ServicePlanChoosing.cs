using System;
using System.Windows.Forms;

namespace ValnoLia.Client.Modules.BillPayment
{
    /// <summary>
    /// Lets the user pick one of the service plans a service offers. Each plan comes as the three
    /// fields the service sends ("ID|name|description"); the first is the plan's ID, which
    /// SelectedServicePlan gives after OK. Empty slots (pieces without three fields) are skipped.
    /// </summary>
    public partial class ServicePlanChoosing : Form
    {
        public ServicePlanChoosing(object[] servicePlans)
        {
            InitializeComponent();
            SelectedServicePlan = -1;

            foreach (object plan in servicePlans)
            {
                string[] fields = plan as string[];
                if (fields == null || fields.Length < 3)
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(fields);
                item.Tag = fields[0];
                listViewPlans.Items.Add(item);
            }
            buttonOK.Enabled = false;
        }

        /// <summary>The ID of the chosen plan; -1 until one is chosen.</summary>
        public int SelectedServicePlan { get; private set; }

        private void listViewPlans_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = listViewPlans.SelectedItems.Count == 1;
        }

        private void listViewPlans_DoubleClick(object sender, EventArgs e)
        {
            if (listViewPlans.SelectedItems.Count == 1)
            {
                Choose();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Choose();
        }

        /// <summary>
        /// Takes the selected plan's ID and closes with OK; a plan whose ID is not a number keeps
        /// the dialog open.
        /// </summary>
        private void Choose()
        {
            int planID;
            if (listViewPlans.SelectedItems.Count != 1 || !int.TryParse(Convert.ToString(listViewPlans.SelectedItems[0].Tag), out planID))
            {
                return;
            }
            SelectedServicePlan = planID;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
