/*
 * Shows a service plan's option list in a tree explorer. Setting SelectedServicePlan stores the
 * plan and then points the explorer at that plan's ServicePlanOptions, or clears the explorer when
 * the plan is null. The constructor limits the explorer to two types and passes IsDefault to
 * SetCheckedNode for option links.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using MelreVex.Wireless.Business2.ServicePlanManagements;
namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public partial class ServicePlanPlanOptionPage : UserControl
    {
        private MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlan _selectedServicePlan;

        public ServicePlanPlanOptionPage()
        {
            // Must run first: objectTreeExplorer1 is created inside InitializeComponent and is
            // null before it.
            InitializeComponent();

            // Type.ToString() yields namespace-qualified names, so the allowed entries are full
            // type names rather than Type objects.
            objectTreeExplorer1.AllowedTypes.AddRange(new[] { typeof(ServicePlanServicePlanOptionCollection).ToString()
                                                            , typeof(ServicePlanOpion2ServicePlan).ToString() });
            objectTreeExplorer1.SetCheckedNode(typeof(ServicePlanOpion2ServicePlan), "IsDefault");
        }

        public MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlan SelectedServicePlan
        {
            get { return _selectedServicePlan; }
            set
            {
                _selectedServicePlan = value;
                // Runs on every assignment, even when the same plan is assigned again, so the
                // explorer is always re-pointed.
                OnSelectedServicePlanChanged();
            }
        }

        private void OnSelectedServicePlanChanged()
        {
            if (SelectedServicePlan == null)
            {
                this.objectTreeExplorer1.SelectedObject = null;
                return;
            }

            this.objectTreeExplorer1.SelectedObject = this.SelectedServicePlan.ServicePlanOptions;            
        }

        private void objectTreeExplorer1_Load(object sender, EventArgs e)
        {

        }
    }
}
