using System.Windows.Forms;
using ValnoLia.Client.Map.Mapper;
using ValnoLia.Wireless.Client.Toolkit.Attribute;
using ValnoLia.Wireless.Client.Toolkit.Helpers;
using ValnoLia.Wireless.Client.Toolkit.Common;
using ValnoLia.Wireless.Business.Common;
using ValnoLia.Wireless.Common.UnifiedBusiness.v2108.Enumerators;
using ValnoLia.Common.Configuration.v2108;
using ValnoLia.Wireless.Client.Toolkit;
using ValnoLia.Client.Interfaces;
using ValnoLia.Client.Interfaces;
using ValnoLia.Client.Map.Interfaces;
using ValnoLia.Client.Interfaces.WPF.Controls;
using DataForms = ValnoLia.Client.Interfaces.WPF.Forms.DataForms;
using ValnoLia.AccountContexts.Contract.Models.v1;
using ValnoLia.AccountContexts.Contract.Models.v1.ClientModels;
using ValnoLia.DataForms.Contract;

using ValnoLia.Client.Modules;
using ValnoLia.Client.Interfaces.WPF.Bindings;
using ValnoLia.DataForms.Contract.v8.CustomControls;

namespace MelreVex.Wireless.Client.Sales
{
    /// <summary>
    /// Groups the sale screen's customer controls in one object. It creates none of them, so each
    /// field is null until assigned.
    /// </summary>
    public class CustomerInfoSlip
    {
        public ComboBox cbxReferrals;
        public TextBox txtReference;
        public TextBox textNote;
        public BillShipToControl2 billToInfo;
        public BillShipToControl2 shipToInfo;
        public Label lblBalance;

        /// <summary>
        /// Customer ETB
        /// </summary>
        public MelreVex.Wireless.Windows.Controls.EntityTextBox2 etb_Customer;

    }
}
