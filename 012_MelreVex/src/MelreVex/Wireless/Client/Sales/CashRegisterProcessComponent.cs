using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;

using ValnoLia.Common.Calculation.Tax;
using ValnoLia.Contract.Coupons;
using ValnoLia.Documents.SerialInventoryScanner;
using ValnoLia.Documents.UI;
using MelreVex.Wireless.Business.Sales;
using MelreVex.Wireless.Client.Exceptions;
using MelreVex.Wireless.Data;
using MelreVex.Wireless.Documents.Sales;
using MelreVex.Windows.Forms;
using WirelessClient.Coupons.UI;
using System.Linq;

namespace MelreVex.Wireless.Client.Sales
{
    #region CashRegisterProcessComponent

    /// <summary>
    /// Component that represents CashRegister in the application.
    /// It implement access to the different functions of the CashRegister.
    /// </summary>
    /// <example>
    /// The following example demonstrates using of the CashRegisterProcessComponent members.
    /// <code>
    ///    MelreVex.Wireless.Client.Sales.CashRegisterProcessComponent processCR = new MelreVex.Wireless.Client.Sales.CashRegisterProcessComponent();
    ///    processCR.CallCashRegister(false);
    /// </code>
    /// </example>
    public class CashRegisterProcessComponent : Component, IListSource
	{
        /// <summary>
        /// Cash Register state type
        /// </summary>
        public enum RegisterStateType
        {
            /// <summary>
            /// Register is closed
            /// </summary>
            Closed,
            /// <summary>
            /// Register is unavailable for current workstation
            /// </summary>
            NotSetup = -1,
            /// <summary>
            /// Register is open
            /// </summary>
            Open = 1,
            /// <summary>
            /// Unable tto access register
            /// </summary>
            Unavailable = -2
        }

        private System.ComponentModel.Container components = null;
		private BusinessEntityDataSource dataSourceCashRegister;
		/// <summary>
		/// Matched case-insensitively as a substring of the product instruction text, so any
		/// instructions containing this word mark the item as an exchange.
		/// </summary>
		public const string hsESNEXCHANGE = "CellPhoneExchange";
		public const string hsSIMEXCHANGE = "SIMCardExchange";


        /// <summary>
        /// Wires SaleItem's tax callbacks to the configuration readers below once per AppDomain,
        /// before any instance exists. Failures are swallowed, leaving SaleItem with whatever
        /// delegates it already had.
        /// </summary>
        static CashRegisterProcessComponent()
        {
            try
            {
                SaleItem.GetValueMethodOfTaxCalculation = new SaleItem.GetValueMethodOfTaxCalculationDelegate(CashRegisterProcessComponent.GetMethodOfTaxCalculation);
                SaleItem.GetValueTaxOption = new SaleItem.GetValueTaxOptionDelegate(CashRegisterProcessComponent.GetValueTaxOption);
            }
            catch
            {
            }
        }

        /// <summary>
		/// Construct a new instance of the CashRegisterProcessComponent class.
		/// </summary>
		public CashRegisterProcessComponent()
        {
            // Any failure here, including the empty receipt not being added, is swallowed, so
            // CurrentReceipt can later fail on an empty list.
            try
            {
                this.InitializeComponent();

                //Always have the Cash Register open with 1 empty record so that we can open a Cash Register from anywhere
                //and then be directed directly to the correct form.
                this.dataSourceCashRegister.BusinessEntities[typeof (Receipt).Name].AddNew();

            }
            catch (System.Exception e)
            {
            }
		}

        /// <summary>
        /// Method returns method of Tax calc
        /// </summary>
        /// <returns></returns>
        public static SaleItem.MethodOfTaxCalculationType GetMethodOfTaxCalculation()
        {
            // A missing parameter falls back to per-line tax. A value of another type makes the
            // cast throw, and that exception is not caught here.
            var retVal = Config.GetConfigurationParameter("Sales.MethodOfTaxCalculation");
            if (retVal == null)
            {
                return SaleItem.MethodOfTaxCalculationType.EachLine;
            }
            return (SaleItem.MethodOfTaxCalculationType)retVal;
        }

