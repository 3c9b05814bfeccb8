/*
 * Clears the coupon editor's data links and resource markup, holds its coupon type and driving
 * mode, and answers its help button with a warning box. Cleanup works in a fixed order: item
 * sources are emptied first, then bindings are cleared on each combo box and on the editor itself.
 */
namespace ValnoLia.Client.Coupons.UI {
    using ValnoLia.Contract.Coupons;
    using ValnoLia.Contract.BusinessGroups;
    using MelreVex.Wireless.Client;
    using ValnoLia.Wireless.Toolkit;
    using System.Windows;
    using System.Windows.Data;
    using ValnoLia.Contract.PhoneChooser;
    using System.Windows.Forms;
    using System.Windows.Controls;

    public partial class CouponEditor {
        public void Cleanup() {
            this.cmbCarriers.ItemsSource = null;
            this.cmbContractTypes.ItemsSource = null;
            this.cmbContractTerms.ItemsSource = null;
            this.cmbPlans.ItemsSource = null;
            this.cmbPlanOptions.ItemsSource = null;
            this.cmbCarriersDiscounted.ItemsSource = null;
            this.cmbContractTypesDiscounted.ItemsSource = null;
            this.cmbContractTermsDiscounted.ItemsSource = null;
            this.cmbDepCatManData.ItemsSource = null;
            // The locations box takes its data through LocationsSource rather than ItemsSource,
            // and it is the only control disposed here, after its source is cleared.
            this.cmbLocations.LocationsSource = null;
            this.cmbLocations.Dispose();
            this.cmbProductData.ItemsSource = null;

            // Each control named above is also cleared of bindings, so no binding stays attached
            // to them.
            BindingOperations.ClearAllBindings(this.cmbCarriers);
            BindingOperations.ClearAllBindings(this.cmbContractTypes);
            BindingOperations.ClearAllBindings(this.cmbContractTerms);
            BindingOperations.ClearAllBindings(this.cmbPlans);
            BindingOperations.ClearAllBindings(this.cmbPlanOptions);
            BindingOperations.ClearAllBindings(this.cmbDepCatManData);
            BindingOperations.ClearAllBindings(this.cmbLocations);
            BindingOperations.ClearAllBindings(this.cmbProductData);
            BindingOperations.ClearAllBindings(this.cmbCarriersDiscounted);
            BindingOperations.ClearAllBindings(this.cmbContractTypesDiscounted);
            BindingOperations.ClearAllBindings(this.cmbContractTermsDiscounted);
            // This removes bindings set on the editor itself, not just on its child controls.
            BindingOperations.ClearAllBindings(this);

            // Calls CleanupInactiveExtensions on the toolkit's ResxExtension markup manager with
            // true.
            ValnoLia.Wireless.Toolkit.ResxExtension.MarkupManager.CleanupInactiveExtensions(true);
            ResxExtension.MarkupManager.CleanupInactiveExtensions(true);
        }

        /// <summary>
        /// Both properties are internal auto-properties with no checks, so they are readable and
        /// settable only within this assembly.
        /// </summary>
        internal ChoosedCouponType CouponType { get; set; }

        internal CouponDrivenBy DrivenBy { get; set; }

        private void btnHelp_Click(object sender, RoutedEventArgs e) {
            // The WinForms message box takes the application's main form as owner and uses the
            // shared default caption and a warning icon.
            System.Windows.Forms.MessageBox.Show(
                WirelessClient.ApplicationClient.ApplicationMainForm,
                "Not Implemented",
                MelreVex.Wireless.Client.ResManager.DefaultMessageCaption,
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
        }
    }
}
