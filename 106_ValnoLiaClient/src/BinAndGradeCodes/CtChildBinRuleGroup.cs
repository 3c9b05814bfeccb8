/*
 * Declares a partial class deriving from CtBinRuleGeneric and implementing ICtApiClient, whose
 * only member here is a constructor calling InitializeComponent.
 */
using System.Windows.Forms;

using Quavonix.WebServices;
using DaldeNo.Api;
using Quavonix.CustApp;

namespace ValnoLia.Client.BinAndGradeCodes
{
    public partial class CtChildBinRuleGroup : CtBinRuleGeneric, ICtApiClient
    {
        #region Constructors
        public CtChildBinRuleGroup()
        {
            InitializeComponent();
        }
        #endregion
    }
}