        /// <summary>
        /// Method returns tax option
        /// </summary>
        /// <returns></returns>
        public static bool GetValueTaxOption()
        {
            try
            {
                // A missing or non-boolean parameter makes the cast throw, and the catch turns
                // that into false.
                return (bool) Config.GetConfigurationParameter("Sales.TaxOption");   
            }
            catch
            {
                return false;
            }
        }

		/// <summary>
		/// Construct a new instance of the CashRegisterProcessComponent class with the specified container.
		/// </summary>
		/// 
		/// <param name="container">
		/// An IContainer that represents the container for the CashRegisterProcessComponent.
		/// </param>
		public CashRegisterProcessComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
            // The container constructor has no try/catch, so unlike the default constructor an
            // initialization failure reaches the caller.
            this.InitializeComponent();
            
            //Always have the Cash Register open with 1 empty record so that we can open a Cash Register from anywhere
            //and then be directed directly to the correct form.
            dataSourceCashRegister.BusinessEntities[typeof(Receipt).Name].AddNew();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// A reference to the BusinessEntityDataSource for the CashRegister.
        /// </summary>
        public BusinessEntityDataSource DataSource
        {
            get
            {
                return this.dataSourceCashRegister;
            }
        }

        /// <summary>
        /// Open existing and return reference to CashRegister.
        /// </summary>
        /// <param name="manualShow"><see langword="true"/> if cashRegister should be activated.</param>
        /// <returns></returns>
        [Obsolete("please use new method for access cash register. See CashRegisterProcessComponent documentation.", false)]
        public ICashRegister CallCashRegister(bool manualShow)
        {
            return CashRegisterProcessComponent.GetCashRegister(manualShow);
        }

        /// <summary>
        /// Returns new instance of CashRegister or already opened The CashRegister
        /// </summary>
        /// <param name="sessionID">sessionID parameter. For access to open register. Can be Guid.empty.
        /// if you need to open new form - send Guid.empty.<br/>
        /// If you need access to exists instance - send instanceID</param>
        /// <param name="manualShow">true is form should be shown to user.</param>
        /// <param name="createIfNotExcists">if instance with <parmref name="sessionID"/> create new.
        /// If createIfNotExcists = false, instead sessionID send Guid.Empty.</param>
        static public ICashRegister GetCashRegister(Guid sessionID, bool createIfNotExcists, bool manualShow)
        {
            // Single quotes are doubled because the register name is placed inside a quoted
            // literal in the query text below.
            string registerName = Convert.ToString((object)Config.CRRN).Replace("'", "''");
            wscommon.RequestMessage m = new wscommon.RequestMessage("select", string.Format("[dbo].[sl_RegisterList] where CashRegister='{0}' and StoreID = {1}", registerName, WirelessClient.ApplicationClient.GetCurrentStoreIdentity()));

            wscommon.ResponseMessage rm = wscommon.ResponseMessage.RestoreObject(TransportFacade.CallSendToServer(m.ToString(), null));
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(rm.Data));

