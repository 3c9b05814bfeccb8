/*
 * Edits an existing service plan or creates a new one inside the application's MDI parent, using
 * an embedded ServicePlanEditPage and OK, Cancel and Apply buttons. The static ShowCreateNew and
 * ShowEdit methods build the form and load the active plan features into the feature rows bound to
 * the page. They also load a commission reconciliation manager by reflection and hook its
 * StartSearch and OnSave methods to this form's filter events. When the form loads, it starts a
 * commission code search and checks whether the plan group is locked. Save sends the page's edits
 * to ServicePlanDictionary, then saves the plan codes and changed feature rows, and then calls the
 * close handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ValnoLia.Contract.ComissionReconciliation;

using BusinessBase;
using WirelessClient;
using MelreVex.Wireless.Business2.ServicePlanManagements;
using MelreVex.Wireless.Service;
using wscommon;
namespace MelreVex.Wireless.UIP.ServicePlanManagements {
	public class ServicePlanEditForm : WirelessBaseForm, IComissionReconciliationFilter {
		/// <summary>
		/// Permission signature read by CheckPermissions; OK and Apply stay enabled only when it
		/// has Full access.
		/// </summary>
		public const string signatureModifyServicePlan = "M008A005S001F005";

		private System.Windows.Forms.Panel panel1;
		private Infragistics.Win.Misc.UltraButton btOK;
		private Infragistics.Win.Misc.UltraButton btCancel;
		private Infragistics.Win.Misc.UltraButton btApply;
		private ServicePlanEditPage servicePlanEditPage1;

		/// <summary>
		/// Service client taken from the current session in the constructor and used only by
		/// CheckIsLocked for the group restriction lookup.
		/// </summary>
		private readonly DaldeNo.Api.WirelessSvcClient<MelreVex.Wireless.Service.Facade.Interfaces.IExternalApiService> _svcClient;

		private System.ComponentModel.Container components;

		/// <summary>
		/// Feature rows bound to the page's feature grid, one row for each plan feature; Save sends
		/// only the rows that changed.
		/// </summary>
		private FLCollection _servicePlanFeaturesCollection = new FLCollection(typeof(MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures));
		/// <summary>
		/// Active plan features loaded from the server, used to build a placeholder row for each
		/// feature the plan does not yet have.
		/// </summary>
		private FLCollection _activePlanFeatures = new FLCollection(typeof(MelreVex.Wireless.Business.Entities.Product.PlanFeature));

		/// <summary>
		/// Private, so instances come only from ShowCreateNew or ShowEdit, which fill the plan and
		/// features before showing the form.
		/// </summary>
		private ServicePlanEditForm() {
			_svcClient = (Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<MelreVex.Wireless.Service.Facade.Interfaces.IExternalApiService>());
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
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

		private bool _isLocked;
		/// <summary>
		/// Runs from both the form Load and the page Load; a null service result leaves the current
		/// lock state and the page unchanged.
		/// </summary>
		private void CheckIsLocked()
		{
			// Plan groups without a central QUAVONIX id are never restricted, so no lookup is made and
			// the form stays editable.
			if (string.IsNullOrWhiteSpace(SelectedServicePlan.OwnerServicePlanGroup.B2Bid))
				return;

			var serviceplangroup = new List<string> { SelectedServicePlan.OwnerServicePlanGroup.B2Bid };

			var result =
				_svcClient.ServiceOperation(s => s.MasterDataServicePlanGroupRestrictionsDetails(serviceplangroup, Wireless.Client.WirelessSystemDomain.CurrentWirelessDomain.SessionManager.OLRIdentity,
					ApplicationClient.Instance.MyPermissionManager.DEFAULT_STORE, Wireless.Client.Config.CRRN), null);

			if (result == null)
				return;

			// Only the first item is read because one group id is sent; access level id 0 locks
			// the page and any other id unlocks it.
			_isLocked = result.ItemsAccessLevel[0].AccessLevel.AccessLevelId == 0;
			servicePlanEditPage1.SetLocked(_isLocked);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ServicePlanEditForm));
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btApply = new Infragistics.Win.Misc.UltraButton();
			this.btCancel = new Infragistics.Win.Misc.UltraButton();
			this.btOK = new Infragistics.Win.Misc.UltraButton();
			this.servicePlanEditPage1 = new global::MelreVex.Wireless.UIP.ServicePlanManagements.ServicePlanEditPage();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btApply);
			this.panel1.Controls.Add(this.btCancel);
			this.panel1.Controls.Add(this.btOK);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 364);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(874, 40);
			this.panel1.TabIndex = 0;
			// 
			// btApply
			// 
			this.btApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
			this.btApply.Appearance = appearance1;
			this.btApply.Location = new System.Drawing.Point(792, 8);
			this.btApply.Name = "btApply";
			this.btApply.Size = new System.Drawing.Size(75, 24);
			this.btApply.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btApply.TabIndex = 2;
			this.btApply.Text = "Apply";
			this.btApply.Click += new System.EventHandler(this.btApply_Click);
			// 
			// btCancel
			// 
			this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance2.Image = ((object)(resources.GetObject("appearance2.Image")));
			this.btCancel.Appearance = appearance2;
			this.btCancel.Location = new System.Drawing.Point(712, 8);
			this.btCancel.Name = "btCancel";
			this.btCancel.Size = new System.Drawing.Size(75, 24);
			this.btCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btCancel.TabIndex = 1;
			this.btCancel.Text = "Cancel";
			this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
			// 
			// btOK
			// 
			this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			appearance3.Image = ((object)(resources.GetObject("appearance3.Image")));
			this.btOK.Appearance = appearance3;
			this.btOK.Location = new System.Drawing.Point(632, 8);
			this.btOK.Name = "btOK";
			this.btOK.Size = new System.Drawing.Size(75, 24);
			this.btOK.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.btOK.TabIndex = 0;
			this.btOK.Text = "OK";
			this.btOK.Click += new System.EventHandler(this.btOK_Click);
			// 
			// servicePlanEditPage1
			// 
			this.servicePlanEditPage1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.servicePlanEditPage1.Location = new System.Drawing.Point(0, 0);
			this.servicePlanEditPage1.Name = "servicePlanEditPage1";
			this.servicePlanEditPage1.SelectedServicePlan = null;
			this.servicePlanEditPage1.Size = new System.Drawing.Size(874, 364);
			this.servicePlanEditPage1.TabIndex = 1;
			this.servicePlanEditPage1.Load += new System.EventHandler(this.servicePlanEditPage1_Load);
			// 
			// ServicePlanEditForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(550, 424);
			this.Controls.Add(this.servicePlanEditPage1);
			this.Controls.Add(this.panel1);
			this.MinimumSize = new System.Drawing.Size(558, 438);
			this.Name = "ServicePlanEditForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Service Plan";
			this.Load += new System.EventHandler(this.OnLoad);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnLoad(object sender, System.EventArgs e)
		{
			CheckIsLocked();
		}

		/// <summary>
		/// Called after every successful Save with the owning group's identity and true.
		/// </summary>
		private ServiceWindowClosingHandler _closeHandler;
		private ServicePlan _selectedServicePlan;
		private CRModify _modify;
		private CRStartSearch _startSearch;
		/// <summary>
		/// Needs _startSearch to be wired already; both Show methods attach it before calling Show,
		/// which raises this Load.
		/// </summary>
		private void servicePlanEditPage1_Load(object sender, EventArgs e)
		{
			_startSearch(new ComissionReconciliationCodesFilter(SelectedServicePlan.Identity));
			CheckIsLocked();
		}

		private FLCollection ServicePlanFeaturesCollection {
			get { return _servicePlanFeaturesCollection; }
		}

		/// <summary>
		/// The Specified flags are cleared so the new plan starts with no airtime, dates or fee
		/// set. Each active feature becomes an unchecked row with rate 0. Rows have no
		/// ServicePlanID yet; Save fills it in after the plan is created.
		/// </summary>
		private void CreateNew(ServicePlanGroup group, ServiceWindowClosingHandler closeHandler) {
			ServicePlan plan = new ServicePlan(group);
			plan.AirtimeMinutesSpecified = false;
			plan.EndDateSpecified = false;
			plan.StartDateSpecified = false;
			plan.MonthlyFeeSpecified = false;
			_closeHandler = closeHandler;
			SelectedServicePlan = plan;
			ServiceMessage query = new ServiceMessage();
			MelreVex.Wireless.Business.Entities.Product.PlanFeature activePF = new MelreVex.Wireless.Business.Entities.Product.PlanFeature();
			activePF.IsActive = true;
            query.AddQuery("PlanFeatures", activePF);
            // GetItems returns a new message, which replaces query before PlanFeatures is read
            // from it.
            query = MelreVex.Wireless.Client.TransportFacade.GetItems(query, null);
            _activePlanFeatures.Merge((FLCollection)query.GetValue("PlanFeatures"));
            foreach (MelreVex.Wireless.Business.Entities.Product.PlanFeature pf in _activePlanFeatures) {
                MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures plif = new MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures();
                plif.IsChecked = false;
                plif.PFeatureID = pf.ID;
                plif.PFeatureName = pf.Name;
                plif.Rate = 0;
                _servicePlanFeaturesCollection.Add(plif);
            }
            servicePlanEditPage1.PlanFeaturesDataSource = _servicePlanFeaturesCollection;
        }

		private void CheckPermissions()
		{
			// A chained assignment sets both buttons from the same permission check.
			btApply.Enabled = btOK.Enabled = (WirelessClient.ApplicationClient.ItemPermission(signatureModifyServicePlan) == Accessible.Full);
			servicePlanEditPage1.CheckPermissions();
		}

		/// <summary>
		/// Throws when the group id is unknown, before anything is shown.
		/// </summary>
		public static void ShowCreateNew(Form ownerForm, int groupID, ServiceWindowClosingHandler closeHandler) {
			ServicePlanEditForm item = new ServicePlanEditForm();
			item.MdiParent = ApplicationClient.Instance;
			ServicePlanGroup group = ServicePlanGroupDictionary.GetGroupByID(groupID);
			if (group == null)
				throw new Exception(String.Format("Service Plan Group (ID: {0}) not found.", groupID));
			item.CreateNew(group, closeHandler);
			var form = item as IComissionReconciliationFilter;
			// The manager type is resolved by name at runtime and built with this form as its
			// filter. Its StartSearch and OnSave methods are then bound as delegates to the form's
			// events.
			var type = Type.GetType("ValnoLia.Client.ComissionReconciliation.ComissionReconciliationCodesManager, Enterprise");
			var obj = Activator.CreateInstance(type, new object[] { form });
			form.OnStartSearch += Delegate.CreateDelegate(typeof(CRStartSearch), obj, type.GetMethod("StartSearch")) as CRStartSearch;
			form.OnModify += Delegate.CreateDelegate(typeof(CRModify), obj, type.GetMethod("OnSave")) as CRModify;
			// Show raises the page Load, which calls the StartSearch handler wired just above.
			item.Show();
		}

		/// <summary>
		/// Loads the plan's saved feature rows and the active features in one request, then adds a
		/// row for each active feature that has no saved row. For example, with saved rows for
		/// features 3 and 7 and active features 3, 5 and 7, one unchecked row with rate 0 is added
		/// for feature 5.
		/// </summary>
		public static void ShowEdit(Form ownerForm, int servicePlanID, ServiceWindowClosingHandler closeHandler) {
			ServicePlanEditForm item = new ServicePlanEditForm();
			item.MdiParent = ApplicationClient.Instance;
			item.SelectedServicePlan = ServicePlanDictionary.GetServicePlanByID(servicePlanID, true);
			item._closeHandler = closeHandler;
			ServiceMessage query = new ServiceMessage();
			MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures plif = new MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures();
			plif.ServicePlanID = servicePlanID;
			query.AddQuery("ServicePlanFeatures", plif);
			MelreVex.Wireless.Business.Entities.Product.PlanFeature activePF = new MelreVex.Wireless.Business.Entities.Product.PlanFeature();
			activePF.IsActive = true;
            query.AddQuery("PlanFeatures", activePF);
            query = MelreVex.Wireless.Client.TransportFacade.GetItems(query, null);
            item._servicePlanFeaturesCollection.Merge((FLCollection)query.GetValue("ServicePlanFeatures"));
            item._activePlanFeatures.Merge((FLCollection)query.GetValue("PlanFeatures"));
            bool FindOut = false;
            foreach (MelreVex.Wireless.Business.Entities.Product.PlanFeature pf in item._activePlanFeatures) {
                FindOut = false;
                // Linear search through the saved rows for each active feature; the flag is reset
                // per feature.
                foreach (MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures planfeatures in item._servicePlanFeaturesCollection) {
                    if (pf.ID == planfeatures.PFeatureID) {
                        FindOut = true;
                        break;
                    }
                }
                if (!FindOut) {
                    MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures newItem = new MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures();
                    newItem.IsChecked = false;
                    newItem.PFeatureID = pf.ID;
                    newItem.PFeatureName = pf.Name;
                    newItem.Rate = 0;
                    // Unlike CreateNew, the plan id is known here, so the new rows are linked to
                    // it at once.
                    newItem.ServicePlanID = servicePlanID;
                    item._servicePlanFeaturesCollection.Add(newItem);
                }
            }
            item.servicePlanEditPage1.PlanFeaturesDataSource = item._servicePlanFeaturesCollection;
            var form = item as IComissionReconciliationFilter;
			var type = Type.GetType("ValnoLia.Client.ComissionReconciliation.ComissionReconciliationCodesManager, Enterprise");
			var obj = Activator.CreateInstance(type, new object[] { form });
			form.OnStartSearch += Delegate.CreateDelegate(typeof(CRStartSearch), obj, type.GetMethod("StartSearch")) as CRStartSearch;
			form.OnModify += Delegate.CreateDelegate(typeof(CRModify), obj, type.GetMethod("OnSave")) as CRModify;

			// Permissions and catalog restrictions are applied to the page before it is shown.
			item.CheckPermissions();
			item.servicePlanEditPage1.CheckProductCatalogRestrictions();
			item.Show();
		}
		/// <summary>
		/// Setting this also pushes the plan into the embedded page.
		/// </summary>
		public ServicePlan SelectedServicePlan {
			get { return _selectedServicePlan; }
			set {
				_selectedServicePlan = value;
				OnSelectedServicePlanChanged();
			}
		}
		private void OnSelectedServicePlanChanged() {
			servicePlanEditPage1.SelectedServicePlan = SelectedServicePlan;
			try {
				// Sorts the second tree level ascending; any exception is ignored so the plan
				// still displays.
				servicePlanEditPage1.servicePlanPlanOptionPage1.objectTreeExplorer1.ultraTree1.NodeLevelOverrides[1].Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
			}
			catch {}
		}
		private void btOK_Click(object sender, System.EventArgs e) {
			if (Save()) Close();
		}
		private void btApply_Click(object sender, System.EventArgs e) {
			Save();
		}
		/// <summary>
		/// Returns false and keeps the form open on any validation or service failure, so OK closes
		/// the form only after a full save. The monthly fee is read before EndEdit so it can be put
		/// back if the update fails.
		/// </summary>
		private bool Save() {
			ServicePlan tmpServicePlan = null;
			ComissionValue[] tmpComissionValues = null;
			ServicePlanCode[] tmpCodes = null;

			decimal prevMonthlyFee = SelectedServicePlan.MonthlyFee;

			servicePlanEditPage1.EndEdit();

			// Account categories are required only for the carrier with reference
			// BILLPAYMENT_C30IPH; for other carriers, a false result here is ignored.
			if (!servicePlanEditPage1.SaveAccCategories() && SelectedServicePlan.OwnerServicePlanGroup.OwnerCarrier.ReferenceNumber == "BILLPAYMENT_C30IPH")
			{
				MessageBox.Show("Account Category can not be empty!", Wireless.Client.ResManager.DefaultMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}
			if (!servicePlanEditPage1.Save(out tmpServicePlan, out tmpComissionValues)) 
				return false;
			ServicePlanAvailableMarketCollection availableMarkets = servicePlanEditPage1.GetLastAvailableMarkets();
			
			// An identity of zero or less marks a plan that has not been created yet.
			if (tmpServicePlan.Identity <= 0) {
				try {
					// tmpCodes is still null at this point; the plan codes are saved separately
					// after the create or update.
					ServicePlanDictionary.CreateNew(tmpServicePlan, tmpComissionValues, tmpCodes, availableMarkets);
				} catch (Exception ex) {
					MessageBox.Show(ex.Message);	
					return false;
				}

				// Gives every feature row the newly generated plan id, so the change set saved
				// below points at the created plan.
				foreach (MelreVex.Wireless.Contract.ServicePlanManagements.ServicePlanFeatures plif in (FLCollection)servicePlanEditPage1.PlanFeaturesDataSource)
					plif.ServicePlanID = tmpServicePlan.Identity;

				// Runs again now that the plan has an identity.
				servicePlanEditPage1.SaveAccCategories();
				
				// Adds the new plan to its group's in-memory plan list.
				tmpServicePlan.OwnerServicePlanGroup.GroupServicePlans.ServicePlans.Add(tmpServicePlan);
			} else {
				try {
					ServicePlanDictionary.Update(tmpServicePlan, tmpComissionValues, tmpCodes, availableMarkets);
				} catch (Exception ex) {
					// Restores the fee read before EndEdit on the selected plan, then reports the
					// error.
					SelectedServicePlan.MonthlyFee = prevMonthlyFee;
					MessageBox.Show(ex.Message);	
					return false;
				}
			}
			// The codes returned here replace the plan's PlanCodes.
			servicePlanEditPage1.SavePlanCodes(SelectedServicePlan, out tmpCodes);
			SelectedServicePlan.PlanCodes = tmpCodes;

			// A null result means no feature row changed, so no save request is sent.
			FLCollection changedCollection = ((FLCollection)servicePlanEditPage1.PlanFeaturesDataSource).GetChanges();
			if (changedCollection != null) {
				ServiceMessage changesMessage = new ServiceMessage();
				changesMessage.AddQuery("FeatureChanges", changedCollection);
				MelreVex.Wireless.Client.TransportFacade.Save(changesMessage);
			}

			if (_closeHandler != null)
				_closeHandler(SelectedServicePlan.OwnerServicePlanGroup.Identity, true);
			return true;
		}

		private void btCancel_Click(object sender, System.EventArgs e) {
			Close();
		}
		#region IComissionReconciliationFilter Members

		/// <summary>
		/// The reconciliation manager pushes the code schema through this setter into the page.
		/// </summary>
		ComissionReconciliationCodesSchema IComissionReconciliationFilter.DataSource
		{
		    set { servicePlanEditPage1.ComissionReconciliationCodesSchema = value; }
		}

		/// <summary>
		/// The explicit accessors keep the handlers in private delegate fields; _startSearch is
		/// called from the page Load.
		/// </summary>
		event CRModify IComissionReconciliationFilter.OnModify {
			add { _modify = (CRModify)Delegate.Combine(_modify, value); }
			remove { _modify = (CRModify)Delegate.Remove(_modify, value); }
		}
		event CRStartSearch IComissionReconciliationFilter.OnStartSearch {
			add { _startSearch = (CRStartSearch)Delegate.Combine(_startSearch, value); }
			remove { _startSearch = (CRStartSearch)Delegate.Remove(_startSearch, value); }
		}
		#endregion
	}
}
