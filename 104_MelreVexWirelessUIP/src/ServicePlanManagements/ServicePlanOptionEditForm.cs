/*
 * Edits an existing service plan option, or creates a new one, in an MDI child window built around
 * an embedded edit page. OpenEdit and CreateNew build the form and set the selected option, which
 * is passed on to the page. They then load active product features through TransportFacade and
 * merge them into one feature list that the page binds to, and finally show the form. Showing the
 * form raises Load, where CheckIsLocked asks the external API service for the owning group's
 * restrictions and locks the page when access is None. OK and Apply both run Save, which creates
 * or updates the option, saves feature and code changes, and then notifies the close handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MelreVex.Wireless.Business.Entities.Product;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Client;
using Infragistics.Win;
using Infragistics.Win.Misc;
using wscommon;
using WirelessClient;
using BusinessBase;
using DaldeNo.Api;
using MelreVex.Wireless.Contract.ServicePlanManagements;
using MelreVex.Wireless.Service;
using MelreVex.Wireless.Service.Facade.Interfaces;
using Client.UIP.Extensions;

namespace MelreVex.Wireless.UIP.ServicePlanManagements
{
    public class ServicePlanOptionEditForm : WirelessBaseForm
    {
        /// <summary>
        /// Permission signature read by CheckPermissions; only Modify access enables the OK and
        /// Apply buttons.
        /// </summary>
        public const string signatureModifyServicePlanOption = "M008A005S001F008";
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraButton btApply;
        private Infragistics.Win.Misc.UltraButton btCancel;
        private Infragistics.Win.Misc.UltraButton btOK;
        private ServicePlanOptionEditPage servicePlanOptionEditPage1;
        /// <summary>
        /// Obtained once from the current session in the constructor and used only by
        /// CheckIsLocked.
        /// </summary>
        private readonly WirelessSvcClient<IExternalApiService> _svcClient;
        /// <summary>
        /// Stays false when CheckIsLocked returns early or the service returns null, so the page
        /// remains editable.
        /// </summary>
        private bool _isLocked;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ServicePlanOptionEditForm()
        {
            _svcClient = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<IExternalApiService>();
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Icon = ApplicationClient.ApplicationMainForm.Icon;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }



        protected void CheckIsLocked()
        {
            // Groups without a QUAVONIX id carry no central restrictions, so no service call is made
            // and the form stays unlocked.
            if (string.IsNullOrWhiteSpace(SelectedServicePlanOption.OwnerServicePlanOptionGroup.B2Bid))
            {
                return;
            }

            // The service takes a list of identifiers; with this single-element list only the
            // first access-level entry of the result is read below.
            var businessIdentifiers = new List<string>() { SelectedServicePlanOption.OwnerServicePlanOptionGroup.B2Bid };

            
            var entityData = _svcClient.ServiceOperation(s =>
                s.MasterDataServicePlanOptionGroupRestrictionsDetails(businessIdentifiers,
                    WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
                    ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, Config.CRRN));

            // A null response leaves the form unlocked.
            if (entityData == null)
            {
                return;
            }

            // Example: an AccessLevelId equal to (int)StandardAccessLevel.None locks the page; any
            // other level leaves it unlocked.
            _isLocked = entityData.ItemsAccessLevel[0].AccessLevel.AccessLevelId == (int) StandardAccessLevel.None;
            servicePlanOptionEditPage1.SetLocked(_isLocked);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ServicePlanOptionEditForm));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btApply = new Infragistics.Win.Misc.UltraButton();
            this.btCancel = new Infragistics.Win.Misc.UltraButton();
            this.btOK = new Infragistics.Win.Misc.UltraButton();
            this.servicePlanOptionEditPage1 = new MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanOptionEditPage();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btApply);
            this.panel1.Controls.Add(this.btCancel);
            this.panel1.Controls.Add(this.btOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 258);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(872, 40);
            this.panel1.TabIndex = 1;
            // 
            // btApply
            // 
            this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.btApply.Appearance = appearance1;
            this.btApply.Location = new System.Drawing.Point(790, 8);
            this.btApply.Name = "btApply";
            this.btApply.Size = new System.Drawing.Size(75, 24);
            this.btApply.SupportThemes = false;
            this.btApply.TabIndex = 2;
            this.btApply.Text = "Apply";
            this.btApply.Click += new System.EventHandler(this.btApply_Click);
            // 
            // btCancel
            // 
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
            this.btCancel.Appearance = appearance2;
            this.btCancel.Location = new System.Drawing.Point(710, 8);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 24);
            this.btCancel.SupportThemes = false;
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Cancel";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
            this.btOK.Appearance = appearance3;
            this.btOK.Location = new System.Drawing.Point(630, 8);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 24);
            this.btOK.SupportThemes = false;
            this.btOK.TabIndex = 0;
            this.btOK.Text = "OK";
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // servicePlanOptionEditPage1
            // 
            this.servicePlanOptionEditPage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.servicePlanOptionEditPage1.Location = new System.Drawing.Point(0, 0);
            this.servicePlanOptionEditPage1.Name = "servicePlanOptionEditPage1";
            this.servicePlanOptionEditPage1.SelectedServicePlanOption = null;
            this.servicePlanOptionEditPage1.Size = new System.Drawing.Size(872, 258);
            this.servicePlanOptionEditPage1.TabIndex = 2;
            // 
            // ServicePlanOptionEditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(558, 298);
            this.Controls.Add(this.servicePlanOptionEditPage1);
            this.Controls.Add(this.panel1);
            this.Load += new System.EventHandler(this.OnLoad);
            this.MinimumSize = new System.Drawing.Size(558, 332);
            this.Name = "ServicePlanOptionEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Service Plan Option";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Load fires on Show, after OpenEdit or CreateNew has set SelectedServicePlanOption, which
        /// CheckIsLocked needs for its owner group.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            CheckIsLocked();
        }

        private ServicePlanOption _selectedServicePlanOption = null;
        /// <summary>
        /// The setter forwards non-null values to the edit page; assigning null stores it here but
        /// leaves the page showing its previous option.
        /// </summary>
        public ServicePlanOption SelectedServicePlanOption
        {
            get
            {
                return _selectedServicePlanOption;
            }
            set
            {
                _selectedServicePlanOption = value;
                OnSelectedServicePlanOptionChanged();
            }
        }

        private ServiceWindowClosingHandler _closeHandler;
        /// <summary>
        /// Rows shown in the page's feature grid: one per feature already linked to the option,
        /// plus unchecked placeholder rows for active features not yet linked.
        /// </summary>
        private FLCollection _servicePlanOptionFeaturesCollection = new FLCollection(typeof(ServicePlanOptionFeatures));
        /// <summary>
        /// Active product features fetched from TransportFacade; they are used only to build the
        /// placeholder rows.
        /// </summary>
        private FLCollection _activeProductFeatures = new FLCollection(typeof(ProductFeature));

        private FLCollection ServicePlanFeaturesCollection
        {
            get
            {
                return _servicePlanOptionFeaturesCollection;
            }
        }

        private void OnSelectedServicePlanOptionChanged()
        {
            if (SelectedServicePlanOption == null)
            {
                return;
            }
            servicePlanOptionEditPage1.SelectedServicePlanOption = SelectedServicePlanOption;
        }

        private void CheckPermissions()
        {
            // One assignment sets both buttons, so a user without Modify access can still close
            // with Cancel but cannot save.
            btApply.Enabled = btOK.Enabled = ApplicationClient.ItemPermission(signatureModifyServicePlanOption) == Accessible.Modify;
            servicePlanOptionEditPage1.CheckPermissions();
        }

        public static void OpenEdit(int servicePlanOptionID, ServiceWindowClosingHandler closeHandler)
        {
            ServicePlanOptionEditForm frm = new ServicePlanOptionEditForm();
            frm.MdiParent = ApplicationClient.Instance;
            frm.SelectedServicePlanOption = ServicePlanOptionDictionary.GetServicePlanOptionByID(servicePlanOptionID);
            frm._closeHandler = closeHandler;

            // Both queries travel in one message and come back in one GetItems call; the keys
            // passed to GetValue must match the AddQuery keys.
            var msg = new ServiceMessage();
            var entityQuery = new ServicePlanOptionFeatures
            {
                ServicePlanOptionID = servicePlanOptionID
            };

            msg.AddQuery("ServicePlanOptionFeatures", entityQuery);

            var productFeaturequery = new ProductFeature()
            {
                IsActive = true
            };

            msg.AddQuery("ProductFeatures", productFeaturequery);

            msg = TransportFacade.GetItems(msg, null);

            frm._servicePlanOptionFeaturesCollection.Merge((FLCollection)msg.GetValue("ServicePlanOptionFeatures"));
            frm._activeProductFeatures.Merge((FLCollection)msg.GetValue("ProductFeatures"));

            // For each active feature, the existing rows are scanned for a matching FeatureID.
            // Example: active features 1, 2 and 3, with the option linked only to 2, add rows for
            // 1 and 3 with IsChecked false and Rate 0.
            bool exist = false;
            foreach (ProductFeature productFeature in frm._activeProductFeatures)
            {
                exist = false;
                foreach (ServicePlanOptionFeatures servicePlanOptionFeature in frm._servicePlanOptionFeaturesCollection)
                {
                    if (productFeature.ID == servicePlanOptionFeature.FeatureID)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    var newServicePlanOptionFeatures = new ServicePlanOptionFeatures
                    {
                        IsChecked = false,
                        FeatureID = productFeature.ID,
                        FeatureName = productFeature.Name,
                        Rate = 0,
                        ServicePlanOptionID = servicePlanOptionID
                    };

                    frm._servicePlanOptionFeaturesCollection.Add(newServicePlanOptionFeatures);
                }
            }

            // The data source is set before permissions and catalog restrictions are applied to
            // the page; Show then raises Load and the lock check.
            frm.servicePlanOptionEditPage1.PlanOptionProductFeatureDatasource = frm._servicePlanOptionFeaturesCollection;
            frm.CheckPermissions();
            frm.servicePlanOptionEditPage1.CheckProductCatalogRestrictions();
            frm.Show();
        }

        /// <summary>
        /// Throws before any service call when the group ID is unknown to
        /// ServicePlanOptionGroupDictionary.
        /// </summary>
        public static void CreateNew(int groupID, ServiceWindowClosingHandler closeHandler)
        {
            ServicePlanOptionEditForm frm = new ServicePlanOptionEditForm();

            frm.MdiParent = ApplicationClient.Instance;
            ServicePlanOptionGroup group = ServicePlanOptionGroupDictionary.GetOptionGroupByID(groupID);
            if (group == null)
            {
                throw new Exception(string.Format("Plan Option Group (ID: {0}) not found.", groupID));
            }

            frm.CreateNewPlanOption(group, closeHandler);

            var msg = new ServiceMessage();
            var productFeaturequery = new ProductFeature()
            {
                IsActive = true
            };
            msg.AddQuery("ProductFeatures", productFeaturequery);

            msg = TransportFacade.GetItems(msg, null);
            frm._activeProductFeatures.Merge((FLCollection)msg.GetValue("ProductFeatures"));

            // Every active feature becomes an unchecked row. ServicePlanOptionID is left unset
            // because the new option has no identity yet; Save fills it in after creation.
            foreach (ProductFeature productFeature in frm._activeProductFeatures)
            {
                var newServicePlanOptionFeatures = new ServicePlanOptionFeatures
                {
                    IsChecked = false,
                    FeatureID = productFeature.ID,
                    FeatureName = productFeature.Name,
                    Rate = 0
                };

                frm._servicePlanOptionFeaturesCollection.Add(newServicePlanOptionFeatures);
            }

            frm.servicePlanOptionEditPage1.PlanOptionProductFeatureDatasource = frm._servicePlanOptionFeaturesCollection;

            frm.Show();
        }

        /// <summary>
        /// Setting SelectedServicePlanOption pushes the new option, bound to its group, into the
        /// edit page.
        /// </summary>
        private void CreateNewPlanOption(ServicePlanOptionGroup spog, ServiceWindowClosingHandler closeHandler)
        {
            ServicePlanOption newOption = new ServicePlanOption(spog);
            this._closeHandler = closeHandler;

            SelectedServicePlanOption = newOption;
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // The form closes only when Save succeeds; on failure it stays open with the user's
            // edits.
            if (Save())
            {
                this.Close();
            }
        }

        private void btApply_Click(object sender, EventArgs e)
        {
            // The result is ignored, so the form stays open whether or not the save worked.
            Save();
        }

        private bool Save()
        {
            ServicePlanOption servicePlanOption = null;
            ComissionValue[] commissionValue = null;
            ServicePlanOptionCode[] codes = null;

            // The page validates its inputs and returns the option, commission values and codes;
            // false aborts before anything is stored.
            if (!servicePlanOptionEditPage1.Save(out servicePlanOption,
                out commissionValue, out codes))
            {
                return false;
            }
            PlanOptionAvailableMarketCollection availableMarketCollection = servicePlanOptionEditPage1.GetLastAvailableMarket();
            // An identity of zero or less marks an option not yet stored, so it is created;
            // otherwise it is updated.
            if (servicePlanOption.Identity <= 0)
            {
                try
                {
                    ServicePlanOptionDictionary.CreateNew(servicePlanOption, commissionValue, codes, availableMarketCollection);
                }
                catch (Exception ex)
                {
                    // The error is shown and false is returned, so OK does not close the form and
                    // no feature or code changes are saved.
                    MessageBox.Show(ex.Message);
                    return false;
                }

                // After creation the option has its identity, which is copied into every feature
                // row so the feature changes saved below refer to it. Account categories are saved
                // only on this create path.
                foreach (ServicePlanOptionFeatures feature in (FLCollection)servicePlanOptionEditPage1.PlanOptionProductFeatureDatasource)
                {
                    feature.ServicePlanOptionID = servicePlanOption.Identity;
                }
                servicePlanOptionEditPage1.SaveAccCategories();
            }
            else
            {
                try
                {
                    ServicePlanOptionDictionary.Update(servicePlanOption, commissionValue, codes, availableMarketCollection);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }

            // Only changed feature rows are sent; a null result skips the transport save.
            var fc = ((FLCollection)servicePlanOptionEditPage1.PlanOptionProductFeatureDatasource).GetChanges();

            if (fc != null)
            {
                var msg = new ServiceMessage();
                msg.AddQuery("FeatureChanges", fc);
                TransportFacade.Save(msg);
            }

            // Codes are saved only when the control exists and its codes were loaded. Any
            // exception here returns false without a message, and the close handler is not called.
            if (servicePlanOptionEditPage1.IControl != null && servicePlanOptionEditPage1.IsCodesLoaded)
            {
                try
                {
                    servicePlanOptionEditPage1.IControl.Save(this.SelectedServicePlanOption.Identity);
                }
                catch
                {
                    return false;
                }
            }

            // The handler receives the owner group's identity and true, and is called only after
            // every earlier step has succeeded.
            if (_closeHandler != null)
            {
                _closeHandler(this.SelectedServicePlanOption.OwnerServicePlanOptionGroup.Identity, true);
            }
            return true;
        }

        private void btCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without saving; anything already stored by Apply remains stored.
            this.Close();
        }
    }
}
