/*
 * A WPF panel for finding and managing coupons. Its constructor fills the filter combo boxes from
 * local datasets, a request/response call and several services. A search builds a one-row filter
 * dataset and runs the coupon service's Load on a background delegate; CallbackMethod receives the
 * result, and UpdateUI formats the discount text and rebinds the grid through the Dispatcher. The
 * New, Edit, Copy, Preview and Delete handlers check a permission, fetch the selected coupon by ID
 * and open WinForms windows that host WPF editors. A saved edit updates its grid row in place,
 * while a saved new coupon or copy sets _lastSKU and runs a fresh search that reselects it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Markup;

using WW.Common.Data;
using MelreVex.Wireless.Client;
using WirelessClient;
using System.Windows.Input;
using System.Windows.Forms;
using System.Data;
using System.Windows.Media;
using ValnoLia.Wireless.Toolkit;

using ValnoLia.Contract.Coupons;
using DaldeNo.Api;
using ValnoLia.Client.Coupons.Competitors;

namespace ValnoLia.Client.Coupons.UI
{
    /// <summary>
    /// Interaction logic for CouponManager.xaml
    /// </summary>
    public partial class CouponManager : System.Windows.Controls.UserControl
    {
        #region Variables
            #region Private Variables
            /// <summary>
            /// The coupon service client, fetched once at the end of the constructor. Edit, Delete,
            /// Preview and Copy return silently when it is null. doSearch calls it directly and
            /// catches whatever that call throws.
            /// </summary>
            WirelessSvcClient<ICouponService> service;
            /// <summary>
            /// Matches doSearch's signature, so btnSearch_Click can start the search with
            /// BeginInvoke. CallbackMethod then gets the delegate back from the async result and
            /// calls EndInvoke to obtain the returned dataset.
            /// </summary>
            private delegate CouponDataSet AsyncMethodHandler(CouponDataSet ds);
            /// <summary>
            /// Non-null exactly while a field chooser window is open. btnShowFieldChooser_Click
            /// will not open a second one while it is set, and the window's FormClosed handler sets
            /// it back to null.
            /// </summary>
            private Form fieldchooserform;
            /// <summary>
            /// SKU of a coupon that was just created or copied and is waiting to be selected. An
            /// editor's close handler sets it before it starts a new search. UpdateUI selects the
            /// row with that SKU and then empties the field, so it affects one result only.
            /// </summary>
            private string _lastSKU = string.Empty;
            #endregion
        #endregion
        #region Constructors
        internal CouponManager()
        {
            // InitializeComponent has to run first, because every loader below writes to named
            // controls that the XAML creates.
            InitializeComponent();
            // Fills the department or category list to match whatever index the product criteria
            // combo starts with.
            loadDCPList();
            loadManufacturers();
            loadUserGroups();
            loadCarriers();
            // The coupon service is fetched after the loaders. None of them uses it: they reach
            // their data through ApplicationClient, the communication manager or service clients
            // of their own.
            service = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ICouponService>();

        }
        #endregion
        #region Event Handlers
        private void ToolBar_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The overflow grid is a named part of the toolbar template, and collapsing it hides
            // the overflow arrow. If the template has no part by that name, the toolbar is left
            // unchanged.
            System.Windows.Controls.ToolBar toolBar = sender as System.Windows.Controls.ToolBar;
            System.Windows.FrameworkElement overflowGrid = toolBar.Template.FindName("OverflowGrid", toolBar) as System.Windows.FrameworkElement;

            if (overflowGrid != null) 
            { 
                overflowGrid.Visibility = System.Windows.Visibility.Collapsed; 
            }
        }
        /// <summary>
        /// New and Copy both make a coupon, under the same permission (M008F001F001); a user
        /// without it, or with read-only access, is told so.
        /// </summary>
        private bool IsNewCouponAllowed()
        {
            // Only NoAccessAllowed and ReadOnlyAllowed refuse; any other permission value lets the
            // caller continue. Both refusals show an error box owned by the application's main
            // form and return false before any dialog or service call.
            wscommon.Accessible ac = WirelessClient.ApplicationClient.ItemPermission("M008F001F001");
            if (wscommon.Accessible.NoAccessAllowed == ac) 
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                    ResManager.GetString(ResourceMessage.GE_NoAccessAllowed),
                    ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            if (wscommon.Accessible.ReadOnlyAllowed == ac) 
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                    ResManager.GetString(ResourceMessage.GE_ReadOnlyAccessAllowed),
                    ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        private void btnNew_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The coupon type and what drives it are picked first in a small modal chooser. The
            // editor opens only if that chooser was not cancelled.
            if (!IsNewCouponAllowed()) return;

            Form frm = new Form();
            // The WPF chooser is hosted in a plain WinForms dialog through an ElementHost that is
            // docked to fill the whole client area.
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            ChooseDiscountTypeForm cdtf = new ChooseDiscountTypeForm(frm);
            frm.SuspendLayout();
            // 
            // elementHost
            // 
            host.Dock = System.Windows.Forms.DockStyle.Fill;
            host.Location = new System.Drawing.Point(0, 0);
            host.Name = "elementHost";
            host.TabIndex = 0;
            // Associate the Avalon user control with the host control.
            host.Child = cdtf;
            //
            // ChooseDiscountTypeForm
            //
            frm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            frm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // MinimumSize measures the whole window including its frame, while ClientSize excludes
            // it. That is why the minimum is wider than the 350 by 200 client area.
            frm.MinimumSize = new System.Drawing.Size(368, 200);
            frm.ClientSize = new System.Drawing.Size(350, 200);
            frm.Controls.Add(host);
            frm.Name = "ChooseDiscountTypeForm";
            frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            frm.ShowInTaskbar = false;
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            frm.Text = global::ValnoLia.Client.Coupons.Properties.Resources.CDTF_Title;
            frm.Controls.SetChildIndex(host, 0);
            frm.ResumeLayout(false);

            // ShowDialog blocks until the chooser closes. A form shown this way is not disposed
            // when it closes, hence the explicit Dispose straight afterwards.
            DialogResult dr = frm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
            frm.Dispose();
            // Only Cancel stops here. Any other result goes on to the editor with the CouponType
            // and DrivenBy values the chooser holds.
            if (DialogResult.Cancel == dr) return;


            // This overload of doEditCoupon takes a type and a driver and opens an empty editor
            // for a brand-new coupon.
            doEditCoupon(cdtf.CouponType, cdtf.DrivenBy);
        }

        private void btnEdit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // SelectedIndex is -1 when no row is selected. The user then gets the none-selected
            // message before any permission is checked.
            if (-1 == dgCoupons.SelectedIndex)
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ResManager.GetString(ResourceMessage.GE_NoneSelected),
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Edit checks a permission string of its own, different from the one in
            // IsNewCouponAllowed. Unlike there, these refusal boxes use the default buttons and no
            // icon.
            wscommon.Accessible ac = WirelessClient.ApplicationClient.ItemPermission("M008F001F002");
            if (wscommon.Accessible.NoAccessAllowed == ac)
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                       ResManager.GetString(ResourceMessage.GE_NoAccessAllowed),
                                                       ResManager.DefaultMessageCaption);
                return;
            }

            if (wscommon.Accessible.ReadOnlyAllowed == ac) 
            { 
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                       ResManager.GetString(ResourceMessage.GE_ReadOnlyAccessAllowed),
                                                       ResManager.DefaultMessageCaption); 
                return; 
            }
            if (null == service) 
            {
                return;
            }
            // Grid items are DataRowViews over the CouponsResult table that UpdateUI binds.
            // Anything else, or a row from another table, ends the handler without a message.
            DataRowView drv = dgCoupons.SelectedItem as DataRowView;
            if (null == drv) return;
            CouponDataSet.CouponsResultRow resrow = drv.Row as CouponDataSet.CouponsResultRow;
            if (null == resrow) return;

            try
            {
                // The coupon is fetched fresh by ID with false as the second argument, while
                // Preview passes true. Only the first CouponResult row is read: Code 0 means
                // success, and any other code shows that row's Message. An empty CouponResult
                // table, or an empty Coupon table, does nothing at all.
                CouponDataSet ds = service.ServiceOperation<CouponDataSet>(o => o.Get(resrow.ID, false), null);
                
                if (0 < ds.CouponResult.Count)
                {
                    int index = dgCoupons.SelectedIndex;
                    CouponDataSet.CouponResultRow crr = ds.CouponResult[0];
                    if (0 == crr.Code)
                    {
                        if (0 < ds.Coupon.Count)
                        {
                            CouponDataSet.CouponRow cr = ds.Coupon[0];

                            // A coupon whose Source is COUPONAPI may be edited only by the account
                            // named B2BSUPPORT. Both sides are uppercased first, so "CouponApi" or
                            // "b2bsupport" match as well. Any other user gets an information box
                            // and no editor.
                            if (cr.Source.ToUpper() == "COUPONAPI" && WirelessSystemDomain.CurrentWirelessDomain.SessionManager.User.AccountName.ToUpper() != "B2BSUPPORT")
                            {
                                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm, global::ValnoLia.Client.Coupons.Properties.Resources.CMF_CouponApiEditDecline,
                                                                    ResManager.DefaultMessageCaption,
                                                                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                                return;
                            }
                            // Passing drv lets the editor's close handler find the grid row it
                            // must refresh when the edit is saved.
                            doEditCoupon(cr, drv);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                        crr.Message,
                                                        ResManager.DefaultMessageCaption,
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                // The catch blocks go from the most specific type down to System.Exception. Each
                // one logs the exception and shows its Message, so a failed fetch ends in an error
                // box rather than escaping the click handler.
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqle);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqle.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.Exceptions.SQLWirelessException sqlwe)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqlwe);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqlwe.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.WirelessException wie)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(wie);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                wie.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ex.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void dgCoupons_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Walks up from the clicked element to its DataGridRow. A double click on a header or
            // on the empty space below the rows has no such parent and is ignored.
            DataGridRow dgRow = UIHelper.TryFindParent<DataGridRow>((System.Windows.DependencyObject)e.OriginalSource);
            if (null == dgRow) return;
            // The MouseButtonEventArgs is passed on as the RoutedEventArgs that btnEdit_Click
            // expects. A double click therefore goes through the same selection, permission and
            // COUPONAPI checks as the Edit button.
            btnEdit_Click(sender, e);
            // Marking the event handled stops the double click from bubbling further up the
            // element tree.
            e.Handled = true;
        }
        private void btnDelete_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (-1 == dgCoupons.SelectedIndex)
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ResManager.GetString(ResourceMessage.GE_NoneSelected),
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Delete has a permission string of its own. It is checked after the selection check
            // but before the user is asked to confirm.
            wscommon.Accessible ac = WirelessClient.ApplicationClient.ItemPermission("M008F001F004");
            if (wscommon.Accessible.NoAccessAllowed == ac)
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                       ResManager.GetString(ResourceMessage.GE_NoAccessAllowed),
                                                       ResManager.DefaultMessageCaption);
                return;
            }

            if (wscommon.Accessible.ReadOnlyAllowed == ac) 
            { 
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                       ResManager.GetString(ResourceMessage.GE_ReadOnlyAccessAllowed),
                                                       ResManager.DefaultMessageCaption); 
                return; 
            }

            // Button2 makes No the default button, so pressing Enter on this question does not
            // delete anything.
            DialogResult dr = System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                global::ValnoLia.Client.Coupons.Properties.Resources.CMF_WantToDeleteRecord,
                ResManager.DefaultMessageCaption, 
                System.Windows.Forms.MessageBoxButtons.YesNo, 
                System.Windows.Forms.MessageBoxIcon.Question,
                System.Windows.Forms.MessageBoxDefaultButton.Button2);

            // A YesNo box can only return Yes or No, so every answer other than No goes on to the
            // delete.
            if (DialogResult.No == dr) return;

            if (null == service) 
            {
                return;
            }
            DataRowView drv = dgCoupons.SelectedItem as DataRowView;
            if (null == drv) return;
            CouponDataSet.CouponsResultRow resrow = drv.Row as CouponDataSet.CouponsResultRow;
            if (null == resrow) return;

            try
            {
                // Only the coupon ID is sent. The local row is removed only when the first
                // CouponResult row reports Code 0.
                CouponDataSet ds =
                    service.ServiceOperation<CouponDataSet>(o => o.Delete(resrow.ID), null);
                if (0 < ds.CouponResult.Count)
                {
                    // The selected position is saved before the row is removed, so the selection
                    // can stay at the same place in the list afterwards.
                    int index = dgCoupons.SelectedIndex;

                    CouponDataSet.CouponResultRow crr = ds.CouponResult[0];
                    if (0 == crr.Code)
                    {
                        System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                        global::ValnoLia.Client.Coupons.Properties.Resources.CMF_CouponWasDeleted,
                                                        ResManager.DefaultMessageCaption,
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        // Once deleted, the row drops out of the table's default view and so out
                        // of the grid. UpdateLayout lets the grid catch up before Items.Count is
                        // read below.
                        resrow.Delete();
                        dgCoupons.UpdateLayout();
                        // For example, with 5 rows and index 2 deleted, 4 rows remain and index 2,
                        // the former fourth row, is selected. If the last row, index 4, is
                        // deleted, 4 rows remain; the index then equals Count, so index 3 is
                        // selected. An emptied grid gets no selection.
                        if (0 < dgCoupons.Items.Count)
                        {
                            if (index <= (dgCoupons.Items.Count - 1))
                            {
                                dgCoupons.SelectedIndex = index;
                            }
                            else if (index == dgCoupons.Items.Count)
                            {
                                dgCoupons.SelectedIndex = dgCoupons.Items.Count - 1;
                            }
                        }
                    }
                    else
                    {
                        // A non-zero code shows the service's message with an information icon.
                        // The Edit, Preview and Copy handlers use an error icon for the same case.
                        System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                        crr.Message,
                                                        ResManager.DefaultMessageCaption,
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqle);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqle.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.Exceptions.SQLWirelessException sqlwe)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqlwe);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqlwe.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.WirelessException wie)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(wie);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                wie.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ex.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void btnPreview_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (-1 == dgCoupons.SelectedIndex)
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ResManager.GetString(ResourceMessage.GE_NoneSelected),
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Preview is guarded by the same permission string as Edit. A user with only read-only
            // access to it is therefore refused a preview too.
            wscommon.Accessible ac = WirelessClient.ApplicationClient.ItemPermission("M008F001F002");
            if (wscommon.Accessible.NoAccessAllowed == ac)
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                       ResManager.GetString(ResourceMessage.GE_NoAccessAllowed),
                                                       ResManager.DefaultMessageCaption);
                return;
            }

            if (wscommon.Accessible.ReadOnlyAllowed == ac) 
            { 
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                       ResManager.GetString(ResourceMessage.GE_ReadOnlyAccessAllowed),
                                                       ResManager.DefaultMessageCaption); 
                return; 
            }
            if (null == service) 
            {
                return;
            }
            DataRowView drv = dgCoupons.SelectedItem as DataRowView;
            if (null == drv) return;
            CouponDataSet.CouponsResultRow resrow = drv.Row as CouponDataSet.CouponsResultRow;
            if (null == resrow) return;

            try
            {
                // The same fetch as Edit, but with true as the second argument. The resulting
                // CouponRow goes to a read-only preview rather than the editor.
                CouponDataSet ds = service.ServiceOperation<CouponDataSet>(o => o.Get(resrow.ID, true), null);
               
                if (0 < ds.CouponResult.Count)
                {
                    int index = dgCoupons.SelectedIndex;
                    CouponDataSet.CouponResultRow crr = ds.CouponResult[0];
                    if (0 == crr.Code)
                    {
                        if (0 < ds.Coupon.Count)
                        {
                            CouponDataSet.CouponRow cr = ds.Coupon[0];
                            // doPreviewCoupon shows a modal window, so this handler does not
                            // return until the preview is closed.
                            doPreviewCoupon(cr);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                        crr.Message,
                                                        ResManager.DefaultMessageCaption,
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqle);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqle.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.Exceptions.SQLWirelessException sqlwe)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqlwe);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqlwe.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.WirelessException wie)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(wie);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                wie.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ex.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void btnCopy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (-1 == dgCoupons.SelectedIndex)
            {
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ResManager.GetString(ResourceMessage.GE_NoneSelected),
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Copying counts as creating a coupon, so it goes through IsNewCouponAllowed after the
            // selection check instead of using Edit's permission.
            if (!IsNewCouponAllowed()) return;
            if (null == service)
            {
                return;
            }
            DataRowView drv = dgCoupons.SelectedItem as DataRowView;
            if (null == drv) return;
            CouponDataSet.CouponsResultRow resrow = drv.Row as CouponDataSet.CouponsResultRow;
            if (null == resrow) return;

            try
            {
                // Copy fetches with the same false argument as Edit but skips the COUPONAPI source
                // check, so any coupon the user can create can serve as a template.
                CouponDataSet ds = service.ServiceOperation<CouponDataSet>(o => o.Get(resrow.ID, false), null);
                
                if (0 < ds.CouponResult.Count)
                {
                    int index = dgCoupons.SelectedIndex;
                    CouponDataSet.CouponResultRow crr = ds.CouponResult[0];
                    if (0 == crr.Code)
                    {
                        if (0 < ds.Coupon.Count)
                        {
                            CouponDataSet.CouponRow cr = ds.Coupon[0];
                            // forClone opens the editor with the fetched coupon as its starting
                            // values. When that editor is saved, its close handler searches again
                            // and selects the copy's SKU; drv's row is left as it was.
                            doEditCoupon(cr, drv, true);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                                        crr.Message,
                                                        ResManager.DefaultMessageCaption,
                                                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqle);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqle.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.Exceptions.SQLWirelessException sqlwe)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqlwe);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqlwe.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.WirelessException wie)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(wie);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                wie.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ex.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        private void btnExport_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The export works on dgCoupons as it is shown, so it covers the current search
            // result.
            doExport();
        }

        private void btnCompManager_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            
            // The competitor list is opened through a static call and shares no state with this
            // panel.
            CompetitorWindow.ShowCompetitorList();
        }

        private void cmbProductCriteria_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs args)
        {
            // SelectionChanged can be raised while the XAML is still loading, before cmbDepCatData
            // has been created. The null check skips the reload in that case.
            if (null != cmbDepCatData)
            {
                loadDCPList();
            }
        }
        private void cmbCarriers_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The items are the ComboItems built by loadCarriers. ID 0 is the not-set entry placed
            // at the top of the list.
            ComboItem ci = (ComboItem)cmbCarriers.SelectedItem;
            if (null == ci) return;
            if (0 == ci.ID)
            {
                // With no carrier chosen, the four dependent lists get new empty lists, which also
                // drops their old selections. btnSearch_Click reads them only when a carrier after
                // index 0 is chosen.
                cmbContractTypes.ItemsSource = new ObservableComboItemList();
                cmbContractTerms.ItemsSource = new ObservableComboItemList();
                cmbPlans.ItemsSource = new ObservableComboItemList();
                cmbPlanOptions.ItemsSource = new ObservableComboItemList();
                return;
            }

            // The carrier's contract types, terms, plans and plan options all arrive in one
            // ServicePlansSchema from the phone chooser service. If the client is null, the four
            // lists keep their previous contents.
            WirelessSvcClient<ValnoLia.Contract.PhoneChooser.IPhoneChooserService> pcmChannel = WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Contract.PhoneChooser.IPhoneChooserService>();
            if (null == pcmChannel)
                return;
            
            ValnoLia.Contract.PhoneChooser.ServicePlansSchema cmpSchema =
                pcmChannel.ServiceOperation<ValnoLia.Contract.PhoneChooser.ServicePlansSchema>(o => o.GetAllowServicePlan(ci.ID), null);
            
            ObservableComboItemList contractTypes = new ObservableComboItemList();

            foreach (ValnoLia.Contract.PhoneChooser.ServicePlansSchema.ContractTypesRow ctRow in cmpSchema.ContractTypes)
            {
                contractTypes.Add(new ComboItem() { ID = ctRow.ID, Text = ctRow.Name, Tag = ctRow});
            }
            cmbContractTypes.ItemsSource = contractTypes;
            // Each rebuilt list is fully selected at once, so a new carrier starts with every
            // contract type, term, plan and option chosen.
            cmbContractTypes.SelectAll();

            ObservableComboItemList contractTerms = new ObservableComboItemList();

            foreach (ValnoLia.Contract.PhoneChooser.ServicePlansSchema.ContractTermsRow row in cmpSchema.ContractTerms)
            {
                contractTerms.Add(new ComboItem() { ID = row.ID, Text = row.Term, Tag = row });
            }
            cmbContractTerms.ItemsSource = contractTerms;
            cmbContractTerms.SelectAll();

            ObservableComboItemList servicePlan = new ObservableComboItemList();

            foreach (ValnoLia.Contract.PhoneChooser.ServicePlansSchema.ServicePlansRow row in cmpSchema.ServicePlans)
            {
                // Each plan shows its name with line breaks removed, followed by its monthly fee
                // in the current currency format, with a null fee shown as zero. For example,
                // "Basic\nPlan" with fee 39.99 becomes "BasicPlan( $39.99 )" under en-US, and with
                // no fee "BasicPlan( $0.00 )".
                servicePlan.Add(new ComboItem() { ID = row.ID, Text = string.Format("{0}( {1:C} )", row.ServicePlanName.Replace("\n", "").Replace("\r", ""), !row.IsMonthlyFeeNull() ? row.MonthlyFee : 0.0M), Tag = row });
            }
            cmbPlans.ItemsSource = servicePlan;
            cmbPlans.SelectAll();

            ObservableComboItemList planOptions = new ObservableComboItemList();

            foreach (ValnoLia.Contract.PhoneChooser.ServicePlansSchema.PlanOptionsRow row in cmpSchema.PlanOptions)
            {
                // Plan options use the same layout as plans, built from ShortName instead of
                // ServicePlanName.
                planOptions.Add(new ComboItem() { ID = row.ID, Text = string.Format("{0}( {1:C} )", row.ShortName.Replace("\n", "").Replace("\r", ""), !row.IsMonthlyFeeNull() ? row.MonthlyFee : 0.0M), Tag = row });
            }
            cmbPlanOptions.ItemsSource = planOptions;
            cmbPlanOptions.SelectAll();
        }

        private void btnSearch_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The criteria go into a fresh CouponDataSet as a single CouponsFilterRow. Any column
            // that is not assigned below stays null in that row.
            CouponDataSet ds = new CouponDataSet();
            CouponDataSet.CouponsFilterRow filterrow = ds.CouponsFilter.NewCouponsFilterRow();
            // An empty name box leaves Name unset instead of sending an empty string.
            if (!string.IsNullOrEmpty(txtName.Text))
            {
                filterrow.Name = txtName.Text;
            }
            filterrow.ActiveOnly = chkActiveOnly.IsChecked.Value;

            // The product criteria index decides which single column is filled. Index 0 fills
            // DepartmentIDs and index 1 fills CategoryIDs, both from cmbDepCatData; index 2 fills
            // ProductIDs from cmbProductData. A list sends "ALL" when everything is selected,
            // otherwise its SelectedRecords string, and nothing when that string is empty.
            if (0 == cmbProductCriteria.SelectedIndex)
            {
                if (cmbDepCatData.IsAllSelected)
                {
                    filterrow.DepartmentIDs = "ALL";
                }
                else if (!string.IsNullOrEmpty(cmbDepCatData.ItemsSource.SelectedRecords))
                {
                    filterrow.DepartmentIDs = cmbDepCatData.ItemsSource.SelectedRecords;
                }
            }
            else if (1 == cmbProductCriteria.SelectedIndex)
            {
                if (cmbDepCatData.IsAllSelected)
                {
                    filterrow.CategoryIDs = "ALL";
                }
                else if (!string.IsNullOrEmpty(cmbDepCatData.ItemsSource.SelectedRecords))
                {
                    filterrow.CategoryIDs = cmbDepCatData.ItemsSource.SelectedRecords;
                }
            }
            else if (2 == cmbProductCriteria.SelectedIndex)
            {
                if (cmbProductData.IsAllSelected)
                {
                    filterrow.ProductIDs = "ALL";
                }
                else if (!string.IsNullOrEmpty(cmbProductData.ItemsSource.SelectedRecords))
                {
                    filterrow.ProductIDs = cmbProductData.ItemsSource.SelectedRecords;
                }
            }

            // Manufacturers, locations and user groups follow the same ALL, selection or nothing
            // rule regardless of the product criteria. Locations read LocationsSource instead of
            // ItemsSource.
            if (cmbManufacturers.IsAllSelected)
            {
                filterrow.ManufacturerIDs = "ALL";
            }
            else if (!string.IsNullOrEmpty(cmbManufacturers.ItemsSource.SelectedRecords))
            {
                filterrow.ManufacturerIDs = cmbManufacturers.ItemsSource.SelectedRecords;
            }

            if (cmbLocations.IsAllSelected)
            {
                filterrow.LocationIDs = "ALL";
            }
            else if (!string.IsNullOrEmpty(cmbLocations.LocationsSource.SelectedRecords))
            {
                filterrow.LocationIDs = cmbLocations.LocationsSource.SelectedRecords;
            }

            if (cmbUserGroups.IsAllSelected)
            {
                filterrow.UserIDs = "ALL";
            }
            else if (!string.IsNullOrEmpty(cmbUserGroups.ItemsSource.SelectedRecords))
            {
                filterrow.UserIDs = cmbUserGroups.ItemsSource.SelectedRecords;
            }

            // Carrier filters apply only when an entry after the not-set one at index 0 is chosen.
            // Contract types and terms are sent whenever they are non-empty. Plans and plan
            // options exclude each other by radio button, and a checked radio whose list is empty
            // sends neither.
            if (0 < cmbCarriers.SelectedIndex)
            {
                ComboItem ci = (ComboItem)cmbCarriers.SelectedItem;
                filterrow.CarrierID = ci.ID;

                if (!string.IsNullOrEmpty(cmbContractTypes.ItemsSource.SelectedRecords))
                {
                    filterrow.ContractTypeIDs = cmbContractTypes.ItemsSource.SelectedRecords;
                }
                if (!string.IsNullOrEmpty(cmbContractTerms.ItemsSource.SelectedRecords))
                {
                    filterrow.ContractTermIDs = cmbContractTerms.ItemsSource.SelectedRecords;
                }
                if (rbtnPlan.IsChecked.Value && !string.IsNullOrEmpty(cmbPlans.ItemsSource.SelectedRecords))
                {
                    filterrow.PlanIDs = cmbPlans.ItemsSource.SelectedRecords;
                }
                else if (rbtnPlanOptions.IsChecked.Value && !string.IsNullOrEmpty(cmbPlanOptions.ItemsSource.SelectedRecords))
                {
                    filterrow.PlanOptionIDs = cmbPlanOptions.ItemsSource.SelectedRecords;
                }
            }

            // rbtnMRC fills the PlanMRC bounds and rbtnMRCTotal fills the PlanOptionMRC bounds;
            // each bound is sent only when its checkbox is ticked. For example, with From ticked
            // at 20 and To unticked, PlanMRCFrom is 20 and PlanMRCTo stays null.
            if (rbtnMRC.IsChecked.Value)
            {
                if (chkMRCFrom.IsChecked.Value)
                {
                    filterrow.PlanMRCFrom = Convert.ToDecimal(txtMRCFrom.Value);
                }
                if (chkMRCTo.IsChecked.Value)
                {
                    filterrow.PlanMRCTo = Convert.ToDecimal(txtMRCTo.Value);
                }
            }
            else if (rbtnMRCTotal.IsChecked.Value)
            {
                if (chkMRCTotalFrom.IsChecked.Value)
                {
                    filterrow.PlanOptionMRCFrom = Convert.ToDecimal(txtMRCTotalFrom.Value);
                }
                if (chkMRCTotalTo.IsChecked.Value)
                {
                    filterrow.PlanOptionMRCTo = Convert.ToDecimal(txtMRCTotalTo.Value);
                }
            }

            // Dates are sent as short date strings, so their format follows the current culture
            // and the time of day is dropped.
            if (dtpEffectiveDaysFrom.SelectedDate.HasValue)
            {
                filterrow.EffectiveDateFrom = dtpEffectiveDaysFrom.SelectedDate.Value.ToShortDateString();
            }
            if (dtpEffectiveDaysTo.SelectedDate.HasValue)
            {
                filterrow.EffectiveDateTo = dtpEffectiveDaysTo.SelectedDate.Value.ToShortDateString();
            }
            if (dtpPrintingDaysFrom.SelectedDate.HasValue)
            {
                filterrow.PrintingDateFrom = dtpPrintingDaysFrom.SelectedDate.Value.ToShortDateString();
            }
            if (dtpPrintingDaysTo.SelectedDate.HasValue)
            {
                filterrow.PrintingDateTo = dtpPrintingDaysTo.SelectedDate.Value.ToShortDateString();
            }

            // A checkbox in the indeterminate state has no value and leaves its column null.
            // Checked or unchecked sends true or false.
            if (chkPresentRequired.IsChecked.HasValue)
            {
                filterrow.PresentRequired = chkPresentRequired.IsChecked.Value;
            }
            if (chkAutoApplied.IsChecked.HasValue)
            {
                filterrow.AutomaticallyApplied = chkAutoApplied.IsChecked.Value;
            }
            // The search time is local time written in a fixed year-month-day, 24-hour pattern
            // with a literal T, unlike the culture-formatted date filters above.
            filterrow.SearchDate = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            ds.CouponsFilter.AddCouponsFilterRow(filterrow);
            // doSearch runs through the delegate's BeginInvoke, so the service call happens off
            // the UI thread and this handler returns at once. CallbackMethod picks up the result
            // when the call completes.
            AsyncMethodHandler asyncDB = new AsyncMethodHandler(doSearch);
            asyncDB.BeginInvoke(ds, new AsyncCallback(CallbackMethod), null);
        }

        private void btnClearFilter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Restores the filter defaults without running a search.
            txtName.Text = string.Empty;
            chkActiveOnly.IsChecked = true;
            // Product criteria go back to departments, and the department, product, manufacturer,
            // location and user group lists are all fully selected again.
            cmbProductCriteria.SelectedIndex = 0;
            cmbDepCatData.SelectAll();
            cmbProductData.SelectAll();
            cmbManufacturers.SelectAll();
            cmbLocations.SelectAll();
            cmbUserGroups.SelectAll();
            // Index 0 is the not-set carrier entry, so no carrier filter applies after clearing.
            cmbCarriers.SelectedIndex = 0;
            // Chained assignments: both rbtnPlan and rbtnMRC end up checked.
            rbtnPlan.IsChecked = rbtnMRC.IsChecked = true;
            chkMRCFrom.IsChecked = chkMRCTo.IsChecked = false;
            txtMRCTo.Value = txtMRCFrom.Value = 0;
            chkMRCTotalFrom.IsChecked = chkMRCTotalTo.IsChecked = false;
            txtMRCTotalTo.Value = txtMRCTotalFrom.Value = 0;
            dtpEffectiveDaysTo.SelectedDate = dtpEffectiveDaysFrom.SelectedDate = null;
            dtpPrintingDaysTo.SelectedDate = dtpPrintingDaysFrom.SelectedDate = null;
            // Both checkboxes are set to false rather than null. The next search therefore sends
            // PresentRequired and AutomaticallyApplied as false instead of leaving them out.
            chkPresentRequired.IsChecked = chkAutoApplied.IsChecked = false;
        }

        private void DatePicker_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            DatePicker dp = sender as DatePicker;
            if (null == dp)
                return;
            // The DatePickerTextBox sits inside the DatePicker's template, so it is found by
            // searching the visual tree. That only works after the template is applied, which is
            // the case by the Loaded event.
            System.Windows.Controls.Primitives.DatePickerTextBox dt = GetChildOfType<System.Windows.Controls.Primitives.DatePickerTextBox>(dp);
            if (null == dt)
                return;

            ContentControl watermark = dt.Template.FindName("PART_Watermark", dt) as ContentControl;
            if (null == watermark)
                return;
            // The watermark's default hint text is replaced with ten spaces, so an empty date
            // picker shows blank text. Each of the three lookups above returns quietly if its part
            // is missing.
            watermark.Content = string.Empty.PadRight(10);
        }

        private void btnShowFieldChooser_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // A chooser is already open; clicking again does not open a second window.
            if (null != fieldchooserform)
            {
                return;
            }
            fieldchooserform = new Form();
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            // The columns offered are 2 through 12, then 14 and 15; columns 0, 1 and 13 cannot be
            // toggled. IsVisible is true only for Visible, so a Hidden or Collapsed column starts
            // unticked.
            System.Collections.Generic.List<Column> columnlist = new System.Collections.Generic.List<Column>();

            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[2].Visibility == System.Windows.Visibility.Visible,
                Index = 2,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_SKUHeader
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[3].Visibility == System.Windows.Visibility.Visible,
                Index = 3,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_NameHeader
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[4].Visibility == System.Windows.Visibility.Visible,
                Index = 4,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_TypeHeader
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[5].Visibility == System.Windows.Visibility.Visible,
                Index = 5,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_DiscountMethod
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[6].Visibility == System.Windows.Visibility.Visible,
                Index = 6,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_DiscountValue
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[7].Visibility == System.Windows.Visibility.Visible,
                Index = 7,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_Active
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[8].Visibility == System.Windows.Visibility.Visible,
                Index = 8,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_Printing
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[9].Visibility == System.Windows.Visibility.Visible,
                Index = 9,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_CreatedDate
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[10].Visibility == System.Windows.Visibility.Visible,
                Index = 10,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_CreatedBy
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[11].Visibility == System.Windows.Visibility.Visible,
                Index = 11,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_ValidFrom
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[12].Visibility == System.Windows.Visibility.Visible,
                Index = 12,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_ValidTo
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[14].Visibility == System.Windows.Visibility.Visible,
                Index = 14,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_LimitType
            });
            columnlist.Add(new Column()
            {
                IsVisible = dgCoupons.Columns[15].Visibility == System.Windows.Visibility.Visible,
                Index = 15,
                Caption = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_LimitValue
            });

            FieldChooser fieldchooser = new FieldChooser(columnlist);
            // Each toggle in the chooser reaches FieldChooser_ColumnVisibleChanged with the
            // column's grid index.
            fieldchooser.ColumnVisibleChanged += new ColumnVisibleChangedDelegate(FieldChooser_ColumnVisibleChanged);

            fieldchooserform.SuspendLayout();
            // 
            // elementHost
            // 
            host.Dock = System.Windows.Forms.DockStyle.Fill;
            host.Location = new System.Drawing.Point(0, 0);
            host.Name = "elementHost";
            host.TabIndex = 0;
            // Associate the Avalon user control with the host control
            host.Child = fieldchooser;
            //
            // FieldChooser
            //
            fieldchooserform.TopMost = true;
            fieldchooserform.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            fieldchooserform.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            fieldchooserform.MinimumSize = new System.Drawing.Size(188, 300);
            fieldchooserform.ClientSize = new System.Drawing.Size(168, 300);
            fieldchooserform.Controls.Add(host);
            fieldchooserform.Name = "FieldChooser";
            // A sizable tool window that stays on top and is shown modeless, so the grid remains
            // usable while columns are toggled. The minimum width of 188 leaves room for the frame
            // around the 168-wide client area.
            fieldchooserform.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            fieldchooserform.ShowInTaskbar = false;
            fieldchooserform.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            fieldchooserform.MaximizeBox = false;
            fieldchooserform.MinimizeBox = false;
            fieldchooserform.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            fieldchooserform.Text = global::ValnoLia.Client.Coupons.Properties.Resources.CMF_FieldChooser;
            fieldchooserform.Controls.SetChildIndex(host, 0);
            fieldchooserform.ResumeLayout(false);

            FormClosedEventHandler closed = null;
            // On close, the handler removes the grid callback; a new delegate over the same target
            // and method removes the earlier one. It also detaches itself through the captured
            // variable, which is why `closed` is declared as null first. Clearing fieldchooserform
            // lets the chooser open again.
            closed = new FormClosedEventHandler(delegate(object sender2, FormClosedEventArgs fa)
            {
                fieldchooser.ColumnVisibleChanged -= new ColumnVisibleChangedDelegate(FieldChooser_ColumnVisibleChanged);
                fieldchooserform.FormClosed -= closed;
                fieldchooserform = null;
            });
            fieldchooserform.FormClosed += closed;
            // Show rather than ShowDialog, so this handler returns as soon as the window appears.
            fieldchooserform.Show();
        }

        // called back when dg column visibility changed
        private void FieldChooser_ColumnVisibleChanged(int index, bool visible)
        {
            // index is the grid column index carried in Column.Index. Unticking a column sets it
            // to Hidden, not Collapsed.
            dgCoupons.Columns[index].Visibility = visible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Hidden;
        }

        private void btnHelp_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The help page is opened through the shared action manager, with the help page key
            // and a null second argument.
            ActionManager.Instance.FireAction("OpenHelpCenter", new object[] { "DiscountManagerHelpPage", null });
        }

        #endregion
        #region Private Methods
        private CouponDataSet doSearch(CouponDataSet ds)
        {
            try
            {
                // Load receives the whole filter dataset. Any exception is logged and an empty
                // CouponDataSet is returned, so a failed search empties the grid; the failure only
                // reaches the log, and no message box is shown from here.
                return service.ServiceOperation<CouponDataSet>(o => o.Load(ds), null);
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqle);
            }
            catch (MelreVex.Wireless.Exceptions.SQLWirelessException sqlwe)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqlwe);
            }
            catch (MelreVex.Wireless.WirelessException wie)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(wie);
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }

            return new CouponDataSet();
        }
        
        protected void CallbackMethod(IAsyncResult ar)
        {
            // Runs on the thread that completed the delegate, not on the UI thread. The async
            // result is cast to AsyncResult to get the delegate back, and EndInvoke returns
            // doSearch's dataset or rethrows an exception from that call.
            try
            {
                //执行异步委托返回的结果集   
                CouponDataSet resultds =
                    ((AsyncMethodHandler)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);

                // UpdateUI does the actual grid work; this method only unwraps the result.
                UpdateUI(resultds);
            }
            catch (System.Exception e)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(e);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                e.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private void UpdateUI(CouponDataSet ds)
        {
            try
            {
                // All grid work is handed to the control's Dispatcher, because WPF controls may
                // only be changed from the thread that owns them.
                this.Dispatcher.SafeInvoke(() =>
                {
                    // DiscountValue2 is the display text. Method ID 2 is shown as a percentage and
                    // any other method as currency. For example, 12.5 with method 2 becomes "12.50
                    // %", and with method 1 "$12.50" under en-US.
                    ds.CouponsResult.ForEach(row =>
                    {
                        if (2 == row.coup_DiscountMethodID)
                        {
                            row.DiscountValue2 = string.Format("{0:N} %", row.DiscountValue);
                        }
                        else
                        {
                            row.DiscountValue2 = string.Format("{0:C}", row.DiscountValue);
                        }

                    });
                    // Rebinding replaces the whole previous result. The first row is selected
                    // whenever there is at least one row.
                    dgCoupons.ItemsSource = ds.CouponsResult;
                    if (0 < ds.CouponsResult.DefaultView.Count)
                    {
                        dgCoupons.SelectedIndex = 0;
                    }
                    // After a create or copy, SelectedValuePath is switched to SKU so the saved
                    // coupon's row can be selected by its SKU. If no row matches, SelectedItem may
                    // be null and scrolling is skipped. _lastSKU is cleared either way, while
                    // SelectedValuePath stays on SKU.
                    if (!string.IsNullOrEmpty(_lastSKU))
                    {
                        dgCoupons.SelectedValuePath = "SKU";
                        dgCoupons.SelectedValue = _lastSKU;
                        if (null != dgCoupons.SelectedItem)
                        {
                            dgCoupons.ScrollIntoView(dgCoupons.SelectedItem);
                        }
                        _lastSKU = string.Empty;
                    }
                }, true);
            }
            catch (System.Data.SqlClient.SqlException sqle)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqle);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqle.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.Exceptions.SQLWirelessException sqlwe)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(sqlwe);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                sqlwe.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (MelreVex.Wireless.WirelessException wie)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(wie);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                wie.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                System.Windows.Forms.MessageBox.Show(WirelessClient.ApplicationClient.ApplicationMainForm,
                                ex.Message,
                                ResManager.DefaultMessageCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        private static T GetChildOfType<T>(System.Windows.DependencyObject depObj)
            where T : System.Windows.DependencyObject
        {
            // A null root has no children, so the search ends immediately with null.
            if (null == depObj) return null;

            // Depth-first: each child is tested before its own subtree, so the first match in
            // child order wins even when it lies deeper than a match in a later sibling. For a
            // DatePicker, the template root is tested and fails, then its children are scanned
            // until the DatePickerTextBox is found and returned.
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);

                var result = (child as T) ?? GetChildOfType<T>(child);
                if (result != null) return result;
            }
            return null;
        }

        private void loadDCPList()
        {
            ObservableComboItemList dcpList = new ObservableComboItemList();
            // Index 0 shows the department and category combo with a department prompt; index 1
            // shows the same combo with a category prompt; index 2 swaps in the product combo.
            if (0 == cmbProductCriteria.SelectedIndex)
            {
                cmbProductData.Visibility = System.Windows.Visibility.Collapsed;
                cmbDepCatData.Visibility = System.Windows.Visibility.Visible;
                cmbDepCatData.DefaultText = global::ValnoLia.Client.Coupons.Properties.Resources.SelectDepartment;
                // The configuration flag chooses between the per-store department table and the
                // full department table. Both provide an ID and a DepartmentName.
                if (Convert.ToBoolean(Config.GetConfigurationParameter("Product.MasterAgentSolution")))
                {
                    foreach (WirelessDataSet.ps_DepartmentsByStoreRow pdr in WirelessClient.ApplicationClient.dataset.ps_DepartmentsByStore)
                    {
                        dcpList.Add(new ComboItem() { ID = pdr.ID, Text = pdr.DepartmentName, Tag = pdr });
                    }
                }
                else
                {
                    foreach (WirelessDataSet.ps_DepartmentsRow pdr in WirelessClient.ApplicationClient.dataset.ps_Departments)
                    {
                        dcpList.Add(new ComboItem() { ID = pdr.ID, Text = pdr.DepartmentName, Tag = pdr });
                    }
                }
                cmbDepCatData.ItemsSource = dcpList;
                cmbDepCatData.SelectAll();
            }
            else if (1 == cmbProductCriteria.SelectedIndex)
            {
                cmbProductData.Visibility = System.Windows.Visibility.Collapsed;
                cmbDepCatData.Visibility = System.Windows.Visibility.Visible;
                cmbDepCatData.DefaultText = global::ValnoLia.Client.Coupons.Properties.Resources.SelectCategory;
                foreach (WirelessDataSet.ps_CategoriesRow pdr in WirelessClient.ApplicationClient.dataset.ps_Categories)
                {
                    dcpList.Add(new ComboItem() { ID = pdr.ID, Text = pdr.CategoryName, Tag = pdr });
                }
                // The list is rebuilt and fully selected on every change, so switching between
                // departments and categories drops the previous selection.
                cmbDepCatData.ItemsSource = dcpList;
                cmbDepCatData.SelectAll();
            }
            else if (2 == cmbProductCriteria.SelectedIndex)
            {
                // For products, only the visibility changes. cmbProductData keeps its own items
                // and is not filled in this method.
                cmbProductData.Visibility = System.Windows.Visibility.Visible;
                cmbDepCatData.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void loadManufacturers()
        {
            // Manufacturers come from a stored-procedure request message with these search
            // parameters and two return tables. The reply is passed as a string to
            // onManufacturerResponse.
            wscommon.RequestMessage reqMessage = new wscommon.RequestMessage("sp_execute", "spBABSearch");
            reqMessage.addParameter("p_SearchBy", "0");
            reqMessage.addParameter("p_SearchText", "*");
            reqMessage.addParameter("p_BusinessType", "2");
            reqMessage.addParameter("p_ShowActiveOnly", "Y");
            reqMessage.addParameter("RETURN_TABLE", "BusinessAddressBook");
            reqMessage.addParameter("RETURN_TABLE", "BusinessesAndTypes");
            // The multithreaded flag is cleared for this one request and set back to true
            // afterwards, whatever its value was before.
            WirelessClient.ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = false;
            WirelessClient.ApplicationClient.Instance.cltCommunicationManager.Request(new WirelessClient.WirelessBaseForm.onResponseFunctionPointer(onManufacturerResponse), reqMessage.ToString());
            WirelessClient.ApplicationClient.Instance.cltCommunicationManager.IsMultiThreaded = true;
        }

        public void onManufacturerResponse(string response)
        {
            try
            {
                // The prompt text is set first, so even a reply that fails to parse leaves the
                // combo with its hint.
                cmbManufacturers.DefaultText = global::ValnoLia.Client.Coupons.Properties.Resources.SelectManufacturer;
                wscommon.ResponseMessage respMessage = wscommon.ResponseMessage.RestoreObject(response);
                using (WirelessDataSet ds = new WirelessDataSet())
                {
                    ObservableComboItemList manufacturers = new ObservableComboItemList();
                    // The reply's Data is read as XML into a typed dataset; only its
                    // BusinessAddressBook rows are used.
                    ds.ReadXml(new StringReader(respMessage.Data));

                    foreach (WirelessDataSet.BusinessAddressBookRow row in ds.BusinessAddressBook)
                    {
                        // BAN is converted to an int. A value that is not a whole number throws,
                        // and the exception is caught and logged below; because ItemsSource is
                        // assigned only after the loop, the combo then gets no items at all. Names
                        // are trimmed.
                        manufacturers.Add(new ComboItem() { ID = Convert.ToInt32(row.BAN), Text = row.ShortName.Trim(), Tag = row });
                    }
                    cmbManufacturers.ItemsSource = manufacturers;
                    cmbManufacturers.SelectAll();
                }
            }
            catch (System.Xml.XmlException xmle)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(xmle);
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        private void loadUserGroups()
        {
            try
            {
                cmbUserGroups.DefaultText = global::ValnoLia.Client.Coupons.Properties.Resources.SelectUserGroups;
                // Discount groups are loaded synchronously through their own service client. Any
                // exception is logged and leaves the combo empty with only its prompt.
                ValnoLia.Contract.BusinessGroups.DiscountGroupDocument dgDoc =
                    WirelessSystemDomain.CurrentWirelessDomain.SessionManager.GetWirelessSvcClient<ValnoLia.Contract.BusinessGroups.IDiscountGroups>().ServiceOperation<ValnoLia.Contract.BusinessGroups.DiscountGroupDocument>(o => o.Load(), null);
                dgDoc.UserName = WirelessClient.ApplicationClient.Instance.UserName;
                ObservableComboItemList comboitems = new ObservableComboItemList();
                foreach (ValnoLia.Contract.BusinessGroups.DiscountGroup dg in dgDoc.DiscountGroups)
                {
                    comboitems.Add(new ComboItem() { ID = dg.Id, Text = dg.Name, Tag = dg });
                }

                cmbUserGroups.ItemsSource = comboitems;
                cmbUserGroups.SelectAll();
            }
            catch (System.Xml.XmlException xmle)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(xmle);
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        private void loadCarriers()
        {
            try
            {
                cmbContractTypes.DefaultText = global::ValnoLia.Client.Coupons.Properties.Resources.SelectContractTypes;
                cmbContractTerms.DefaultText = global::ValnoLia.Client.Coupons.Properties.Resources.SelectContractTerms;
                cmbPlans.DefaultText = global::ValnoLia.Client.Coupons.Properties.Resources.SelectPlans;
                cmbPlanOptions.DefaultText = global::ValnoLia.Client.Coupons.Properties.Resources.SelectPlanOptions;
                ObservableComboItemList comboitems = new ObservableComboItemList();
                // The not-set entry has ID 0 and always comes first. cmbCarriers_SelectionChanged
                // and btnSearch_Click both treat it as no carrier.
                comboitems.Add(new ComboItem(0, global::ValnoLia.Client.Coupons.Properties.Resources.CEF_cbiNotSet, null));
                // The inner try means a failure while fetching carriers still leaves the not-set
                // entry, so the combo is never empty.
                try
                {
                    // Only active carriers are listed.
                    foreach (var carrier in MelreVex.Wireless.Business2.ServicePlanManagements.ServicePlanManager.Instance.GetCarriers().Where(c => c.IsActive))
                    {
                        comboitems.Add(new ComboItem(carrier.Identity, carrier.Name, carrier));
                    }
                }
                catch (System.Exception ex)
                {
                    WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
                }
                cmbCarriers.ItemsSource = comboitems;
                cmbCarriers.SelectedIndex = 0;
            }
            catch (System.Exception ex)
            {
                WirelessClient.ApplicationClient.WriteExceptionToLog(ex);
            }
        }

        private void doEditCoupon(ChoosedCouponType couponType, CouponDrivenBy drivenBy)
        {
            // The editor for a new coupon is a modeless MDI child of the main form, not a dialog.
            // This method returns as soon as the editor is shown, and the outcome is handled in
            // its FormClosed handler.
            Form frm = new Form();
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            CouponEditor ce = new CouponEditor(frm, couponType, drivenBy);
            frm.SuspendLayout();
            // 
            // elementHost
            // 
            host.Dock = System.Windows.Forms.DockStyle.Fill;
            host.Location = new System.Drawing.Point(0, 0);
            host.Name = "elementHost";
            host.TabIndex = 0;
            // Associate the Avalon user control with the host control.
            host.Child = ce;
            // The host stays hidden until the form's Load event. The loader then shows it and
            // removes itself, so it runs only once.
            host.Visible = false;
            //
            // CouponEditorForm
            //
            frm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            frm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            frm.MinimumSize = new System.Drawing.Size(728, 570);
            frm.ClientSize = new System.Drawing.Size(710, 540);
            frm.Controls.Add(host);
            frm.Name = "CouponEditorForm";
            frm.ShowInTaskbar = false;
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
            frm.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            // The title starts with an empty argument. CouponNameChanged later replaces the whole
            // title with the coupon's name.
            frm.Text = string.Format(global::ValnoLia.Client.Coupons.Properties.Resources.CEF_Title, "");
            frm.Controls.SetChildIndex(host, 0);
            frm.ResumeLayout(false);

            EventHandler frmLoader = null;
            frmLoader = new EventHandler(delegate(object sender1, EventArgs e1)
            {
                host.Visible = true;
                frm.Load -= frmLoader;
            });
            frm.Load += frmLoader;

            EventHandler coupNameChanged = new EventHandler(delegate(object sender2, EventArgs e2)
            {
                frm.Text = ce.CouponName;
            });

            EventHandler formLoc = new EventHandler(delegate(object sender4, EventArgs e4)
            {
                // Moving the editor refreshes the form that contains it.
                frm.ParentForm.Refresh();
            });

            FormClosedEventHandler formClosed = null;
            // On close: the name handler is removed, the host is detached and disposed, and on OK
            // the SKU is saved and a search is started. Then the editor is cleaned up, the
            // controls cleared and the form's handlers removed, and last a full collection is
            // forced.
            formClosed = new FormClosedEventHandler(delegate(object sender3, FormClosedEventArgs e)
            {
                ce.CouponNameChanged -= coupNameChanged;
                host.Visible = false;
                host.Child = null;
                host.Dispose();
                host = null;
                // A new coupon is not yet in the grid, so the search runs again and UpdateUI
                // selects the row whose SKU matches the one just saved.
                if (DialogResult.OK == frm.DialogResult)
                {
                    _lastSKU = ce.SKU;
                    this.Dispatcher.SafeInvoke(() => { btnSearch_Click(btnSearch, new System.Windows.RoutedEventArgs()); }, true);
                }
                ce.Cleanup();
                frm.Controls.Clear();
                // Removing a new delegate over ce.OnFormClosing matches the one added before Show,
                // because delegates with the same target and method compare equal.
                frm.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(ce.OnFormClosing);
                frm.FormClosed -= formClosed;
                frm = null;
                // References are dropped first so the collection can reclaim them.
                // GetTotalMemory(true) already forces a collection; then Collect,
                // WaitForPendingFinalizers and a second Collect reclaim objects released by
                // finalizers.
                GC.GetTotalMemory(true);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            });
            ce.CouponNameChanged += coupNameChanged;
            frm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ce.OnFormClosing);
            frm.FormClosed += formClosed;
            frm.LocationChanged += formLoc;
            frm.Show();

        }

        private void doEditCoupon(CouponDataSet.CouponRow couponRow, 
            System.Data.DataRowView drv, 
            bool forClone = false)
        {
            Form frm = new Form();
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            // Opens the editor on an existing coupon row. With forClone, the editor starts from
            // that coupon as the basis for a new one.
            CouponEditor ce = new CouponEditor(frm, couponRow, forClone);
            frm.SuspendLayout();
            // 
            // elementHost
            // 
            host.Dock = System.Windows.Forms.DockStyle.Fill;
            host.Location = new System.Drawing.Point(0, 0);
            host.Name = "elementHost";
            host.TabIndex = 0;
            // Associate the Avalon user control with the host control.
            host.Child = ce;
            host.Visible = false;
            //
            // CouponEditorForm
            //
            frm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            frm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            frm.MinimumSize = new System.Drawing.Size(728, 570);
            frm.ClientSize = new System.Drawing.Size(710, 540);
            frm.Controls.Add(host);
            frm.Name = "CouponEditorForm";
            frm.ShowInTaskbar = false;
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.MdiParent = WirelessClient.ApplicationClient.ApplicationMainForm;
            frm.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            // For a copy, the title includes the copy word; for an edit, it starts with an empty
            // argument.
            frm.Text = string.Format(global::ValnoLia.Client.Coupons.Properties.Resources.CEF_Title, forClone?global::ValnoLia.Client.Coupons.Properties.Resources.CopyWord:"");
            frm.Controls.SetChildIndex(host, 0);
            frm.ResumeLayout(false);

            EventHandler frmLoader = null;
            EventHandler formLoc = new EventHandler(delegate(object sender2, EventArgs e2)
            {
                frm.ParentForm.Refresh();
            });
            frmLoader = new EventHandler(delegate(object sender1, EventArgs e1)
            {
                host.Visible = true;
                frm.Load -= frmLoader;
            });      
            frm.Load += frmLoader;
 
            EventHandler coupNameChanged = new EventHandler(delegate(object sender2, EventArgs e2)
            {
                frm.Text = ce.CouponName;
            });

            FormClosedEventHandler formClosed = null;
            formClosed = new FormClosedEventHandler(delegate(object sender3, FormClosedEventArgs e)
            {
                // drv was captured when the editor opened, so resrow is the grid row the editor
                // came from, even if the selection has changed since.
                CouponDataSet.CouponsResultRow resrow = drv.Row as CouponDataSet.CouponsResultRow;
                // A saved edit, but not a copy, is written straight into that grid row from the
                // editor's CouponRow, without a new search.
                if (!forClone && DialogResult.OK == frm.DialogResult)
                {
                    doRefreshGrid(ce.CouponRow, resrow);
                }
                ce.CouponNameChanged -= coupNameChanged;
                host.Visible = false;
                host.Child = null;
                host.Dispose();
                host = null;
                // A copy is a new coupon, so after saving it the grid is searched again and
                // _lastSKU selects the copy. doRefreshGrid above is skipped for a copy, so the
                // source row that drv points to keeps its own values.
                if (forClone)
                {
                    if (DialogResult.OK == frm.DialogResult)
                    {
                        _lastSKU = ce.SKU;
                        this.Dispatcher.SafeInvoke(() => { btnSearch_Click(btnSearch, new System.Windows.RoutedEventArgs()); }, true);
                    }
                }
                ce.Cleanup();
                frm.Controls.Clear();
                frm.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(ce.OnFormClosing);
                frm.FormClosed -= formClosed;
                frm = null;
                GC.GetTotalMemory(true);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            });
            ce.CouponNameChanged += coupNameChanged;
            frm.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ce.OnFormClosing);
            frm.FormClosed += formClosed;
            frm.LocationChanged += formLoc;
            frm.Show();
        }

        private void doPreviewCoupon(CouponDataSet.CouponRow couponRow)
        {
            Form frm = new Form();
            System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
            // Unlike the editors, the preview is modal and owned by the main form. It is disposed
            // as soon as ShowDialog returns.
            CouponPreview cp = new CouponPreview(frm, couponRow);
            frm.SuspendLayout();
            // 
            // elementHost
            // 
            host.Dock = System.Windows.Forms.DockStyle.Fill;
            host.Location = new System.Drawing.Point(0, 0);
            host.Name = "elementHost";
            host.TabIndex = 0;
            // Associate the Avalon user control with the host control.
            host.Child = cp;
            //
            // CouponPreviewForm
            //
            frm.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            frm.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            frm.MinimumSize = new System.Drawing.Size(418, 550);
            frm.ClientSize = new System.Drawing.Size(400, 550);
            frm.Controls.Add(host);
            frm.Name = "CouponPreviewForm";
            frm.ShowInTaskbar = false;
            frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.Icon = WirelessClient.ApplicationClient.ApplicationMainForm.Icon;
            // The preview title is built from the coupon's name.
            frm.Text = string.Format(global::ValnoLia.Client.Coupons.Properties.Resources.CPF_Title, couponRow.CouponName);
            frm.Controls.SetChildIndex(host, 0);
            frm.ResumeLayout(false);

            DialogResult dr = frm.ShowDialog(WirelessClient.ApplicationClient.ApplicationMainForm);
            frm.Dispose();
        }

        private void doExport()
        {
            // The export receives the grid itself together with four null arguments, and runs as a
            // modal dialog.
            ExportProcessing ep = new ExportProcessing(dgCoupons, global::ValnoLia.Client.Coupons.Properties.Resources.EF_Title, null, null,null,null);
            ep.ShowDialog();
        }

        private void doRefreshGrid(CouponDataSet.CouponRow couponRow,
                                    CouponDataSet.CouponsResultRow resRow)
        {
            // BeginEdit holds the new values as proposed until AcceptChanges ends the edit and
            // marks the row unchanged, so no local change is left pending. Items.Refresh then
            // redraws the grid.
            resRow.BeginEdit();
            try
            {
                resRow.Name = couponRow.CouponName;
                resRow.CreatedBy = couponRow.CreatedBy;
                resRow.DiscountMethod = couponRow.DiscountMethod;
                resRow.DiscountValue = couponRow.DiscountValue;
                // The same display rule as in UpdateUI: method ID 2 becomes a percentage, and any
                // other method becomes currency.
                resRow.DiscountValue2 = 
                    string.Format(2==couponRow.coup_DiscountMethodID?"{0:N} %":"{0:C}", couponRow.DiscountValue);
                resRow.IsActive = couponRow.IsActive;
                // LimitType text is chosen from IDs 0 to 4. Any other ID keeps the old text, while
                // LimitTypeID below is still updated.
                if (0 == couponRow.Coup_LimitTypeID)
                {
                    resRow.LimitType = global::ValnoLia.Client.Coupons.Properties.Resources.CEF_cbiNotSet;
                }
                else if (1 == couponRow.Coup_LimitTypeID)
                {
                    resRow.LimitType = global::ValnoLia.Client.Coupons.Properties.Resources.CEF_cbiMaximumDiscount;
                }
                else if (2 == couponRow.Coup_LimitTypeID)
                {
                    resRow.LimitType = global::ValnoLia.Client.Coupons.Properties.Resources.CEF_cbiValueDriven;
                }
                else if (3 == couponRow.Coup_LimitTypeID)
                {
                    resRow.LimitType = global::ValnoLia.Client.Coupons.Properties.Resources.CEF_cbiCostDriven;
                }
                else if (4 == couponRow.Coup_LimitTypeID)
                {
                    resRow.LimitType = global::ValnoLia.Client.Coupons.Properties.Resources.CEF_cbiMaximumDiscountPercentage;
                }
                resRow.IsActive = couponRow.IsActive;
                resRow.LimitTypeID = couponRow.Coup_LimitTypeID;
                resRow.LimitValue = couponRow.LimitValue;
                resRow.SKU = couponRow.SKU;
                resRow.AcceptChanges();
                dgCoupons.Items.Refresh();
            }
            catch
            {
                // Any failure undoes the update: CancelEdit drops the proposed values, and
                // RejectChanges returns the row to its last accepted values.
                resRow.CancelEdit();
                resRow.RejectChanges();
            }
        }
        #endregion
        #region Cleanup
        public void Cleanup()
        {
            #region Release Resources
            // Detaches every combo list and the grid from its data and disposes the locations
            // combo. It then clears all bindings on those controls and on this panel, and cleans
            // up inactive markup extensions.
            cmbCarriers.ItemsSource = null;
            cmbContractTypes.ItemsSource = null;
            cmbContractTerms.ItemsSource = null;
            cmbPlans.ItemsSource = null;
            cmbPlanOptions.ItemsSource = null;
            cmbDepCatData.ItemsSource = null;
            cmbLocations.LocationsSource = null;
            cmbLocations.Dispose();
            cmbManufacturers.ItemsSource = null;
            cmbProductData.ItemsSource = null;
            dgCoupons.ItemsSource = null;
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbCarriers);
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbContractTypes);
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbContractTerms);
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbPlans);
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbPlanOptions);
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbDepCatData);
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbLocations);
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbManufacturers);
            System.Windows.Data.BindingOperations.ClearAllBindings(cmbProductData);
            System.Windows.Data.BindingOperations.ClearAllBindings(dgCoupons);
            System.Windows.Data.BindingOperations.ClearAllBindings(this);
            ValnoLia.Wireless.Toolkit.ResxExtension.MarkupManager.CleanupInactiveExtensions(true);
            ResxExtension.MarkupManager.CleanupInactiveExtensions(true);
            #endregion
        }
        #endregion
    }
}