            // A register not found for this store produces no table or no row: the register is
            // not set up here.
            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.MsgCashRegisterIsNotDropCash, new object[] { Config.CRRN, WirelessClient.ApplicationClient.Instance.MyPermissionManager.DefaultStoreName }), ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
            else
            {
                // Mode 1 is the only one that opens the desktop form. Mode 2 and every other value
                // only show a message and fall through to return null.
                int cashRegisterMode = (int)ds.Tables[0].Rows[0]["ModeID"];
                switch (cashRegisterMode)
                {
                    case 1:
                        // Guid.Empty with creation allowed starts a fresh session, so every such
                        // call creates a new form rather than reusing one.
                        if (sessionID.Equals(Guid.Empty))
                        {
                            if (!createIfNotExcists)
                            {
                                throw new ArgumentException(string.Format("Can't return cash register with sessionID = {0} with createIfNotExcists = fasle", sessionID.ToString()));
                            }
                            else
                            {
                                sessionID = Guid.NewGuid();
                            }
                        }

                        CashRegisterForm form = null;

                        // Forms are keyed by session id, so a known id returns the same window
                        // instead of opening a second one.
                        if (FormManager.Instance.HasFormBy(sessionID, typeof(CashRegisterForm)))
                        {
                            // we should return exists instance
                            form = (CashRegisterForm)FormManager.Instance.FindFormBy(sessionID, typeof(CashRegisterForm));
                        }
                        else
                        {
                            // we should return new instance
                            try
                            {
                                form = new CashRegisterForm();
                                // The register state is checked before the form is registered or
                                // parented, so a refused state leaves no half-set-up form in
                                // FormManager.
                                if (!(form.SetCashState(CashRegisterProcessComponent.GetCashState(false))))
                                {
                                    return null;
                                }
                                form.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                                form.SessionIdentity = sessionID;
                                FormManager.Instance.Add(form.SessionIdentity, form);
                            }
                            catch (UserHasNotPermissionForThisObject)
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.LackOfPermissionToAccessObject), ResManager.GetString(ResourceMessage.PermissionCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return null;
                            }
                            catch (UserHasNotPackagePermissionForThisObject)
                            {
                                MessageBox.Show(ResManager.GetString(ResourceMessage.PackagePermissions_LackOfPermissionToAccessObject), ResManager.GetString(ResourceMessage.PermissionCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return null;
                            }
                        }

                        if (manualShow)
                        {
                            // With manualShow false the form is still created and registered, just
                            // not activated.
                            FormManager.ActivateForm(form);
                        }
                        return form;

                    case 2:
                        MessageBox.Show(string.Format("Cash register {0} configured to be used in {2}.{1}Please, change register in configuration screen.{1}Please use File->Configuration->General->Connection tab to change register.", Config.CRRN, Environment.NewLine, "Web POS mode"),
                            ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        break;
                    default:
                        MessageBox.Show(string.Format("Cash register {0} configured to be used in {2}.{1}Please, change register in configuration screen.{1}Please use File->Configuration->General->Connection tab to change register.", Config.CRRN, Environment.NewLine, "Kiosk mode"),
                            ValnoLia.Documents.UI.WorkspaceCore.MessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
                return null;
            }

        }

        /// <summary>
        /// returns new instance of CashRegister or already opened The CashRegister
        /// if the instance of register with Guid.Empty doesn't exists -
        /// creates new and shows it.
        /// </summary>
        /// <returns>The CashRegister.</returns>
        static public ICashRegister GetCashRegister()
        {
            // Guid.Empty with creation allowed means each call opens a new register session and
            // shows it.
            return GetCashRegister(Guid.Empty, true, true);
        }
        /// <summary>
        /// Returns new instance of CashRegister or already opened The CashRegister
        /// </summary>
        /// <param name="manualShow"><value>true</value> if form should be shown to user.</param>
        /// <returns>The CashRegister.</returns>
        static public ICashRegister GetCashRegister(bool manualShow)
        {
            return GetCashRegister(Guid.Empty, true, manualShow);
        }


        /// <summary>
        /// Check register state
        /// </summary>
        public static RegisterStateType GetCashState(bool showConnectionLostMessage)
        {
            try
            {
                var methodParameters = new Hashtable();
                methodParameters["StoreID"] = WirelessClient.ApplicationClient.Instance.UserDefaultStore;
                methodParameters["Register"] = Config.CRRN;
                // The server result is cast straight to the enum, so its integers must match: -2
                // Unavailable, -1 NotSetup, 0 Closed, 1 Open.
                return (RegisterStateType)TransportFacade.CallDac("CashRegister.GetCashState", methodParameters);
            }
            catch (ConnectionFailException excep)
            {
                // The flag only decides between showing a message and logging. Either way the
                // method falls through to Unavailable.
                if (showConnectionLostMessage)
                {
                    MessageBox.Show(ResManager.GetString(ResourceMessage.MsgConnectionBrake), ResManager.GetString(ResourceMessage.PermissionCaption), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(excep);
                }
            }
            catch (Exception exc)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(exc);
            }
            // Any failure ends here, so callers cannot tell a lost connection from another error
            // by the return value.
            return RegisterStateType.Unavailable;
        }
        
        /// <summary>
        /// Call CashRegister and display the CashRegister if necessary.
        /// This method alias of CallCashRegister(true)
        /// </summary>
        /// <returns></returns>
        [Obsolete("please use new method for access cash register. See CashRegisterProcessComponent documentation.", false)]
        public ICashRegister ShowCashRegister()
        {
            return this.CallCashRegister(true);
        }

        /// <summary>
        /// Show coupon page in background mode, it is enough just to use GetCashRegister() method
        /// </summary>
        /// <returns></returns>
        [Obsolete("please use new method for access cash register. See CashRegisterProcessComponent documentation.", false)]
        public ICashRegister ShowCashRegisterCoupons()
        {
            CashRegisterForm cashRegister = null;
            try
            {
                cashRegister = new CashRegisterForm();
                // The initial page is built before the state check, unlike the Guid-based path,
                // which checks state on a bare form.
                cashRegister.MakePOSInitialPage();
                if (!(cashRegister.SetCashState(CashRegisterProcessComponent.GetCashState(false))))
                {
                    return null;
                }
                cashRegister.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                FormManager.Instance.Add(cashRegister.SessionIdentity, cashRegister);
                cashRegister.Show();

                var pgCC = cashRegister._controller.LastPageControl;
            }
            catch (UserHasNotPermissionForThisObject)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.LackOfPermissionToAccessObject), ResManager.GetString(ResourceMessage.PermissionCaption),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            catch (UserHasNotPackagePermissionForThisObject)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PackagePermissions_LackOfPermissionToAccessObject),
                    ResManager.GetString(ResourceMessage.PermissionCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }

            FormManager.ActivateForm(cashRegister);

            return cashRegister;
        }

        /// <summary>
        /// Show opened register (actual cash state). If there is no opened - shows message.
        /// </summary>
        /// <returns></returns>
        public ICashRegister ShowCashRegisterRemote()
        {
            CashRegisterForm cashRegister;

            try
            {
                RegisterStateType cashRegState = CashRegisterProcessComponent.GetCashState(false);

                // Only Closed is rejected here. Unavailable and NotSetup are passed on for
                // SetCashState to decide.
                if (cashRegState == RegisterStateType.Closed)
                {
                    CashRegisterForm.ShowCashRegisterClosedMsg();
                    return null;
                }

                cashRegister = new CashRegisterForm();
                cashRegister.MakePOSInitialPage();
                if (!(cashRegister.SetCashState(cashRegState)))
                {
                    return null;
                }
                cashRegister.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
                FormManager.Instance.Add(cashRegister.SessionIdentity, cashRegister);
            }
            catch (UserHasNotPermissionForThisObject)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.LackOfPermissionToAccessObject), ResManager.GetString(ResourceMessage.PermissionCaption),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            catch (UserHasNotPackagePermissionForThisObject)
            {
                MessageBox.Show(ResManager.GetString(ResourceMessage.PackagePermissions_LackOfPermissionToAccessObject),
                    ResManager.GetString(ResourceMessage.PermissionCaption), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }

            FormManager.ActivateForm(cashRegister);

            return cashRegister;
        }

        /// <summary>
        /// Check if the register contains a exchange item.
        /// </summary>
        /// <returns><value>True</value> if the register contains a exchange item; otherwise, <value>false</value>. 
        /// </returns>
        public static bool ContainsExchangeItem(SaleItem[] allCashRegisterItems)
        {
            // Returns true on the first match. An empty array gives false, and a null array
            // throws.
            foreach (SaleItem srcItem in allCashRegisterItems)
            {
                if (IsExchangeItem(srcItem))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Check if bundle is exchange item.
        /// </summary>
        /// <returns><value>True</value> if the bundle is exchange item; otherwise, <value>false</value>. 
        /// </returns>
        public static bool IsExchangeItem(SaleItem[] allCashRegisterItems, SaleItem srcItem)
        {
            // All items sharing srcItem's BundleID are checked, so one exchange item marks the
            // whole bundle. srcItem is included because it belongs to its own bundle.
            foreach (SaleItem item in GetBundleSaleItems(allCashRegisterItems, srcItem.BundleID))
            {
                if (IsExchangeItem(item))
                    return true;
            }
            return false;
        }

        private static bool IsExchangeItem(SaleItem srcItem)
        {
            //checking for instruction text because we need detect activation items for exchange
            //and we cannot check it by service codes
            if (srcItem.ProductDescription != null && srcItem.ProductDescription.ProductInstructionsData != null)
            {
                // Both sides are lowercased so that casing in the instruction text does not affect
                // the match.
                string currProdIns = srcItem.ProductDescription.ProductInstructionsData.ToLower();
                return (currProdIns.IndexOf(CashRegisterProcessComponent.hsESNEXCHANGE.ToLower()) != -1 || currProdIns.IndexOf(CashRegisterProcessComponent.hsSIMEXCHANGE.ToLower()) != -1);
            }
            return false;
        }

        internal static SaleItem[] GetBundleSaleItems(SaleItem[] srcSet, int srcBundleID)
        {
            ArrayList result = new ArrayList();
            foreach (SaleItem srcItem in srcSet)
            {
                if (srcItem.BundleID == srcBundleID)
                {
                    result.Add(srcItem);
                }
            }
            return (SaleItem[])result.ToArray(typeof(SaleItem));
        }

        internal static SaleItem[] ToArray(object[] saleRows)
        {
            ArrayList result = new ArrayList();
            // Each element must be an UltraGridRow or the foreach cast throws. Rows bound to
            // anything but a SaleItem, such as group rows, are dropped.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow saleRow in saleRows)
            {
                if (saleRow.ListObject is SaleItem)
                    result.Add(saleRow.ListObject);
            }
            return (SaleItem[])result.ToArray(typeof(SaleItem));
        }

        /// <summary>
        /// Select customer to use in the current CashRegister.
        /// </summary>
        public void SelectCustomer()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Adds a new line for an activation to the current receipt; the grids bound to
        /// Receipt.SaleItems show it for the user to fill in.
        /// </summary>
        /// <returns>The line added.</returns>
        public SaleItem AddActivation()
        {
            SaleItem item = new SaleItem();
            this.CurrentReceipt.SaleItems.Add(item);
            return item;
        }

        /// <summary>
        /// implement IListSource for showing grid to InputPanel
        /// </summary>
        /// <returns></returns>
        public IList GetList()
        {
            return this.dataSourceCashRegister.GetList();
        }

        /// <summary>
        /// implement IListSource for showing grid to InputPanel
        /// </summary>
        public bool ContainsListCollection
        {
            get
            {
                return this.dataSourceCashRegister.ContainsListCollection;
            }
        }
        #region Support Methods

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataSourceCashRegister = new MelreVex.Wireless.Data.BusinessEntityDataSource();

            dataSourceCashRegister.BusinessEntities.Add(typeof (MelreVex.Wireless.Business.Sales.Receipt));

			this.components.Add(this.dataSourceCashRegister);
		}
		#endregion

        /// <summary>
        /// Get Receipt that CashRegister uses
        /// </summary>
        public Receipt CurrentReceipt
        {
            get
            {
                // Index 0 always exists only because both constructors add one empty Receipt.
                // Without that record this getter throws.
                return (Receipt)((IList)dataSourceCashRegister.BusinessEntities[typeof(Receipt).Name])[0];
            }
        }
    }

    #endregion
}
