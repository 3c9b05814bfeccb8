using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using ValnoLia.Client.Widgets.Core.Resources;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
    /// <summary>
    /// Dialog for the KPI widget: its title and the KPI it shows, chosen from KPIs. Save is
    /// accepted only with a KPI chosen.
    /// </summary>
    public class EditWidgetKPI : Form
    {
        private readonly TextBox edWidgetCaption;
        private readonly ComboBox cbKPI;
        private KPICollection _kpis;

        public EditWidgetKPI()
        {
            var lbTitle = new Label { AutoSize = true, Location = new Point(12, 15), Text = Messages.LB_Title };
            edWidgetCaption = new TextBox { Location = new Point(80, 12), Size = new Size(260, 20) };
            var lbKPI = new Label { AutoSize = true, Location = new Point(12, 45), Text = Messages.LB_KPI };
            cbKPI = new ComboBox { Location = new Point(80, 42), Size = new Size(260, 21), DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name" };
            var btOK = new UltraButton { Location = new Point(184, 80), Size = new Size(75, 25) };
            var btCancel = new UltraButton { Location = new Point(265, 80), Size = new Size(75, 25), DialogResult = DialogResult.Cancel };
            WidgetUIHelper.FormatStdButton(btOK, Messages.BT_Save);
            WidgetUIHelper.FormatStdButton(btCancel, Messages.BT_Cancel);
            btOK.Click += btOK_Click;

            Text = Messages.WKPI_EditText;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(352, 117);
            Controls.AddRange(new Control[] { lbTitle, edWidgetCaption, lbKPI, cbKPI, btOK, btCancel });
            CancelButton = btCancel;
        }

        public string WidgetCaption
        {
            get { return edWidgetCaption.Text; }
            set { edWidgetCaption.Text = value; }
        }

        /// <summary>
        /// The KPIs offered in the list.
        /// </summary>
        public KPICollection KPIs
        {
            get { return _kpis; }
            set
            {
                _kpis = value;
                cbKPI.Items.Clear();
                if (value != null)
                {
                    foreach (KPI kpi in value)
                        cbKPI.Items.Add(kpi);
                }
            }
        }

        /// <summary>
        /// The chosen KPI, or null.
        /// </summary>
        public KPI KPI
        {
            get { return cbKPI.SelectedItem as KPI; }
        }

        /// <summary>
        /// Chooses the KPI with the given id; no KPI is chosen when none has it.
        /// </summary>
        public void SelectItem(int kpiId)
        {
            cbKPI.SelectedIndex = -1;
            for (int i = 0; i < cbKPI.Items.Count; i++)
            {
                if (((KPI)cbKPI.Items[i]).Id == kpiId)
                {
                    cbKPI.SelectedIndex = i;
                    break;
                }
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (KPI == null)
            {
                MessageBox.Show(this, Messages.LB_KPI, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
