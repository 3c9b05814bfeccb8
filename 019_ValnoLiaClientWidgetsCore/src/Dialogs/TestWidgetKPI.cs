using System;
using System.Drawing;
using System.Windows.Forms;
using ValnoLia.Client.Widgets.Core.Controls;

namespace ValnoLia.Client.Widgets.Core.Dialogs
{
    /// <summary>
    /// Shows the values of the KPI a KPI widget currently displays (double-click on its gauge),
    /// one line a value.
    /// </summary>
    public class TestWidgetKPI : Form
    {
        /// <summary>
        /// The widget whose KPI is shown; set before the form is shown.
        /// </summary>
        public WidgetKPI widget;

        private readonly ListView lvValues;

        public TestWidgetKPI()
        {
            lvValues = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            lvValues.Columns.Add("Value", 150);
            lvValues.Columns.Add("", 200);
            Controls.Add(lvValues);
            ClientSize = new Size(370, 200);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            KPI kpi = widget == null ? null : widget.currentKPI;
            Text = kpi == null ? "KPI" : kpi.Name;
            lvValues.Items.Clear();
            if (kpi == null)
                return;
            foreach (KPIValue value in kpi.Values)
            {
                lvValues.Items.Add(new ListViewItem(new[] { value.Name, Convert.ToString(value.Value) }));
            }
        }
    }
}
