/*
 * A modal dialog that creates a profile for either the discount manager or the minimum-sales-price
 * manager. The constructor composes an optional activation extension from an add-in assembly,
 * builds the controls, applies a manager-specific initializer and runs the radio-button handlers
 * so the legend labels match the default choices. A second constructor pre-fills the dialog from
 * an existing profile, locks every type choice and records that profile's ID as the parent.
 * Pressing Add validates the name and code and checks the code against the caller's uniqueness
 * delegate. It then turns the controls into a ProfileData, sends it to the price profile loader
 * service, keeps the returned profile in ProfileData and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelreVex.Wireless.Client;
using ValnoLia.Documents.UI;
using ValnoLia.Documents.UI.Dictionaries;

using ValnoLia.Contract.DiscountManager;
using ValnoLia.Contract.Extensions.Wireless.UIP.Activation;

using System.Data.SqlClient;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Reflection;
using DaldeNo.Api;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace ValnoLia.Client.DiscountManager.ProfileEditors
{
    /// <summary>
    /// Добавление нового профайла
    /// </summary>
    internal class ProfileForm : WirelessClient.WirelessBaseForm
    {
        /// <summary>
        /// Strategy that adjusts the title and layout of the form for one manager type;
        /// CreateInitializer picks the subclass.
        /// </summary>
        private abstract class Initializer
        {
            internal abstract void Initialize(ProfileForm form);

            /// <summary>
            /// Only Discount and MinSalesPrice are mapped; any other value throws
            /// ArgumentOutOfRangeException carrying the numeric value.
            /// </summary>
            internal static Initializer CreateInitializer(ManagerType mgr)
            {
                if (mgr == ManagerType.Discount)
                {
                    return new DiscountProfileInitializer();
                }
                else if (ManagerType.MinSalesPrice == mgr)
                {
                    return new PriceProfileInitializer();
                }
                else
                    throw new ArgumentOutOfRangeException("mgr", (int)mgr,
                                                            "We can't create initializer for passed Manager Type.");
            }
        }

        private class DiscountProfileInitializer : Initializer
        {
            internal override void Initialize(ProfileForm form)
            {
                form.Text = form.GetLocalizedString("NewDiscountProfile");
                form.pnlPriceListType.Visible = false;
                // The price-list panel is docked Top, so hiding it lets the panels below move up;
                // shrinking the form by its height (75 at design size) removes the gap left
                // behind.
                form.Height -= form.pnlPriceListType.Height;
            }
        }

        private class PriceProfileInitializer : Initializer
        {
            internal override void Initialize(ProfileForm form)
            {
                form.Text = form.GetLocalizedString("NewPriceProfile");
            }
        }

        /// <summary>
        /// Manager type, read by the initializer, by every legend handler and by GetData to decide
        /// whether a price-list type is stored.
        /// </summary>
        private readonly ManagerType _type;
        /// <summary>
        /// -1 means a fresh profile; the copy constructor overwrites it with the source profile's
        /// ID, and GetData then uses the constructor overload that takes a parent ID.
        /// </summary>
        private readonly int _parentProfileID = -1;

        /// <summary>
        /// Stays null unless the service call in btnAddProfile_Click succeeds, so callers should
        /// read ProfileData only after DialogResult.OK.
        /// </summary>
        private ProfileData _data;

        /// <summary>
        /// Делегат, описывающий метод, проверяющий унакальность кода профиля
        /// </summary>
        private readonly IsProfileExist _profExist;

        /// <summary>
        /// Kept so Dispose can release the composition container; null when the extension assembly
        /// is absent.
        /// </summary>
        private CompositionContainer _container;

        internal ProfileForm(ManagerType type, IsProfileExist profExist)
        {
            // Must run before the Extension check below, because composition is what fills the
            // imported Extension property.
            Compose();
            _type = type;
            _profExist = profExist;
            InitializeComponent();
            this.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            // _type has to be assigned first, since both the initializer and the handlers that
            // follow read it.
            Initializer.CreateInitializer(_type).Initialize(this);
            // Calling the handlers directly syncs the legends and the price-list enabling with the
            // designer defaults (Cost and All Stores checked, Min Profit checked), since no
            // CheckedChanged fires for those initial values.
            ProfileTypeChanged(null, new EventArgs());
            ActivatedPhonesChanged(null, new EventArgs());

            // When the extension assembly is missing, Extension stays null and the plan discount
            // panel keeps its place, with its radio buttons disabled as set in the designer.
            if (Extension != null)
            {
                // The current client height is kept. Without activation the plan discount panel's
                // height is taken off, and the panel is then hidden.
                ClientSize = Extension.IsActivationEnabled ? ClientSize : new System.Drawing.Size(ClientSize.Width, ClientSize.Height - pnlPlanDiscountType.Height);
                pnlPlanDiscountType.Visible = Extension.IsActivationEnabled;
            } 
        }

        /// <summary>
        /// Chains to the main constructor for layout, then mirrors the stored profile; a field
        /// value of 0 selects the first option of each group.
        /// </summary>
        internal ProfileForm(ProfileData data, IsProfileExist profExist)
            : this (data.ManagerType, profExist)
        {
            if (data.ProfileType == 0)
                rbtnCost.Checked = true;
            else
                rbtnSalesPrice.Checked = true;

            if (data.PriceListType == 0)
                rbtnAllStores.Checked = true;
            else
                rbtnCurrentStore.Checked = true;

            // Any PlanDiscountType other than 0 or 1 falls through to the fixed-amount Discount
            // button.
            if (data.PlanDiscountType == 0)
                rbtnMinProfit.Checked = true;
            else if (data.PlanDiscountType == 1)
                rbtnDiscountPercent.Checked = true;
            else
                rbtnDiscount.Checked = true;

            // These disables must come after the Checked assignments: checking rbtnSalesPrice runs
            // ProfileTypeChanged, which re-enables the price-list buttons.
            rbtnCost.Enabled = false;
            rbtnSalesPrice.Enabled = false;
            rbtnAllStores.Enabled = false;
            rbtnCurrentStore.Enabled = false;
            rbtnMinProfit.Enabled = false;
            rbtnDiscountPercent.Enabled = false;
            rbtnDiscount.Enabled = false;

            txtProfileName.Text = data.ProfileName;
            txtCode.Text = data.Code;
            // From here GetData builds the new profile with this ID as its parent.
            _parentProfileID = data.ID;
        }

        /// <summary>
        /// Разрешена ли работа функций Activation Module
        /// </summary>
        [Import]
        private IActivationModuleExtension Extension { get; set; }

        internal ProfileData ProfileData
        {
            get { return _data; }
        }

        /// <summary>
        /// Stops at the first failing field, so at most one error icon shows; only the exact empty
        /// string is rejected, so a name made only of spaces passes.
        /// </summary>
        private bool ValidateData()
        {
            if (String.Empty == txtProfileName.Text)
            {
                errorProvider.SetError(txtProfileName, GetLocalizedString("ProfileNameRequired"));
                return false;
            }
            errorProvider.SetError(txtProfileName, "");

            if (String.Empty == txtCode.Text)
            {
                errorProvider.SetError(txtCode, GetLocalizedString("CodeRequired"));
                return false;
            }
            errorProvider.SetError(txtCode, "");
            return true;
        }

        /// <summary>
        /// Reads the controls into a new ProfileData; creation date, active flag and creator are
        /// filled here, not taken from any source profile.
        /// </summary>
        private ProfileData GetData()
        {
            string code = txtCode.Text;
            string profileName = txtProfileName.Text;
            int profileType = rbtnCost.Checked ? (int)ProfileType.CostDriven : (int)ProfileType.SalesPriceDriven;
            // -1 is kept for the discount manager, whose price-list panel is hidden by its
            // initializer.
            int priceListType = -1;
            if (ManagerType.MinSalesPrice == _type)
            {
                priceListType = rbtnAllStores.Checked ? (int)PriceListTypes.AllStores : (int)PriceListTypes.CurrentStore;
            }
            int planDiscountType = rbtnMinProfit.Checked ? (int)DiscountType.MinimumProfit : rbtnDiscountPercent.Checked ? (int)DiscountType.AsPercentage : (int)DiscountType.ForAmount;
            bool active = true;
            DateTime creationDate = DateTime.Today;
            // The creator ID is the LastVersionID of the current user's SysUsers dictionary entry,
            // while the account name comes from the session.
            int createdBy = (DictionarySource.LookupDictionaryObject("SysUsers", WorkspaceCore.GetCurrentLoginedUserID(), false) as MelreVex.Wireless.Business.Dictionaries.SYS_usersItem).LastVersionID;
            string createdByFull = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName;

            return _parentProfileID != -1
                ? new ProfileData(_type, code, profileName, profileType, planDiscountType, priceListType, active, creationDate, createdBy, createdByFull, _parentProfileID)
                : new ProfileData(_type, code, profileName, profileType, planDiscountType, priceListType, active, creationDate, createdBy, createdByFull);
        }

        #region Compose

        /// <summary>
        /// Loads Client.Extensions only when the file sits in the application base folder;
        /// otherwise nothing is composed.
        /// </summary>
        private void Compose()
        {
            const string dllName = "Client.Extensions.dll";

            // The existence check uses the application folder, not the process working
            // directory, as Assembly.Load resolves by name through the normal probing rules.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dllName)))
            {
                var catalog =
                    new AssemblyCatalog(
                        Assembly.Load("Client.Extensions, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null"));
                
                var batch = new CompositionBatch();
                // Adding the form itself as a part is what lets the container satisfy its [Import]
                // Extension property.
                batch.AddPart(this);
                _container = new CompositionContainer(catalog);
                _container.Compose(batch);
            }
        }

        #endregion

        #region ProfileCreator

        /// <summary>
        /// Wraps the service round-trip that saves a new profile and returns the stored version.
        /// </summary>
        private class ProfileCreator
        {
            internal static ProfileData CreateProfile(ProfileData data)
            {
                WirelessSvcClient<IPriceProfileLoaderService> client;
                try
                {
                    // Any failure while obtaining the client is turned into
                    // NotImplementedException, as is a null client below; both reach
                    // WorkspaceCore.HandleException in btnAddProfile_Click.
                    client = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IPriceProfileLoaderService>();                    
                }
                catch
                {
                    throw new NotImplementedException("IProfileLoaderService doe not implemented.");
                }
                
                if (client == null)
                {
                    throw new NotImplementedException("IProfileLoaderService doe not implemented.");
                }

                // The profile is sent as a schema object; the first entry of the returned
                // ProfileList is converted back, so the result carries whatever the service
                // stored.
                return ProfileData.RestoreFromSchema(client.ServiceOperation(service => service.CreateProfile(data.Convert2Schema()).ProfileList[0], null));
            }
        }

        #endregion

        #region События

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnAddProfile_Click(object sender, EventArgs e)
        {
            // Every early return here leaves the dialog open and _data untouched.
            if (!ValidateData())
                return;
            // проверка профиля на существование
            if (_profExist != null && _profExist(txtCode.Text))
            {
                // The entered code is substituted into the localized ProfileExists message.
                MessageBox.Show(this, 
                    String.Format(ResManager.GetString(ResourceMessage.ProfileExists), txtCode.Text),
                    ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Both catch blocks hand the exception to WorkspaceCore.HandleException and keep the
            // dialog open so the user can retry or cancel.
            try
            {
                _data = ProfileCreator.CreateProfile(GetData());
            }
            catch (SqlException ex)
            {
                WorkspaceCore.HandleException(ex);
                return;
            }
            catch (Exception ex)
            {
                WorkspaceCore.HandleException(ex);
                return;
            }
            // DialogResult is set only after _data holds the saved profile, so an OK result always
            // comes with data.
            DialogResult = DialogResult.OK;
            Close();
        }        

        /// <summary>
        /// Clears the icon left by ValidateData once the user leaves the field.
        /// </summary>
        private void txtProfileName_Validated(object sender, EventArgs e)
        {
            errorProvider.SetError(txtProfileName, "");
        }

        private void txtCode_Validated(object sender, EventArgs e)
        {
            errorProvider.SetError(txtCode, "");
        }

        /// <summary>
        /// Both profile-type buttons are wired here, so one switch runs it twice, the second call
        /// seeing the final state. The price-list choice is available only for sales-price
        /// profiles; cost profiles force All Stores.
        /// </summary>
        private void ProfileTypeChanged(object sender, EventArgs e)
        {
            rbtnAllStores.Enabled = rbtnCurrentStore.Enabled = rbtnSalesPrice.Checked;

            // Legend keys differ by manager: Discount shows MaximumDiscountProductCost or
            // MaximumDiscountRetailTime, MinSalesPrice shows ProductCost or RetailPrice.
            if (rbtnCost.Checked)
            {
                rbtnAllStores.Checked = true;
                if (_type == ManagerType.Discount)
                {
                    lblProfileTypeLegend.Text = GetLocalizedString("MaximumDiscountProductCost");
                }
                else
                {
                    lblProfileTypeLegend.Text = GetLocalizedString("ProductCost");
                }
            } 
            else if (rbtnSalesPrice.Checked)
            {
                if (_type == ManagerType.Discount)
                {
                    lblProfileTypeLegend.Text = GetLocalizedString("MaximumDiscountRetailTime");
                }
                else
                {
                    lblProfileTypeLegend.Text = GetLocalizedString("RetailPrice");
                }
            }
        }

        /// <summary>
        /// Shared by both price-list buttons; the legend follows whichever one is checked.
        /// </summary>
        private void PriceListChanged(object sender, EventArgs e)
        {
            if (rbtnAllStores.Checked)
            {
                lblPriceListLegend.Text = GetLocalizedString("DiscountAllStores");                
            }
            else if (rbtnCurrentStore.Checked)
            {
                lblPriceListLegend.Text = GetLocalizedString("DiscountStore");                
            }
        }

        /// <summary>
        /// Picks one of six legend keys from the checked plan discount option and the manager type,
        /// e.g. Discount with Discount % selects ActivatedPhoneRetailPrice.
        /// </summary>
        private void ActivatedPhonesChanged(object sender, EventArgs e)
        {
            if (rbtnMinProfit.Checked)
            {
                if (_type == ManagerType.Discount)
                {
                    lblPlanDiscountTypeLegend.Text = GetLocalizedString("MaximumDiscountProfitValue");
                }
                else
                {
                    lblPlanDiscountTypeLegend.Text = GetLocalizedString("MinimumProfitValue");
                }
            }
            else if (rbtnDiscountPercent.Checked)
            {
                if (_type == ManagerType.Discount)
                {
                    lblPlanDiscountTypeLegend.Text = GetLocalizedString("ActivatedPhoneRetailPrice");
                }
                else
                {
                    lblPlanDiscountTypeLegend.Text = GetLocalizedString("PercentageRetailPrice");
                }
            }
            else if (rbtnDiscount.Checked)
            {
                if (_type == ManagerType.Discount)
                {
                    lblPlanDiscountTypeLegend.Text = GetLocalizedString("ActivatedPhoneFixedAmount");
                }
                else
                {
                    lblPlanDiscountTypeLegend.Text = GetLocalizedString("RetailTimeFixedAmount");
                }
            }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private Panel pnlProfileType;
        /// <summary>
        /// Its height is subtracted from the form height for the discount manager.
        /// </summary>
        private Panel pnlPriceListType;
        /// <summary>
        /// Its height is subtracted from the client area when activation is disabled.
        /// </summary>
        private Panel pnlPlanDiscountType;
        private Panel pnlProfileName;
        private Panel pnlButtons;
        private UltraButton btnCancel;
        private UltraButton btnAddProfile;
        private UltraLabel bvlButton;
        private UltraLabel lblProfileType;
        private UltraLabel bvlProfileType;
        private RadioButton rbtnSalesPrice;
        private RadioButton rbtnCost;
        private UltraLabel lblProfileTypeLegend;
        private UltraLabel lblPriceListType;
        private UltraLabel bvlPriceList;
        private RadioButton rbtnCurrentStore;
        private RadioButton rbtnAllStores;
        private UltraLabel lblPriceListLegend;
        private UltraLabel bvlPlanDiscountType;
        private UltraLabel lblPlanDiscountType;
        private RadioButton rbtnDiscount;
        private RadioButton rbtnDiscountPercent;
        private RadioButton rbtnMinProfit;
        private UltraLabel lblPlanDiscountTypeLegend;
        private UltraLabel bvlProfileName;
        private UltraLabel lblProfileName;
        private UltraTextEditor txtProfileName;
        private UltraTextEditor txtCode;
        private UltraLabel lblCode;
        private ErrorProvider errorProvider;

        /// <summary>
        /// Also disposes the MEF container created in Compose, and nulls it so a second Dispose
        /// call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_container != null))
            {
                _container.Dispose();
                _container = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlProfileType = new System.Windows.Forms.Panel();
            this.lblProfileTypeLegend = new Infragistics.Win.Misc.UltraLabel();
            this.rbtnSalesPrice = new System.Windows.Forms.RadioButton();
            this.rbtnCost = new System.Windows.Forms.RadioButton();
            this.bvlProfileType = new Infragistics.Win.Misc.UltraLabel();
            this.lblProfileType = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPriceListType = new System.Windows.Forms.Panel();
            this.lblPriceListLegend = new Infragistics.Win.Misc.UltraLabel();
            this.rbtnCurrentStore = new System.Windows.Forms.RadioButton();
            this.rbtnAllStores = new System.Windows.Forms.RadioButton();
            this.bvlPriceList = new Infragistics.Win.Misc.UltraLabel();
            this.lblPriceListType = new Infragistics.Win.Misc.UltraLabel();
            this.pnlPlanDiscountType = new System.Windows.Forms.Panel();
            this.lblPlanDiscountTypeLegend = new Infragistics.Win.Misc.UltraLabel();
            this.rbtnDiscount = new System.Windows.Forms.RadioButton();
            this.rbtnDiscountPercent = new System.Windows.Forms.RadioButton();
            this.rbtnMinProfit = new System.Windows.Forms.RadioButton();
            this.bvlPlanDiscountType = new Infragistics.Win.Misc.UltraLabel();
            this.lblPlanDiscountType = new Infragistics.Win.Misc.UltraLabel();
            this.pnlProfileName = new System.Windows.Forms.Panel();
            this.txtCode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblCode = new Infragistics.Win.Misc.UltraLabel();
            this.txtProfileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.bvlProfileName = new Infragistics.Win.Misc.UltraLabel();
            this.lblProfileName = new Infragistics.Win.Misc.UltraLabel();
            this.bvlButton = new Infragistics.Win.Misc.UltraLabel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnAddProfile = new Infragistics.Win.Misc.UltraButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).BeginInit();
            this.pnlProfileType.SuspendLayout();
            this.pnlPriceListType.SuspendLayout();
            this.pnlPlanDiscountType.SuspendLayout();
            this.pnlProfileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfileName)).BeginInit();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(8, 405);
            // 
            // pnlProfileType
            // 
            this.pnlProfileType.Controls.Add(this.lblProfileTypeLegend);
            this.pnlProfileType.Controls.Add(this.rbtnSalesPrice);
            this.pnlProfileType.Controls.Add(this.rbtnCost);
            this.pnlProfileType.Controls.Add(this.bvlProfileType);
            this.pnlProfileType.Controls.Add(this.lblProfileType);
            this.pnlProfileType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProfileType.Location = new System.Drawing.Point(0, 0);
            this.pnlProfileType.Name = "pnlProfileType";
            this.pnlProfileType.Size = new System.Drawing.Size(525, 100);
            this.pnlProfileType.TabIndex = 0;
            // 
            // lblProfileTypeLegend
            // 
            this.lblProfileTypeLegend.Location = new System.Drawing.Point(201, 34);
            this.lblProfileTypeLegend.Name = "lblProfileTypeLegend";
            this.lblProfileTypeLegend.Size = new System.Drawing.Size(310, 60);
            this.lblProfileTypeLegend.TabIndex = 4;
            this.lblProfileTypeLegend.Text = "Employee's maximum discount at the point of sale is determined by specified in this profile percentage below or above product cost";
            // 
            // rbtnSalesPrice
            // 
            this.rbtnSalesPrice.AutoSize = true;
            this.rbtnSalesPrice.Location = new System.Drawing.Point(12, 58);
            this.rbtnSalesPrice.Name = "rbtnSalesPrice";
            this.rbtnSalesPrice.Size = new System.Drawing.Size(112, 17);
            this.rbtnSalesPrice.TabIndex = 3;
            this.rbtnSalesPrice.Text = "Sales Price Driven";
            this.rbtnSalesPrice.UseVisualStyleBackColor = true;
            this.rbtnSalesPrice.CheckedChanged += new System.EventHandler(this.ProfileTypeChanged);
            // 
            // rbtnCost
            // 
            this.rbtnCost.AutoSize = true;
            this.rbtnCost.Checked = true;
            this.rbtnCost.Location = new System.Drawing.Point(12, 34);
            this.rbtnCost.Name = "rbtnCost";
            this.rbtnCost.Size = new System.Drawing.Size(80, 17);
            this.rbtnCost.TabIndex = 2;
            this.rbtnCost.TabStop = true;
            this.rbtnCost.Text = "Cost Driven";
            this.rbtnCost.UseVisualStyleBackColor = true;
            this.rbtnCost.CheckedChanged += new System.EventHandler(this.ProfileTypeChanged);
            // 
            // bvlProfileType
            // 
            this.bvlProfileType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bvlProfileType.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.bvlProfileType.Location = new System.Drawing.Point(101, 17);
            this.bvlProfileType.Name = "bvlProfileType";
            this.bvlProfileType.Size = new System.Drawing.Size(410, 2);
            this.bvlProfileType.TabIndex = 1;
            // 
            // lblProfileType
            // 
            this.lblProfileType.Location = new System.Drawing.Point(8, 10);
            this.lblProfileType.Name = "lblProfileType";
            this.lblProfileType.Size = new System.Drawing.Size(87, 14);
            this.lblProfileType.TabIndex = 0;
            this.lblProfileType.Text = "Profile Type";
            // 
            // pnlPriceListType
            // 
            this.pnlPriceListType.Controls.Add(this.lblPriceListLegend);
            this.pnlPriceListType.Controls.Add(this.rbtnCurrentStore);
            this.pnlPriceListType.Controls.Add(this.rbtnAllStores);
            this.pnlPriceListType.Controls.Add(this.bvlPriceList);
            this.pnlPriceListType.Controls.Add(this.lblPriceListType);
            this.pnlPriceListType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPriceListType.Location = new System.Drawing.Point(0, 100);
            this.pnlPriceListType.Name = "pnlPriceListType";
            this.pnlPriceListType.Size = new System.Drawing.Size(525, 75);
            this.pnlPriceListType.TabIndex = 1;
            // 
            // lblPriceListLegend
            // 
            this.lblPriceListLegend.Location = new System.Drawing.Point(201, 26);
            this.lblPriceListLegend.Name = "lblPriceListLegend";
            this.lblPriceListLegend.Size = new System.Drawing.Size(310, 60);
            this.lblPriceListLegend.TabIndex = 6;
            this.lblPriceListLegend.Text = "Discount % should be taken off retail price on \"All Stores\" level always.";
            // 
            // rbtnCurrentStore
            // 
            this.rbtnCurrentStore.AutoSize = true;
            this.rbtnCurrentStore.Enabled = false;
            this.rbtnCurrentStore.Location = new System.Drawing.Point(12, 50);
            this.rbtnCurrentStore.Name = "rbtnCurrentStore";
            this.rbtnCurrentStore.Size = new System.Drawing.Size(133, 17);
            this.rbtnCurrentStore.TabIndex = 5;
            this.rbtnCurrentStore.Text = "Current Store Price List";
            this.rbtnCurrentStore.UseVisualStyleBackColor = true;
            this.rbtnCurrentStore.CheckedChanged += new System.EventHandler(this.PriceListChanged);
            // 
            // rbtnAllStores
            // 
            this.rbtnAllStores.AutoSize = true;
            this.rbtnAllStores.Checked = true;
            this.rbtnAllStores.Enabled = false;
            this.rbtnAllStores.Location = new System.Drawing.Point(12, 26);
            this.rbtnAllStores.Name = "rbtnAllStores";
            this.rbtnAllStores.Size = new System.Drawing.Size(115, 17);
            this.rbtnAllStores.TabIndex = 4;
            this.rbtnAllStores.TabStop = true;
            this.rbtnAllStores.Text = "All Stores Price List";
            this.rbtnAllStores.UseVisualStyleBackColor = true;
            this.rbtnAllStores.CheckedChanged += new System.EventHandler(this.PriceListChanged);
            // 
            // bvlPriceList
            // 
            this.bvlPriceList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bvlPriceList.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.bvlPriceList.Location = new System.Drawing.Point(117, 9);
            this.bvlPriceList.Name = "bvlPriceList";
            this.bvlPriceList.Size = new System.Drawing.Size(394, 2);
            this.bvlPriceList.TabIndex = 2;
            // 
            // lblPriceListType
            // 
            this.lblPriceListType.Location = new System.Drawing.Point(8, 2);
            this.lblPriceListType.Name = "lblPriceListType";
            this.lblPriceListType.Size = new System.Drawing.Size(107, 14);
            this.lblPriceListType.TabIndex = 0;
            this.lblPriceListType.Text = "Price List Type";
            // 
            // pnlPlanDiscountType
            // 
            this.pnlPlanDiscountType.Controls.Add(this.lblPlanDiscountTypeLegend);
            this.pnlPlanDiscountType.Controls.Add(this.rbtnDiscount);
            this.pnlPlanDiscountType.Controls.Add(this.rbtnDiscountPercent);
            this.pnlPlanDiscountType.Controls.Add(this.rbtnMinProfit);
            this.pnlPlanDiscountType.Controls.Add(this.bvlPlanDiscountType);
            this.pnlPlanDiscountType.Controls.Add(this.lblPlanDiscountType);
            this.pnlPlanDiscountType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPlanDiscountType.Location = new System.Drawing.Point(0, 175);
            this.pnlPlanDiscountType.Name = "pnlPlanDiscountType";
            this.pnlPlanDiscountType.Size = new System.Drawing.Size(525, 96);
            this.pnlPlanDiscountType.TabIndex = 2;
            // 
            // lblPlanDiscountTypeLegend
            // 
            this.lblPlanDiscountTypeLegend.Location = new System.Drawing.Point(201, 26);
            this.lblPlanDiscountTypeLegend.Name = "lblPlanDiscountTypeLegend";
            this.lblPlanDiscountTypeLegend.Size = new System.Drawing.Size(310, 60);
            this.lblPlanDiscountTypeLegend.TabIndex = 7;
            this.lblPlanDiscountTypeLegend.Text = "Customer's suggested retail price for activated phones at the point of sale is determined by specified in this profile minimum profit value.";
            // 
            // rbtnDiscount
            // 
            this.rbtnDiscount.AutoSize = true;
            this.rbtnDiscount.Enabled = false;
            this.rbtnDiscount.Location = new System.Drawing.Point(12, 74);
            this.rbtnDiscount.Name = "rbtnDiscount";
            this.rbtnDiscount.Size = new System.Drawing.Size(76, 17);
            this.rbtnDiscount.TabIndex = 6;
            this.rbtnDiscount.TabStop = true;
            this.rbtnDiscount.Text = "Discount $";
            this.rbtnDiscount.UseVisualStyleBackColor = true;
            this.rbtnDiscount.CheckedChanged += new System.EventHandler(this.ActivatedPhonesChanged);
            // 
            // rbtnDiscountPercent
            // 
            this.rbtnDiscountPercent.AutoSize = true;
            this.rbtnDiscountPercent.Enabled = false;
            this.rbtnDiscountPercent.Location = new System.Drawing.Point(12, 50);
            this.rbtnDiscountPercent.Name = "rbtnDiscountPercent";
            this.rbtnDiscountPercent.Size = new System.Drawing.Size(78, 17);
            this.rbtnDiscountPercent.TabIndex = 5;
            this.rbtnDiscountPercent.Text = "Discount %";
            this.rbtnDiscountPercent.UseVisualStyleBackColor = true;
            this.rbtnDiscountPercent.CheckedChanged += new System.EventHandler(this.ActivatedPhonesChanged);
            // 
            // rbtnMinProfit
            // 
            this.rbtnMinProfit.AutoSize = true;
            this.rbtnMinProfit.Checked = true;
            this.rbtnMinProfit.Enabled = false;
            this.rbtnMinProfit.Location = new System.Drawing.Point(12, 26);
            this.rbtnMinProfit.Name = "rbtnMinProfit";
            this.rbtnMinProfit.Size = new System.Drawing.Size(69, 17);
            this.rbtnMinProfit.TabIndex = 4;
            this.rbtnMinProfit.TabStop = true;
            this.rbtnMinProfit.Text = "Min Profit";
            this.rbtnMinProfit.UseVisualStyleBackColor = true;
            this.rbtnMinProfit.CheckedChanged += new System.EventHandler(this.ActivatedPhonesChanged);
            // 
            // bvlPlanDiscountType
            // 
            this.bvlPlanDiscountType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bvlPlanDiscountType.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.bvlPlanDiscountType.Location = new System.Drawing.Point(272, 9);
            this.bvlPlanDiscountType.Name = "bvlPlanDiscountType";
            this.bvlPlanDiscountType.Size = new System.Drawing.Size(239, 2);
            this.bvlPlanDiscountType.TabIndex = 3;
            // 
            // lblPlanDiscountType
            // 
            this.lblPlanDiscountType.Location = new System.Drawing.Point(8, 2);
            this.lblPlanDiscountType.Name = "lblPlanDiscountType";
            this.lblPlanDiscountType.Size = new System.Drawing.Size(258, 14);
            this.lblPlanDiscountType.TabIndex = 2;
            this.lblPlanDiscountType.Text = "Activated Phones with Plan Discount Type";
            // 
            // pnlProfileName
            // 
            this.pnlProfileName.Controls.Add(this.txtCode);
            this.pnlProfileName.Controls.Add(this.lblCode);
            this.pnlProfileName.Controls.Add(this.txtProfileName);
            this.pnlProfileName.Controls.Add(this.bvlProfileName);
            this.pnlProfileName.Controls.Add(this.lblProfileName);
            this.pnlProfileName.Controls.Add(this.bvlButton);
            this.pnlProfileName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProfileName.Location = new System.Drawing.Point(0, 271);
            this.pnlProfileName.Name = "pnlProfileName";
            this.pnlProfileName.Size = new System.Drawing.Size(525, 87);
            this.pnlProfileName.TabIndex = 3;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(56, 52);
            this.txtCode.MaxLength = 10;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(88, 21);
            this.txtCode.TabIndex = 6;
            this.txtCode.Validated += new System.EventHandler(this.txtCode_Validated);
            // 
            // lblCode
            // 
            this.lblCode.Location = new System.Drawing.Point(16, 56);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(31, 14);
            this.lblCode.TabIndex = 5;
            this.lblCode.Text = "Code";
            // 
            // txtProfileName
            // 
            this.txtProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProfileName.Location = new System.Drawing.Point(16, 24);
            this.txtProfileName.MaxLength = 100;
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.Size = new System.Drawing.Size(489, 21);
            this.txtProfileName.TabIndex = 4;
            this.txtProfileName.Validated += new System.EventHandler(this.txtProfileName_Validated);
            // 
            // bvlProfileName
            // 
            this.bvlProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bvlProfileName.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.bvlProfileName.Location = new System.Drawing.Point(88, 10);
            this.bvlProfileName.Name = "bvlProfileName";
            this.bvlProfileName.Size = new System.Drawing.Size(423, 2);
            this.bvlProfileName.TabIndex = 3;
            // 
            // lblProfileName
            // 
            this.lblProfileName.Location = new System.Drawing.Point(8, 3);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(77, 14);
            this.lblProfileName.TabIndex = 2;
            this.lblProfileName.Text = "Profile Name";
            // 
            // bvlButton
            // 
            this.bvlButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.bvlButton.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            this.bvlButton.Location = new System.Drawing.Point(5, 80);
            this.bvlButton.Name = "bvlButton";
            this.bvlButton.Size = new System.Drawing.Size(516, 2);
            this.bvlButton.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnAddProfile);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtons.Location = new System.Drawing.Point(0, 358);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(525, 41);
            this.pnlButtons.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(438, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAddProfile
            // 
            this.btnAddProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddProfile.Location = new System.Drawing.Point(350, 8);
            this.btnAddProfile.Name = "btnAddProfile";
            this.btnAddProfile.Size = new System.Drawing.Size(75, 23);
            this.btnAddProfile.TabIndex = 0;
            this.btnAddProfile.Text = "Add";
            this.btnAddProfile.Click += new System.EventHandler(this.btnAddProfile_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // ProfileForm
            // 
            this.AcceptButton = this.btnAddProfile;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(525, 399);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlProfileName);
            this.Controls.Add(this.pnlPlanDiscountType);
            this.Controls.Add(this.pnlPriceListType);
            this.Controls.Add(this.pnlProfileType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfileForm";
            this.ShowInTaskbar = false;
            this.Text = "ProfileForm";
            this.Controls.SetChildIndex(this.pnlProfileType, 0);
            this.Controls.SetChildIndex(this.pnlPriceListType, 0);
            this.Controls.SetChildIndex(this.pnlPlanDiscountType, 0);
            this.Controls.SetChildIndex(this.pnlProfileName, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.btnAccept, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataset_internal)).EndInit();
            this.pnlProfileType.ResumeLayout(false);
            this.pnlProfileType.PerformLayout();
            this.pnlPriceListType.ResumeLayout(false);
            this.pnlPriceListType.PerformLayout();
            this.pnlPlanDiscountType.ResumeLayout(false);
            this.pnlPlanDiscountType.PerformLayout();
            this.pnlProfileName.ResumeLayout(false);
            this.pnlProfileName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProfileName)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
