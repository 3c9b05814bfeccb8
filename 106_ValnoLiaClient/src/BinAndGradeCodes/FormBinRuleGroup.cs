/*
 * Declares a partial class deriving from FormGeneric and implementing ICtApiClient; its
 * constructor does nothing beyond calling InitializeComponent during construction.
 */
using System.Windows.Forms;
using Quavonix.Common;
using Quavonix.WebServices;
using DaldeNo.Api;

namespace ValnoLia.Client.BinAndGradeCodes
{
    public partial class FormBinRuleGroup : ValnoLia.Client.Form.Generic.FormGeneric, ICtApiClient
    {
        #region Constructors
        public FormBinRuleGroup()
        {
            InitializeComponent();
        }
        #endregion
    }
}
